// Stand-in for the GssAdSdk ads plug-in (not its code). Ads are a service and there is no ad
// server here: setConfig reports a network failure to the handler's delegate.
using UnityEngine;

namespace GssAdSdk
{
	public abstract class GSSNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallFailure(string errorMsg);
		public abstract void NetworkCallSuccess(string data);
	}

	public class NetworkHandler
	{
		internal readonly GSSNetworkHandlerDelegate handlerDelegate;

		public NetworkHandler(GSSNetworkHandlerDelegate handlerDelegate)
		{
			this.handlerDelegate = handlerDelegate;
		}
	}

	public static class TenlogixAds
	{
		public const string ScreenOrientation_Landscape = "landscape";
		public static bool tenlogixAdsSdk_initialized;

		public static void setConfig(bool testMode, string appKey, string appSecret, string version, NetworkHandler handler, string orientation)
		{
			Debug.Log("Ad SDK: config " + version + ", " + orientation + ": no ad server");
			handler.handlerDelegate.NetworkCallFailure("no ad server");
		}

		public static void init(string data)
		{
			tenlogixAdsSdk_initialized = true;
			Debug.Log("Ad SDK: initialised " + (data == null ? "without data" : "with data"));
		}
	}
}
