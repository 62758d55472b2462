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
		coins = GetSavedCoins();
		UnityEngine.Camera.main.SendMessage("SetCoinFromLoad", coins);
	}

	// amount is the counter's text, a plain integer.
	public virtual void  SaveCoinsFromCounter(string amount)
	{
		coins = int.Parse(amount);
		UnityEngine.PlayerPrefs.SetString("TotalCoin2", amount);
		UnityEngine.PlayerPrefs.Save();
	}

	/// <summary>
	/// Adds amount (negative for a purchase) to the total this object holds. The callers move the
	/// counter themselves (MoneyBoostPopup, which also saves it), so nothing is sent back, and the
	/// amount is not added to their save a second time.
	/// </summary>
	public virtual void  SaveCoinsPlus(int amount)
	{
		if (coins < 0) coins = GetSavedCoins();
		SaveCoinsFromCounter("" + (coins + amount));
	}

	// The total as last loaded or saved here; -1 until then.
	private int coins = -1;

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
