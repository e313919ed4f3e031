/*
 * Attaches a log-only handler to all 24 static events on AdMoGoManager while this component is
 * enabled, so every callback the manager relays appears in the Unity console. OnEnable adds the
 * handlers and OnDisable removes the same set. The events are static, so a handler left attached
 * would keep the component referenced and keep being called. No handler changes game state: each
 * writes one Debug.Log line, with the string argument appended where the event carries one.
 */
using UnityEngine;

public class AdMoGoEventListener : MonoBehaviour {
	#region Event Subscribe

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Runs on every enable. The += lines must stay mirrored in OnDisable; otherwise re-enabling
	/// attaches a handler twice and each event is logged twice.
	/// </summary>
	void OnEnable(){
		AdMoGoManager.adMoGoDidStartAdEvent += adMoGoDidStartAdEvent;
		AdMoGoManager.adMoGoDidReceiveAdEvent += adMoGoDidReceiveAdEvent;
		AdMoGoManager.adMoGoDidFailToReceiveAdEvent += adMoGoDidFailToReceiveAdEvent;
		AdMoGoManager.adMoGoClickAdEvent += adMoGoClickAdEvent;
		AdMoGoManager.adMoGoDeleteAdEvent += adMoGoDeleteAdEvent;

		AdMoGoManager.webBrowserWillAppearEvent += webBrowserWillAppearEvent;
		AdMoGoManager.webBrowserDidAppearEvent += webBrowserDidAppearEvent;
		AdMoGoManager.webBrowserWillClosedEvent += webBrowserWillClosedEvent;
		AdMoGoManager.webBrowserDidClosedEvent += webBrowserDidClosedEvent;
		AdMoGoManager.webBrowserShareEvent += webBrowserShareEvent;

		AdMoGoManager.adsMoGoInterstitialAdDidStartEvent += adsMoGoInterstitialAdDidStartEvent;
		AdMoGoManager.adsMoGoInterstitialAdIsReadyEvent += adsMoGoInterstitialAdIsReadyEvent;
		AdMoGoManager.adsMoGoInterstitialAdReceivedRequestEvent += adsMoGoInterstitialAdReceivedRequestEvent;
		AdMoGoManager.adsMoGoInterstitialAdWillPresentEvent += adsMoGoInterstitialAdWillPresentEvent;
		AdMoGoManager.adsMoGoInterstitialAdFailedWithErrorEvent += adsMoGoInterstitialAdFailedWithErrorEvent;
		AdMoGoManager.adsMoGoInterstitialAdDidDismissEvent += adsMoGoInterstitialAdDidDismissEvent;
		AdMoGoManager.adsMoGoWillPresentInterstitialAdModalEvent += adsMoGoWillPresentInterstitialAdModalEvent;
		AdMoGoManager.adsMoGoDidDismissInterstitialAdModalEvent += adsMoGoDidDismissInterstitialAdModalEvent;
		AdMoGoManager.adsMoGoInterstitialAdClosedEvent += adsMoGoInterstitialAdClosedEvent;
		AdMoGoManager.didLoadVideoAdEvent += didLoadVideoAdEvent;
		AdMoGoManager.failLoadVideoAdEvent += failLoadVideoAdEvent;
		AdMoGoManager.didPlayVideoAdEvent += didPlayVideoAdEvent;
		AdMoGoManager.finishVideoAdEvent += finishVideoAdEvent;
		AdMoGoManager.adsMogoInterstitialAdAllAdsFailEvent += adsMogoInterstitialAdAllAdsFailEvent;
	}
	/// <summary>
	/// Removes exactly the handlers added in OnEnable. It also runs when the object is destroyed
	/// while enabled, so the static events drop this instance.
	/// </summary>
	void OnDisable(){
		AdMoGoManager.adMoGoDidStartAdEvent -= adMoGoDidStartAdEvent;
		AdMoGoManager.adMoGoDidReceiveAdEvent -= adMoGoDidReceiveAdEvent;
		AdMoGoManager.adMoGoDidFailToReceiveAdEvent -= adMoGoDidFailToReceiveAdEvent;
		AdMoGoManager.adMoGoClickAdEvent -= adMoGoClickAdEvent;
		AdMoGoManager.adMoGoDeleteAdEvent -= adMoGoDeleteAdEvent;
		
		AdMoGoManager.webBrowserWillAppearEvent -= webBrowserWillAppearEvent;
		AdMoGoManager.webBrowserDidAppearEvent -= webBrowserDidAppearEvent;
		AdMoGoManager.webBrowserWillClosedEvent -= webBrowserWillClosedEvent;
		AdMoGoManager.webBrowserDidClosedEvent -= webBrowserDidClosedEvent;
		AdMoGoManager.webBrowserShareEvent -= webBrowserShareEvent;
		
		AdMoGoManager.adsMoGoInterstitialAdDidStartEvent -= adsMoGoInterstitialAdDidStartEvent;
		AdMoGoManager.adsMoGoInterstitialAdIsReadyEvent -= adsMoGoInterstitialAdIsReadyEvent;
		AdMoGoManager.adsMoGoInterstitialAdReceivedRequestEvent -= adsMoGoInterstitialAdReceivedRequestEvent;
		AdMoGoManager.adsMoGoInterstitialAdWillPresentEvent -= adsMoGoInterstitialAdWillPresentEvent;
		AdMoGoManager.adsMoGoInterstitialAdFailedWithErrorEvent -= adsMoGoInterstitialAdFailedWithErrorEvent;
		AdMoGoManager.adsMoGoInterstitialAdDidDismissEvent -= adsMoGoInterstitialAdDidDismissEvent;
		AdMoGoManager.adsMoGoWillPresentInterstitialAdModalEvent -= adsMoGoWillPresentInterstitialAdModalEvent;
		AdMoGoManager.adsMoGoDidDismissInterstitialAdModalEvent -= adsMoGoDidDismissInterstitialAdModalEvent;
		AdMoGoManager.adsMoGoInterstitialAdClosedEvent -= adsMoGoInterstitialAdClosedEvent;
		AdMoGoManager.didLoadVideoAdEvent -= didLoadVideoAdEvent;
		AdMoGoManager.failLoadVideoAdEvent -= failLoadVideoAdEvent;
		AdMoGoManager.didPlayVideoAdEvent -= didPlayVideoAdEvent;
		AdMoGoManager.finishVideoAdEvent -= finishVideoAdEvent;
		AdMoGoManager.adsMogoInterstitialAdAllAdsFailEvent -= adsMogoInterstitialAdAllAdsFailEvent;
	}
	#endregion

