/*
 * Relays callbacks from the native ad interface into C# static events. Each public method is an
 * entry point named after its callback, and it raises the matching event only when something has
 * subscribed. Awake keeps this object alive across scene loads, so the receiver stays available.
 * Listeners such as AdMoGoEventListener attach to the static events directly and must detach
 * themselves.
 */
using UnityEngine;

public class AdMoGoManager : MonoBehaviour {
	#region Define and Get Delegate
	/// <summary>
	/// Static, so subscribers need no reference to the manager instance. Parameterless events carry
	/// no payload.
	/// </summary>
	public static event System.Action adMoGoDidStartAdEvent;
	public static event System.Action adMoGoDidReceiveAdEvent;
	/// <summary>
	/// Carries the error text given to adMoGoDidFailToReceiveAd.
	/// </summary>
	public static event System.Action<string> adMoGoDidFailToReceiveAdEvent;
	public static event System.Action adMoGoClickAdEvent;
	public static event System.Action adMoGoDeleteAdEvent;

	/// <summary>
	/// Browser events. Of these, only webBrowserShareEvent carries a string, the url.
	/// </summary>
	public static event System.Action webBrowserWillAppearEvent;
	public static event System.Action webBrowserDidAppearEvent;
	public static event System.Action webBrowserWillClosedEvent;
	public static event System.Action webBrowserDidClosedEvent;
	public static event System.Action<string> webBrowserShareEvent;

	/// <summary>
	/// Interstitial events. Of these, only adsMoGoInterstitialAdFailedWithErrorEvent carries a
	/// string.
	/// </summary>
	public static event System.Action adsMoGoInterstitialAdDidStartEvent;
	public static event System.Action adsMoGoInterstitialAdIsReadyEvent;
	public static event System.Action adsMoGoInterstitialAdReceivedRequestEvent;
	public static event System.Action adsMoGoInterstitialAdWillPresentEvent;
	public static event System.Action<string> adsMoGoInterstitialAdFailedWithErrorEvent;
	public static event System.Action adsMoGoInterstitialAdDidDismissEvent;
	public static event System.Action adsMoGoWillPresentInterstitialAdModalEvent;
	public static event System.Action adsMoGoDidDismissInterstitialAdModalEvent;
	public static event System.Action adsMoGoInterstitialAdClosedEvent;

	/// <summary>
	/// Every event in this group carries one string, passed through unchanged by its relay method.
	/// </summary>
	public static event System.Action<string> didLoadVideoAdEvent;
	public static event System.Action<string> failLoadVideoAdEvent;
	public static event System.Action<string> didPlayVideoAdEvent;
	public static event System.Action<string> finishVideoAdEvent;
	public static event System.Action<string> adsMogoInterstitialAdAllAdsFailEvent;
	#endregion Define and Get End
	
	#region Unity Methods
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Keeps the component's GameObject across scene loads, so callbacks still find their receiver
	/// after a scene change.
	/// </summary>
	void Awake(){
		DontDestroyOnLoad(this);
	}
	#endregion

	#region Listener Callback for native interface

	/// <summary>
	/// Every relay below first checks its event for null. With no subscriber the event field is
	/// null, and invoking it would throw a NullReferenceException.
	/// </summary>
	public void adMoGoDidStartAd()
	{
		if(adMoGoDidStartAdEvent!=null)
		{
			adMoGoDidStartAdEvent();
		}
	}

	public void adMoGoDidReceiveAd()
	{
		if(adMoGoDidReceiveAdEvent!=null)
		{
			adMoGoDidReceiveAdEvent();
		}
	}

	/// <summary>
	/// error is forwarded as received, with no parsing or checks.
	/// </summary>
	public void adMoGoDidFailToReceiveAd(string error)
	{
		if(adMoGoDidFailToReceiveAdEvent!=null)
		{
			adMoGoDidFailToReceiveAdEvent(error);
		}
	}

	public void adMoGoClickAd()
	{
		if(adMoGoClickAdEvent!=null)
		{
			adMoGoClickAdEvent();
		}
	}

	public void adMoGoDeleteAd()
	{
		if(adMoGoDeleteAdEvent!=null)
		{
			adMoGoDeleteAdEvent();
		}
	}

