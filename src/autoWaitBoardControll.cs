/*
 * Localizes a single text label and, for language 0, changes the font of all child text. Start
 * asks the main camera for the language version and passes this object as the reply target. The
 * answer arrives in LanguageGridReceived as an array of language index, string grid and font.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class autoWaitBoardControll : MonoBehaviour {
	private string[,] csvGrid;
	private int languageNumber;
	public GameObject cattxt1_go;
	public autoWaitBoardControll() {
	}

	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr) {
		object obj = arr[1];
		if (!(obj is string[,])) {
			obj = RuntimeServices.Coerce(obj, typeof(string[,]));
		}
		csvGrid = (string[,])obj;
		// The row is the language index and column 84 holds this board's label, which is shown
		// upper-cased.
		languageNumber = RuntimeServices.UnboxInt32(arr[0]);
		((TextMesh)cattxt1_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 84].ToUpper();
		object obj2 = arr[2];
		if (!(obj2 is Font)) {
			obj2 = RuntimeServices.Coerce(obj2, typeof(Font));
		}
		Font font = (Font)obj2;
		// Only language 0 gets the received font. The loop covers every Transform under this
		// object, itself included, and each one with a TextMesh gets the font, the font's material
		// and normal style.
		if (languageNumber == 0) {
			Component[] array = gameObject.GetComponentsInChildren(typeof(Transform));
			int i = 0;
			Component[] array3 = array;
			for (int length = array3.Length; i < length; i++) {
				Transform transform = (Transform)array3[i];
				GameObject childObject = transform.gameObject;
				if ((bool)((TextMesh)childObject.GetComponent(typeof(TextMesh)))) {
					((TextMesh)childObject.GetComponent(typeof(TextMesh))).font = font;
					Renderer renderer = (Renderer)childObject.GetComponent(typeof(Renderer));
					renderer.sharedMaterial = font.material;
					((TextMesh)childObject.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
				}
			}
		}
	}

	public virtual void Start() {
		Camera.main.SendMessage("CallForLanguageVersion", gameObject);
	}

	public virtual void Update() {
	}

	public virtual void Main() {
	}
}