	#region Event Call Back

	/// <summary>
	/// Banner callbacks take no argument and only write their line.
	/// </summary>
	void adMoGoDidStartAdEvent()
	{
		Debug.Log("adMoGoDidStartAd event");
	}

	void adMoGoDidReceiveAdEvent()
	{
		Debug.Log("adMoGoDidReceiveAd event");
	}

	/// <summary>
	/// error is the text AdMoGoManager.adMoGoDidFailToReceiveAd received, appended as is. A null
	/// string concatenates as empty.
	/// </summary>
	void adMoGoDidFailToReceiveAdEvent(string error)
	{
		Debug.Log("adMoGoDidFailToReceiveAd event with error: "+error);
	}

	void adMoGoClickAdEvent()
	{
		Debug.Log("adMoGoClickAd event");
	}

	void adMoGoDeleteAdEvent()
	{
		Debug.Log("adMoGoDeleteAd event");
	}

	void webBrowserWillAppearEvent()
	{
		Debug.Log("webBrowserWillAppear event");
	}

	void webBrowserDidAppearEvent()
	{
		Debug.Log("webBrowserDidAppear event");
	}

	void webBrowserWillClosedEvent()
	{
		Debug.Log("webBrowserWillClosed event");
	}

	void webBrowserDidClosedEvent()
	{
		Debug.Log("webBrowserDidClosed event");
	}

	/// <summary>
	/// url arrives unchanged from AdMoGoManager.webBrowserShare.
	/// </summary>
	void webBrowserShareEvent(string url)
	{
		Debug.Log("webBrowserShare event with url: "+url);
	}

	/// <summary>
	/// Interstitial callbacks start here. Each writes a fixed line and keeps no state.
	/// </summary>
	void adsMoGoInterstitialAdDidStartEvent()
	{
		Debug.Log("adMoGoDidStartAd event");
	}
	
	void adsMoGoInterstitialAdIsReadyEvent()
	{
		Debug.Log("adMoGoDidReceiveAd event");
	}
	
	void adsMoGoInterstitialAdReceivedRequestEvent()
	{
		Debug.Log("adMoGoDidReceiveAd event");
	}
	
	void adsMoGoInterstitialAdWillPresentEvent()
	{
		Debug.Log("adMoGoClickAd event");
	}
	
	/// <summary>
	/// Takes the error text AdMoGoManager.adsMoGoInterstitialAdFailedWithError forwarded.
	/// </summary>
	void adsMoGoInterstitialAdFailedWithErrorEvent(string error)
	{
		Debug.Log("adMoGoWillPresentInterstitialAdModal event with error: "+error);
	}
	
	void adsMoGoInterstitialAdDidDismissEvent()
	{
		Debug.Log("adMoGoDidDismissInterstitialAd event");
	}
	
	void adsMoGoWillPresentInterstitialAdModalEvent()
	{
		Debug.Log("webBrowserWillAppear event");
	}
	
	void adsMoGoDidDismissInterstitialAdModalEvent()
	{
		Debug.Log("webBrowserDidAppear event");
	}
	
	void adsMoGoInterstitialAdClosedEvent()
	{
		Debug.Log("webBrowserWillClosed event");
	}
	
	/// <summary>
	/// The four video callbacks each take the single string the manager passes through. For
	/// failLoadVideoAdEvent the manager names that string error.
	/// </summary>
	void didLoadVideoAdEvent(string url)
	{
		Debug.Log("webBrowserShare event with url: "+url);
	}
	void failLoadVideoAdEvent(string url)
	{
		Debug.Log("webBrowserShare event with url: "+url);
	}
	void didPlayVideoAdEvent(string url)
	{
		Debug.Log("webBrowserShare event with url: "+url);
	}
	void finishVideoAdEvent(string url)
	{
		Debug.Log("webBrowserShare event with url: "+url);
	}
	/// <summary>
	/// Receives the string forwarded by adsMogoInterstitialAdAllAdsFail and logs it like the
	/// others.
	/// </summary>
	void adsMogoInterstitialAdAllAdsFailEvent(string error)
	{
		Debug.Log("webBrowserShare event with url: "+error);
	}
	#endregion
}
