// Stand-in for the GssAdSdk ad SDK, which is not rebuilt here. There is no ad server, so asking for
// the remote config always ends in NetworkCallFailure.
using System;
using UnityEngine;

namespace GssAdSdk {

    /// <summary>
    /// What the SDK answers once a network call ends.
    /// </summary>
    public abstract class GSSNetworkHandlerDelegate : MonoBehaviour {
        public abstract void NetworkCallSuccess(string data);
        public abstract void NetworkCallFailure(string errorMsg);
    }

    public class NetworkHandler {
        GSSNetworkHandlerDelegate handlerDelegate;

        public NetworkHandler(GSSNetworkHandlerDelegate handlerDelegate) {
            this.handlerDelegate = handlerDelegate;
        }

        public void RequestConfig(string packageName) {
            handlerDelegate.NetworkCallFailure("no ad server to ask for the config of " + packageName);
        }
    }

    public static class TenlogixAds {
        public const int ScreenOrientation_Landscape = 0;
        public static bool tenlogixAdsSdk_initialized;

        public static void setConfig(bool testMode, string packageName, string appName, string version, NetworkHandler handler, int screenOrientation) {
            Console.WriteLine("Ad SDK: setConfig " + packageName + " " + version);
            handler.RequestConfig(packageName);
        }

        public static void init(string config) {
            Console.WriteLine("Ad SDK: init " + (config == null ? "without remote config" : "with remote config"));
            tenlogixAdsSdk_initialized = true;
        }
    }
}
