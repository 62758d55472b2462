using UnityEngine;
[System.Serializable]
public partial class StringBreak : MonoBehaviour {

	/// <summary>
	/// Breaks a label into lines of wordsPerLine words each, for a TextMesh, which does not wrap.
	/// For example ("DOUBLE YOUR COINS", 1) gives "DOUBLE\nYOUR\nCOINS".
	/// </summary>
	public virtual string SpliceText (string text, int wordsPerLine) {
		string[] words = text.Split(' ');
		string result = "";
		for (int i = 0; i < words.Length; i++) {
			if (i > 0) result += (i % wordsPerLine == 0) ? "\n" : " ";
			result += words[i];
		}
		return result;
	}
}
