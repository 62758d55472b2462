[System.Serializable]
public class SaveManager : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
	}

	public virtual void  Awake()
	{
		// Keeps this object alive across scene loads; it must sit on a root object.
		UnityEngine.Object.DontDestroyOnLoad(((UnityEngine.Component) transform).gameObject);
	}

	public virtual void  Main()
	{
	}

	/// <summary>
	/// Answers SetCoinFromLoad(total) to the camera object, whose ShopMenuControll or ShopControll
	/// writes it into the "SCORE" counter.
	/// </summary>
	public virtual void  GetCoinsNumCall()
	{
		UnityEngine.Camera.main.SendMessage("SetCoinFromLoad", GetSavedCoins());
	}

	// amount is the counter's text, a plain integer.
	public virtual void  SaveCoinsFromCounter(string amount)
	{
		UnityEngine.PlayerPrefs.SetString("TotalCoin2", amount);
		UnityEngine.PlayerPrefs.Save();
	}

	/// <summary>
	/// Adds amount (negative for a purchase) to the saved total. The callers move the counter
	/// themselves (MoneyBoostPopup), so nothing is sent back.
	/// </summary>
	public virtual void  SaveCoinsPlus(int amount)
	{
		SaveCoinsFromCounter("" + (GetSavedCoins() + amount));
	}

	public virtual void  SetLikeFbStatus()
	{
		UnityEngine.PlayerPrefs.SetInt("LikeFbStatus", 1);
		UnityEngine.PlayerPrefs.Save();
	}

	// The total is kept as a string in "TotalCoin2"; before the first save it is "".
	private int GetSavedCoins()
	{
		string saved = UnityEngine.PlayerPrefs.GetString("TotalCoin2");
		return saved == "" ? 0 : int.Parse(saved);
	}
}
