// Stand-in for the Facebook Unity SDK (Facebook.Unity): Init calls its init callback at once and
// ActivateApp logs the activation that the SDK would send.
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public static class FB
    {
        internal static bool initialised;

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
        {
            initialised = true;
            Debug.Log("[Facebook] SDK initialised");
            onInitComplete?.Invoke();
        }

        public static void ActivateApp()
        {
            Debug.Log(initialised ? "[Facebook] app activation sent" : "[Facebook] ActivateApp before Init: nothing sent");
        }
    }
}
