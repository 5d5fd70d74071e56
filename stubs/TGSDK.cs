// Stand-in for the TGSDK ad SDK: a plain ad service. Once an ad is preloaded it can be shown; showing it reports
// it shown through AdShowSuccessCallback, then closed, watched to the end, through AdCloseCallback.
using System;

namespace Together
{
    public static class TGSDK
    {
        public static Action<string, string> AdShowSuccessCallback;
        public static Action<string, string, string> AdShowFailedCallback;
        public static Action<string, string, bool> AdCloseCallback;
        public static Action<string, string> AdClickCallback;

        static bool preloaded;

        public static void Initialize(string appId)
        {
        }

        public static void PreloadAd()
        {
            preloaded = true;
        }

        public static bool CouldShowAd(string scene)
        {
            return preloaded;
        }

        public static void ShowAd(string scene)
        {
            AdShowSuccessCallback?.Invoke(scene, "ad");
            AdCloseCallback?.Invoke(scene, "ad", true);
        }
    }
}
