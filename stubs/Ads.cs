// Stand-ins for the ad networks: the game's AdsManager front and StartApp's Unity wrapper. They
// show no ads; each call prints `ad: METHOD`. No ad is ever on screen, so none takes the back press.
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowBannnerAtTop () { Show (); }
	public void ShowInterstitial () { Show (); }
	public void ShowStartApp () { Show (); }
	public void ShowHeyzapp () { Show (); }
	public void ShowUnityaddAndAdmob () { Show (); }
	public void ShowUnityaddAndHeyzapp () { Show (); }

	static void Show ([CallerMemberName] string method = null) {
		Debug.Log ("ad: " + method);
	}
}

namespace StartApp
{
	public static class StartAppWrapper {
		public static void loadAd () {
			Debug.Log ("ad: loadAd");
		}

		public static bool onBackPressed (string gameObjectName) {
			return false;
		}
	}
}