	public void webBrowserWillAppear()
	{
		if(webBrowserWillAppearEvent!=null)
		{
			webBrowserWillAppearEvent();
		}
	}

	public void webBrowserDidAppear()
	{
		if(webBrowserDidAppearEvent!=null)
		{
			webBrowserDidAppearEvent();
		}
	}

	public void webBrowserWillClosed()
	{
		if(webBrowserWillClosedEvent!=null)
		{
			webBrowserWillClosedEvent();
		}
	}

	public void webBrowserDidClosed()
	{
		if(webBrowserDidClosedEvent!=null)
		{
			webBrowserDidClosedEvent();
		}
	}

	/// <summary>
	/// url is forwarded unchanged to webBrowserShareEvent.
	/// </summary>
	public void webBrowserShare(string url)
	{
		if(webBrowserShareEvent!=null)
		{
			webBrowserShareEvent(url);
		}
	}

	/// <summary>
	/// The interstitial relays follow the same check-then-raise pattern.
	/// </summary>
	public void adsMoGoInterstitialAdDidStart()
	{
		if(adsMoGoInterstitialAdDidStartEvent!=null)
		{
			adsMoGoInterstitialAdDidStartEvent();
		}
	}
	
	public void adsMoGoInterstitialAdIsReady()
	{
		if(adsMoGoInterstitialAdIsReadyEvent!=null)
		{
			adsMoGoInterstitialAdIsReadyEvent();
		}
	}
	
	public void adsMoGoInterstitialAdReceivedRequest()
	{
		if(adsMoGoInterstitialAdReceivedRequestEvent!=null)
		{
			adsMoGoInterstitialAdReceivedRequestEvent();
		}
	}
	
	public void adsMoGoInterstitialAdWillPresent()
	{
		if(adsMoGoInterstitialAdWillPresentEvent!=null)
		{
			adsMoGoInterstitialAdWillPresentEvent();
		}
	}
	
	public void adsMoGoInterstitialAdFailedWithError(string error)
	{
		if(adsMoGoInterstitialAdFailedWithErrorEvent!=null)
		{
			adsMoGoInterstitialAdFailedWithErrorEvent(error);
		}
	}
	
	public void adsMoGoInterstitialAdDidDismiss()
	{
		if(adsMoGoInterstitialAdDidDismissEvent!=null)
		{
			adsMoGoInterstitialAdDidDismissEvent();
		}
	}
	
	public void adsMoGoWillPresentInterstitialAdModal()
	{
		if(adsMoGoWillPresentInterstitialAdModalEvent!=null)
		{
			adsMoGoWillPresentInterstitialAdModalEvent();
		}
	}
	
	public void adsMoGoDidDismissInterstitialAdModal()
	{
		if(adsMoGoDidDismissInterstitialAdModalEvent!=null)
		{
			adsMoGoDidDismissInterstitialAdModalEvent();
		}
	}
	
	public void adsMoGoInterstitialAdClosed()
	{
		if(adsMoGoInterstitialAdClosedEvent!=null)
		{
			adsMoGoInterstitialAdClosedEvent();
		}
	}
	
	public void didLoadVideoAd(string url)
	{
		if(didLoadVideoAdEvent!=null)
		{
			didLoadVideoAdEvent(url);
		}
	}
	/// <summary>
	/// The argument is named error here and goes to failLoadVideoAdEvent, whose subscribers see it
	/// as a plain string.
	/// </summary>
	public void failLoadVideoAd(string error)
	{
		if(failLoadVideoAdEvent!=null)
		{
			failLoadVideoAdEvent(error);
		}
	}
	public void didPlayVideoAd(string url)
	{
		if(didPlayVideoAdEvent!=null)
		{
			didPlayVideoAdEvent(url);
		}
	}
	public void finishVideoAd(string url)
	{
		if(finishVideoAdEvent!=null)
		{
			finishVideoAdEvent(url);
		}
	}
	/// <summary>
	/// Forwards its string unchanged to adsMogoInterstitialAdAllAdsFailEvent.
	/// </summary>
	public void adsMogoInterstitialAdAllAdsFail(string url)
	{
		if(adsMogoInterstitialAdAllAdsFailEvent!=null)
		{
			adsMogoInterstitialAdAllAdsFailEvent(url);
		}
	}
	#endregion Listener End
}
