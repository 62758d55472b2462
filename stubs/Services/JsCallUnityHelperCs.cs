// Stands in for JsCallUnityHelperCs, the game's bridge to the phone's ad, store, share and leaderboard services (on the object "UnityHelper"): no video is ready and nothing is paid unless a test sets VideoReady or Paid.
using System.Collections;
using System.Linq;
using UnityEngine;

public class JsCallUnityHelperCs : MonoBehaviour
{
	// Set by nothing in the game or the host; only a test may set these.
	public static bool VideoReady;
	public static bool Paid;

	// The coin-shop products, in the order popupMoneyBuyController shows their prices.
	private static readonly string[] shopProducts = { "lkpp_coins1", "lkpp_coins2", "lkpp_coins3", "lkpp_coins4", "lkpp_coins5", "lkpp_doublecoins", "lkpp_noads" };

	/// <summary>
	/// "1|placement": is a rewarded video ready there? Each placement has its receiver on the
	/// camera object; "2" means ready, anything else not ready.
	/// </summary>
	public virtual void SetShowPlayVideo(string request)
	{
		string placement = request.Split('|')[1];
		string receiver = null;
		switch (placement)
		{
			case "PlayADCoin": receiver = "SetIsOpenVideoCoinsReward"; break;
			case "PlayADDoubleCoin": receiver = "ShowPlayVideoDouble"; break;
			case "PlayADContinue": receiver = "ShowCallForAdCallback"; break;
			case "PlayADEndGameCoin": receiver = "PlayADEndGamePopup"; break;
			case "PlayADShopCoin": receiver = "GetPopMoneyBuyPlayAD"; break;
			case "PlayADNostamina": receiver = "GetPlayADNostamian"; break;
			case "PlayADRandomCat": receiver = "GetPlayADIsLoadingSuccend"; break;
		}
		Debug.Log("video ad " + placement + (VideoReady ? ": ready" : ": none ready"));
		if (receiver != null) Answer(receiver, VideoReady ? "2" : "0");
	}

	// Plays the video; only a watched video earns the reward (Unity_PlayAdCallBack).
	public virtual void GetUnityHelperplayVideoAD(string placement)
	{
		Debug.Log("video ad " + placement + (VideoReady ? ": played" : ": none to play"));
		if (VideoReady) Answer("Unity_PlayAdCallBack", placement);
	}

	// Only a paid purchase is answered: a coin-shop product by GetBillingPayCallBack, any other
	// product (a cat) by GetBuyCarSucceed.
	public virtual void GetUnityBilling(string productId)
	{
		Debug.Log("purchase " + productId + (Paid ? ": paid" : ": not paid"));
		if (!Paid) return;
		if (System.Array.IndexOf(shopProducts, productId) >= 0) Answer("GetBillingPayCallBack", productId);
		else Answer("GetBuyCarSucceed", null);
	}

	// One label per skin id of the popup's 36, naming the cat's product ("cat" and the id; the base cat
	// has none); the popup shows a label only for a cat it sells.
	private static readonly string skinProducts = "|" + string.Join("|", Enumerable.Range(1, 35).Select(i => "cat" + i));

	// The store's prices can't be had here, so each label names its product: the cats' for the
	// skin popup's request, else the seven of the coin shop.
	public virtual void GetUnityBillingOrder(string request)
	{
		Debug.Log("store prices: " + request);
		if (request == "SkinMenuPopupCatSkinBuy") Answer("GetShowSkinMenuPopupCatSkinBuy", skinProducts);
		else Answer("GetShowShopPopupMoneyBuy", string.Join("|", shopProducts));
	}

	public virtual void GetUnityShareFacebook(string text)
	{
		Debug.Log("share: " + text);
	}

	public virtual void SetUnitySubmitLeaderboardsScore(string boardAndScore)
	{
		Debug.Log("leaderboard score: " + boardAndScore);
	}

	public virtual void GetUnityShowLeaderboards(string board)
	{
		Debug.Log("leaderboard shown: " + board);
	}

	public virtual void GetShowUnityHelperPopAD()
	{
		Debug.Log("interstitial ad");
	}

	public virtual void GetOpenTimeCD()
	{
		Debug.Log("rate-us cool-down");
	}

	public virtual void SetUnity_IsOpenDebugPlay()
	{
		Debug.Log("debug ad button: off");
	}

	public virtual void SetUnityDebugPlayAD()
	{
		Debug.Log("debug ad");
	}

	// A phone answers in a later frame, by message to the camera object, where the receivers sit.
	private void Answer(string message, object value)
	{
		StartCoroutine(AnswerNextFrame(message, value));
	}

	private IEnumerator AnswerNextFrame(string message, object value)
	{
		yield return null;
		if (value == null) Camera.main.gameObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		else Camera.main.gameObject.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
	}
}
