/*
 * Shows a localized wait popup that fades in when it starts and can later fade out and remove
 * itself. Start asks the main camera for the language version and makes every sprite and text in
 * the hierarchy fully transparent. ShowPopup then fades them to opaque over animTime. The camera's
 * reply reaches LanguageGridReceived, which fills three labels from the string grid and, for
 * language 0, swaps the font. HidePopup runs the reverse fade and destroys the object when it
 * ends.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class autoWaitTxtControll : MonoBehaviour {
		private string[,] csvGrid;
		private int languageNumber;
		public GameObject cattxt1_go;
		public GameObject cattxt2_go;
		public GameObject waittxt2_go;
		private float animTime;
		public autoWaitTxtControll() {
		// 0.44 s is both the fade length and the wait in HidePopup before destruction, so the
		// object disappears as its fade finishes.
		animTime=0.44f;}
		public virtual void LanguageGridReceived(UnityScript.Lang.Array arr) {
				object obj=arr[1];
				if (!((obj is string[,]))) {
						obj=RuntimeServices.Coerce(obj,typeof(string[,]));
				}
				csvGrid=((string[,])(obj));
				// Columns 81, 82 and 83 of this language's row fill the wait label and the two
				// category labels, all upper-cased.
				languageNumber=RuntimeServices.UnboxInt32(arr[0]);
				((TextMesh)waittxt2_go.GetComponent(typeof(TextMesh))).text=csvGrid[languageNumber,81].ToUpper();
				((TextMesh)cattxt1_go.GetComponent(typeof(TextMesh))).text=csvGrid[languageNumber,82].ToUpper();
				((TextMesh)cattxt2_go.GetComponent(typeof(TextMesh))).text=csvGrid[languageNumber,83].ToUpper();
				object obj2=arr[2];
				if (!((obj2 is Font))) {
						obj2=RuntimeServices.Coerce(obj2,typeof(Font));
				}
				Font font=((Font)(obj2));
				// Only language 0 gets the received font. Every TextMesh under this object, itself
				// included, is restyled.
				if (languageNumber==0) {
						Component[] components=gameObject.GetComponentsInChildren(typeof(Transform));
						int i=0;
						Component[] transforms2=components;
						for (int length=transforms2.Length; i < length; i = i + 1) {
								Transform transform=((Transform)(transforms2[i]));
								GameObject go_go=transform.gameObject;
								if (((TextMesh)go_go.GetComponent(typeof(TextMesh)))) {
										((TextMesh)go_go.GetComponent(typeof(TextMesh))).font=font;
										Renderer renderer=((Renderer)go_go.GetComponent(typeof(Renderer)));
										renderer.sharedMaterial=font.material;
										((TextMesh)go_go.GetComponent(typeof(TextMesh))).fontStyle=FontStyle.Normal;
								}
						}
				}
		}

		public virtual void Start() {
				Camera.main.SendMessage("CallForLanguageVersion",gameObject);
				// Alpha is zeroed before ShowPopup so the fade starts from invisible. Only the
				// alpha channel changes; the RGB values stay as they are.
				Component[] components=gameObject.GetComponentsInChildren(typeof(Transform));
				int i=0;
				Component[] transforms2=components;
				for (int length=transforms2.Length; i < length; i = i + 1) {
						Transform transform=((Transform)(transforms2[i]));
						 GameObject go_go=transform.gameObject;
						 // The cast component tests true only when it exists, so objects without a
						 // SpriteRenderer are skipped.
						 if (((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer)))) {
								 int num=0;
								 Color color=((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))).color;
								float num2;
								 color.a=num2=num;
								((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))).color=color;
						}
						 if (((TextMesh)go_go.GetComponent(typeof(TextMesh)))) {
								 int num3=0;
								 Color color2=((TextMesh)go_go.GetComponent(typeof(TextMesh))).color;
								float num4;
								 color2.a=num4=num3;
								((TextMesh)go_go.GetComponent(typeof(TextMesh))).color=color2;
						}
				}
				ShowPopup();
		}

		public virtual void ShowPopup() {
				Component[] components=gameObject.GetComponentsInChildren(typeof(Transform));
				int i=0;
				Component[] transforms2=components;
				for (int length=transforms2.Length; i < length; i = i + 1) {
						Transform transform=((Transform)(transforms2[i]));
						 GameObject go_go=transform.gameObject;
						// Each faded child needs its own TransitionManager, because it is looked
						// up on the child and not on this object.
						if (((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer)))) {
								((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_go,1);
						}
						if (((TextMesh)go_go.GetComponent(typeof(TextMesh)))) {
								((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_go,1);
						}
				}
		}

		/// <summary>
		/// It has to run as a coroutine: the loop starts every fade at once, and the method then
		/// waits before destroying the object.
		/// </summary>
		public virtual IEnumerator HidePopup() {
				Component[] transforms=gameObject.GetComponentsInChildren(typeof(Transform));
				int i=0;
				Component[] transforms2=transforms;
				int num=transforms2.Length;
				while (i < num) {
						 GameObject go_go=((Transform)(transforms2[i])).gameObject;
						if (((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer)))) {
								((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime,go_go,0);
						}
						if (((TextMesh)go_go.GetComponent(typeof(TextMesh)))) {
								((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime,go_go,0);
						}
						i++;
				}
				// Waiting the full animTime lets the fades finish before the object and its
				// children are destroyed.
				yield return new WaitForSeconds(animTime);
				UnityEngine.Object.Destroy(gameObject);
		}

		public virtual void Update() {
		}

		public virtual void Main() {
		}

}
