/*
 * On Start, picks the iPad or iPhone key from the device model, centres the AdMoGoView banner on
 * the bottom edge, then enables requests with a 20-second refresh. InitAD must run before ShowAD,
 * because ShowAD hands over the key InitAD chose.
 */
using UnityEngine;

public class AdsMoGoControll : MonoBehaviour {
	string mogokey_iphone = "MOGO_IPHONE_APP_KEY";
	string mogokey_ipad = "MOGO_IPAD_APP_KEY";
	string mogokey;
	bool isIPad;
	// Use this for initialization
	void Start () {
		InitAD();
		GetPos();
		ShowAD();
	}
	void InitAD(){
		// Any model string containing "iPad" counts as an iPad. Every other device gets the iPhone
		// key.
		isIPad = SystemInfo.deviceModel.IndexOf("iPad") >= 0;
		if(isIPad){
		  mogokey = mogokey_ipad;
		} else{
		  mogokey = mogokey_iphone;
		}
	}
	void GetPos(){
		// Example: screen width 640 and banner width 320 give left = 320 - 160 - 3 = 157. Top
		// places the banner's bottom edge on the screen's bottom edge.
		this.gameObject.GetComponent<AdMoGoView>().left = (int)(AdMoGoView.screenWidth/2 - AdMoGoView.getBannerWidth()/2) - 3;
		this.gameObject.GetComponent<AdMoGoView>().top = AdMoGoView.screenHeight - AdMoGoView.getBannerHeight();
	}
	void ShowAD(){
		this.gameObject.GetComponent<AdMoGoView>().request = true;
		this.gameObject.GetComponent<AdMoGoView>().refreshTime = 20;
		this.gameObject.GetComponent<AdMoGoView>().appId = mogokey;
		this.gameObject.GetComponent<AdMoGoView>().enabled = true;
	}
	/// <summary>
	/// Stops requests and disables the view, the reverse of ShowAD.
	/// </summary>
	void RemoveAD(){
		this.gameObject.GetComponent<AdMoGoView>().request = false;
		this.gameObject.GetComponent<AdMoGoView>().enabled = false;
	}
}
