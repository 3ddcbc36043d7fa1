using UnityEngine;
using Facebook;
using Facebook.Unity;

/// <summary>
/// Singleton kept across scene loads; later copies are destroyed in Awake.
/// </summary>
public class FacebookManager : MonoBehaviour {
    public static FacebookManager instance;
    private void Awake()
    {
        //init singleton
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
            Destroy(gameObject);
    }

    // Use this for initialization
    void Start () {
        // Initialize the Facebook SDK
        FB.Init(OnInitFacebook, OnHideUnity, null);
    }

    // Update is called once per frame
    void Update () {
		
	}

    private void OnInitFacebook()
    {
        Debug.Log("Sam - Facebook initialized");
        // Called only from the init callback, once the SDK is ready.
        FB.ActivateApp();
    }

    private void OnHideUnity(bool hide)
    {
        Debug.Log("Sam - Unity is Hidden? " + hide);
    }
}
