using UnityEngine;

/// <summary>
/// The gameplay music. Singleton kept across scene loads, so GameOver can still stop the music
/// after GamePlay is gone; later copies are destroyed in Awake.
/// </summary>
public class GamePlaySoundManager : MonoBehaviour
{
    public static GamePlaySoundManager instance;
    public AudioSource gameMusic;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
            Destroy(gameObject);
    }

    /// <summary>
    /// Resumes the music where a pause left it, or starts it.
    /// </summary>
    public void playGameSound()
    {
        gameMusic.UnPause();
        if (!gameMusic.isPlaying)
        {
            gameMusic.Play();
        }
    }

    public void pauseGameSound()
    {
        gameMusic.Pause();
    }

    public void stopGameSound()
    {
        gameMusic.Stop();
    }
}
