// Stand-in for the ad plugin's banner view, an ad service that is not here. When it is enabled
// with a request, it answers as the ad SDK does when it has no ad: adMoGoDidStartAd, then
// adMoGoDidFailToReceiveAd with a reason, sent to the object named AdMoGoManager.
using UnityEngine;

public class AdMoGoView : MonoBehaviour {
  public int left;
  public int top;
  public bool request;
  public int refreshTime;
  public string appId;
  public static int screenWidth { get { return Screen.width; } }
  public static int screenHeight { get { return Screen.height; } }
  public static int getBannerWidth() { return 320; }
  public static int getBannerHeight() { return 50; }

  void OnEnable() {
    GameObject manager = GameObject.Find("AdMoGoManager");
    if (request && manager != null) {
      manager.SendMessage("adMoGoDidStartAd");
      manager.SendMessage("adMoGoDidFailToReceiveAd", "no ad to show");
    }
  }
}
