using UnityEngine;

#if UNITY_IPHONE
using System.Runtime.InteropServices;
#endif

public class DomobAD : MonoBehaviour {

#if UNITY_IPHONE
	[DllImport("__Internal")]
	extern static private void _showBannerView2(string publisherId, int bannerType, int originX, int originY,int adType);
#endif

	string iPhoneID = "DOMOB_IPHONE_PUBLISHER_ID";
	string iPadID = "DOMOB_IPAD_PUBLISHER_ID";
	
	// Use this for initialization
	void Start () {
		this.ShowAD();
	}
	private void ShowAD(){
#if UNITY_IPHONE
    _showBannerView2((Screen.height==960)?iPhoneID:iPadID,Screen.height==960?2:1,0,Screen.height-74,0);
#endif
    }
}
