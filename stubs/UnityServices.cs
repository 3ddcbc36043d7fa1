// Stand-in for the rest of the Unity API that the scripts call (UnityEngine, UnityEngine.UI,
// UnityEngine.SceneManagement, UnityEngine.SocialPlatforms): time, input, random numbers, logging,
// PlayerPrefs kept in a file, scenes, a plain physics body, colliders, sound, sprites and UI.
// Nothing is drawn or heard; what plays is printed or shown by the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime
        {
            get { return Engine.Step * timeScale; }
        }
    }

    public static class Input
    {
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Engine.pressed;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && Engine.pressed;
        }
    }

    public static class Random
    {
        internal static System.Random generator = new System.Random();

        // The upper bound is left out, as in Unity.
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Kept in the file that the setting PLAYERPREFS_FILE names (playerprefs.txt by default), one
    // key=value a line, written on Save, so that the values last from one start to the next.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string file;

        static PlayerPrefs()
        {
            Open(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt");
        }

        internal static void Open(string path)
        {
            file = path;
            values = new Dictionary<string, int>();
            if (path != null && File.Exists(path))
            {
                foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2))
                {
                    values[pair[0]] = int.Parse(pair[1]);
                }
            }
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            if (file != null)
            {
                File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
            }
        }
    }

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }
    }

    public enum ForceMode
    {
        VelocityChange
    }

    // Moves its object each frame in scaled time, falling at 9.81 only while useGravity.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            velocity = velocity + new Vector3(x, y, z);
        }

        internal void Move(float deltaTime)
        {
            if (useGravity)
            {
                velocity.y -= 9.81f * deltaTime;
            }
            transform.position = transform.position + velocity * deltaTime;
        }
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        bool paused;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            paused = false;
        }

        public void Pause()
        {
            paused = isPlaying || paused;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying = isPlaying || paused;
            paused = false;
        }

        public void Stop()
        {
            isPlaying = false;
            paused = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Debug.Log("[sound] " + clip.name + (AudioListener.volume == 0f ? " (muted)" : ""));
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportScore(long score, string board, Action<bool> callback);
    }

    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public static bool operator ==(Scene a, Scene b)
        {
            return a.name == b.name;
        }

        public static bool operator !=(Scene a, Scene b)
        {
            return a.name != b.name;
        }

        public override bool Equals(object other)
        {
            return other is Scene scene && scene == this;
        }

        public override int GetHashCode()
        {
            return name == null ? 0 : name.GetHashCode();
        }
    }

    // A load takes effect at the start of the next frame, through the builder that the host
    // registered in Engine.Scenes under that name.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        public static void LoadSceneAsync(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.activeScene };
        }

        // Only a loaded scene is valid, as in Unity; any other gives a scene with no name.
        public static Scene GetSceneByName(string name)
        {
            return new Scene { name = name == Engine.activeScene ? name : null };
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
