/*
 * Applies skin and level-look data from the DataManager component on the same GameObject to this
 * GameManager, its Stage2Manager and scene objects. Each method asks DataManager for an untyped
 * Array and unpacks its slots by position, passing values through Boo's RuntimeServices when they
 * are not already the expected type, then writes the results into fields and renderers.
 * GetEvilEyeSkin instantiates the eye prefab and hands it, the tentacle objects and the colours to
 * Stage2Manager before calling SetStage2Colors. The two level methods pick a look index, then set
 * the background sprite, cloud material, caption and caption colour, ground sprites, ground
 * heights, and the lantern and bush props for the returned ground layout. They differ in how the
 * index is chosen and where caption colours come from.
 */
using UnityEngine;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class GameManager : MonoBehaviour
{

	/// <summary>
	/// Reads SetEvilEye's result as four nested arrays. Slot 0 holds five GameObjects: the eye
	/// prefab, then the four tentacles. Slot 1 holds six colours, slot 2 two particle colours and
	/// slot 3 the tap-marker colour. If a slot is shorter than the indices read here, an
	/// IndexOutOfRangeException stops the method partway, and the fields assigned before that point
	/// keep their new values.
	/// </summary>
	public virtual void GetEvilEyeSkin()
	{
		// DataManager and Stage2Manager are both looked up on this same GameObject; GetComponent
		// returns null when the component is absent, and the first member access then throws a
		// NullReferenceException.
		Array array = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetEvilEye();
		// An element that is not already an Array goes through RuntimeServices.Coerce, and the
		// explicit cast that follows fails if the value still is not an Array.
		object obj = array[0];
		if (!(obj is Array))
		{
			obj = RuntimeServices.Coerce(obj, typeof(Array));
		}
		Array array2 = (Array)obj;
		object obj2 = array[1];
		if (!(obj2 is Array))
		{
			obj2 = RuntimeServices.Coerce(obj2, typeof(Array));
		}
		Array array3 = (Array)obj2;
		object obj3 = array[2];
		if (!(obj3 is Array))
		{
			obj3 = RuntimeServices.Coerce(obj3, typeof(Array));
		}
		Array array4 = (Array)obj3;
		object obj4 = array[3];
		if (!(obj4 is Array))
		{
			obj4 = RuntimeServices.Coerce(obj4, typeof(Array));
		}
		Array array5 = (Array)obj4;
		object obj5 = array2[0];
		if (!(obj5 is GameObject))
		{
			obj5 = RuntimeServices.Coerce(obj5, typeof(GameObject));
		}
		GameObject gameObject = (GameObject)obj5;
		// Only the eye prefab is cloned, at ApocalipseEyeHolder's position, and Stage2Manager
		// receives the clone. The tentacle entries below are handed over exactly as DataManager
		// returned them, without being instantiated here.
		ApocalipseEyeObj = (GameObject)UnityEngine.Object.Instantiate(gameObject, ApocalipseEyeHolder.transform.position, new Quaternion(0, 0, 0, 0));
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_obj = ApocalipseEyeObj;
		object obj6 = array2[1];
		if (!(obj6 is GameObject))
		{
			obj6 = RuntimeServices.Coerce(obj6, typeof(GameObject));
		}
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).tentacleLT = (GameObject)obj6;
		object obj7 = array2[2];
		if (!(obj7 is GameObject))
		{
			obj7 = RuntimeServices.Coerce(obj7, typeof(GameObject));
		}
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).tentacleRT = (GameObject)obj7;
		object obj8 = array2[3];
		if (!(obj8 is GameObject))
		{
			obj8 = RuntimeServices.Coerce(obj8, typeof(GameObject));
		}
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).tentacleLB = (GameObject)obj8;
		// After the last tentacle, the colour entries are unboxed with plain casts and no coercion
		// step, so each one must already be a boxed Color. Slot 1 indices 0 to 2 go to the eye and
		// 3 to 5 to the cat head, and SetStage2Colors runs only after all six are stored, so that
		// call sees this skin's values.
		object obj9 = array2[4];
		if (!(obj9 is GameObject))
		{
			obj9 = RuntimeServices.Coerce(obj9, typeof(GameObject));
		}
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).tentacleRB = (GameObject)obj9;
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_color0 = (Color)array3[0];
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_color1 = (Color)array3[1];
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).evilEye_color2 = (Color)array3[2];
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).catHead_color0 = (Color)array3[3];
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).catHead_color1 = (Color)array3[4];
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).catHead_color2 = (Color)array3[5];
		((SpriteRenderer)eyeTapTR_obj.GetComponent(typeof(SpriteRenderer))).color = (Color)array5[0];
		((SpriteRenderer)eyeTapTL_obj.GetComponent(typeof(SpriteRenderer))).color = (Color)array5[0];
		((SpriteRenderer)eyeTapBR_obj.GetComponent(typeof(SpriteRenderer))).color = (Color)array5[0];
		((SpriteRenderer)eyeTapBL_obj.GetComponent(typeof(SpriteRenderer))).color = (Color)array5[0];
		((Stage2Manager)base.gameObject.GetComponent(typeof(Stage2Manager))).SetStage2Colors();
		// Slot 2 feeds GameManager's own particle colours rather than Stage2Manager's, and they
		// are written last, after SetStage2Colors. The four eye tap markers above all share slot 3
		// index 0.
		eyeParticleRenderer_Color = (Color)array4[0];
		eyeParticleBigRenderer_Color = (Color)array4[1];
	}

	/// <summary>
	/// Always shows index 0 of the sprite and cloud-material arrays returned by SetGameBackgrounds,
	/// so each must have at least one entry. Captions, particle colours, ground and props are left
	/// as they were.
	/// </summary>
	public virtual void GetGameBackground()
	{
		Array array = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetGameBackgrounds();
		GameManager gameManager = this;
		object obj = array[0];
		if (!(obj is Sprite[]))
		{
			obj = RuntimeServices.Coerce(obj, typeof(Sprite[]));
		}
		gameManager.backgroundSpritesArray = (Sprite[])obj;
		GameManager gameManager2 = this;
		object obj2 = array[1];
		if (!(obj2 is Material[]))
		{
			obj2 = RuntimeServices.Coerce(obj2, typeof(Material[]));
		}
		gameManager2.backgroundCloudMaterialsArray = (Material[])obj2;
		((SpriteRenderer)backgroundObj.GetComponent(typeof(SpriteRenderer))).sprite = backgroundSpritesArray[0];
		((Renderer)(MeshRenderer)scrollingBgObj.GetComponent(typeof(MeshRenderer))).material = backgroundCloudMaterialsArray[0];
	}

	/// <summary>
	/// Picks a random look index from 0 to 5 and applies it across the arrays from
	/// SetGameBackgroundsSpecific(bgnumber). Its slots are read as sprites, cloud materials,
	/// captions and a boxed ground-layout number. Caption colours come from
	/// DataManager.levelDescriptionColors rather than from the returned array.
	/// </summary>
	public virtual void GetGameBackgroundRandomSpecificLevel(int bgnumber)
	{
		Array array = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetGameBackgroundsSpecific(bgnumber);
		GameManager gameManager = this;
		object obj = array[0];
		if (!(obj is Sprite[]))
		{
			obj = RuntimeServices.Coerce(obj, typeof(Sprite[]));
		}
		gameManager.backgroundSpritesArray = (Sprite[])obj;
		GameManager gameManager2 = this;
		object obj2 = array[1];
		if (!(obj2 is Material[]))
		{
			obj2 = RuntimeServices.Coerce(obj2, typeof(Material[]));
		}
		gameManager2.backgroundCloudMaterialsArray = (Material[])obj2;
		GameManager gameManager3 = this;
		object obj3 = array[2];
		if (!(obj3 is Array))
		{
			obj3 = RuntimeServices.Coerce(obj3, typeof(Array));
		}
		gameManager3.levelDescriptionsArray = (Array)obj3;
		// UnboxInt32 turns slot 3 into the ground layout. Only layouts 1, 2 and 3 change heights
		// and props below; any other value still sets the ground sprites but leaves positions,
		// lanterns and bushes untouched.
		int groundLayout = RuntimeServices.UnboxInt32(array[3]);
		Color[] levelDescriptionColors = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).levelDescriptionColors;
		int lookIndex = default(int);
		// The mode number is set to 0 just before the test, so the random branch below always
		// runs.
		pref_gameModeNum = 0;
		if (pref_gameModeNum == 0)
		{
			// Range with int bounds excludes the max, so lookIndex is 0 to 5. Sprites, materials,
			// captions, caption colours and particlesGameplayColors_arr each need at least six
			// entries.
			lookIndex = UnityEngine.Random.Range(0, 6);
		}
		// In cosmic mode GetEnemySkinsLevel is called with the same lookIndex and the nightmare
		// flag, before any background visual changes.
		if (cosmicModeOn_bol)
		{
			GetEnemySkinsLevel(lookIndex, nightmareModeOn_bol);
		}
		// The particle colour follows lookIndex in both modes, so particlesGameplayColors_arr
		// still needs six entries when cosmic mode is on.
		gameplayParticleColor = particlesGameplayColors_arr[lookIndex];
		if (!cosmicModeOn_bol)
		{
			GameManager gameManager4 = this;
			object obj4 = levelDescriptionsArray[lookIndex];
			if (!(obj4 is string))
			{
				obj4 = RuntimeServices.Coerce(obj4, typeof(string));
			}
			gameManager4.nextLevelDesc = (string)obj4;
			nextLevelDescColor = levelDescriptionColors[lookIndex];
		}
		else
		{
			// Cosmic mode ignores lookIndex for the caption and uses index 6 of both the
			// descriptions and levelDescriptionColors, so those two arrays need seven entries. The
			// sprite, material and ground choices below still use lookIndex.
			GameManager gameManager5 = this;
			object obj5 = levelDescriptionsArray[6];
			if (!(obj5 is string))
			{
				obj5 = RuntimeServices.Coerce(obj5, typeof(string));
			}
			gameManager5.nextLevelDesc = (string)obj5;
			nextLevelDescColor = levelDescriptionColors[6];
		}
		((SpriteRenderer)backgroundObj.GetComponent(typeof(SpriteRenderer))).sprite = backgroundSpritesArray[lookIndex];
		((Renderer)(MeshRenderer)scrollingBgObj.GetComponent(typeof(MeshRenderer))).material = backgroundCloudMaterialsArray[lookIndex];
		// SetGameGroundSprites receives both the layout and the look, and returns the left ground
		// sprite in slot 0 and the right one in slot 1.
		Array array2 = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetGameGroundSprites(groundLayout, lookIndex);
		SpriteRenderer spriteRenderer = (SpriteRenderer)backgroundGroundLeft.GetComponent(typeof(SpriteRenderer));
		object obj6 = array2[0];
		if (!(obj6 is Sprite))
		{
			obj6 = RuntimeServices.Coerce(obj6, typeof(Sprite));
		}
		spriteRenderer.sprite = (Sprite)obj6;
		SpriteRenderer spriteRenderer2 = (SpriteRenderer)backgroundGroundRight.GetComponent(typeof(SpriteRenderer));
		object obj7 = array2[1];
		if (!(obj7 is Sprite))
		{
			obj7 = RuntimeServices.Coerce(obj7, typeof(Sprite));
		}
		spriteRenderer2.sprite = (Sprite)obj7;
		// For every layout, the sticky shake Y equals the new local Y minus 0.04 plus
		// groundOffset, which works out to local Y + 0.21. For layout 3, local Y is 0.67 + 0.25 =
		// 0.92 and shake Y is 0.92 + 0.25 − 0.04 = 1.13.
		float groundOffset = 0.25f;
		if (groundLayout == 3)
		{
			((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(0.92f + groundOffset - 0.04f);
			((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(0.92f + groundOffset - 0.04f);
			// Each Vector3 is copied, edited and written back because transform.localPosition
			// returns a struct copy, and assigning a field of that property result directly does
			// not compile.
			Vector3 localPosition = backgroundGroundLeft.transform.localPosition;
			localPosition.y = 0.67f + groundOffset;
			backgroundGroundLeft.transform.localPosition = localPosition;
			Vector3 localPosition2 = backgroundGroundRight.transform.localPosition;
			localPosition2.y = 0.67f + groundOffset;
			backgroundGroundRight.transform.localPosition = localPosition2;
			Vector3 localPosition3 = backgroundGroundLeft.transform.localPosition;
			localPosition3.z = -0.39f;
			backgroundGroundLeft.transform.localPosition = localPosition3;
			Vector3 localPosition4 = backgroundGroundRight.transform.localPosition;
			localPosition4.z = -0.39f;
			backgroundGroundRight.transform.localPosition = localPosition4;
		}
		// Layout 1 gives local Y 0.805 + 0.25 = 1.055 and shake Y 1.265. Here the position is
		// written before RedeclareStickyShakePosY, but both use constants, so the order does not
		// change the values.
		if (groundLayout == 1)
		{
			Vector3 localPosition5 = backgroundGroundLeft.transform.localPosition;
			localPosition5.y = 0.805f + groundOffset;
			backgroundGroundLeft.transform.localPosition = localPosition5;
			Vector3 localPosition6 = backgroundGroundRight.transform.localPosition;
			localPosition6.y = 0.805f + groundOffset;
			backgroundGroundRight.transform.localPosition = localPosition6;
			((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(1.055f + groundOffset - 0.04f);
			((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(1.055f + groundOffset - 0.04f);
			Vector3 localPosition7 = backgroundGroundLeft.transform.localPosition;
			localPosition7.z = -0.39f;
			backgroundGroundLeft.transform.localPosition = localPosition7;
			Vector3 localPosition8 = backgroundGroundRight.transform.localPosition;
			localPosition8.z = -0.39f;
			backgroundGroundRight.transform.localPosition = localPosition8;
		}
		// Layout 2 sits highest: local Y 1.16 + 0.25 = 1.41 and shake Y 1.62. Its z is 0.88
		// instead of the −0.39 used by layouts 1 and 3.
		if (groundLayout == 2)
		{
			((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(1.41f + groundOffset - 0.04f);
			((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(1.41f + groundOffset - 0.04f);
			Vector3 localPosition9 = backgroundGroundLeft.transform.localPosition;
			localPosition9.y = 1.16f + groundOffset;
			backgroundGroundLeft.transform.localPosition = localPosition9;
			Vector3 localPosition10 = backgroundGroundRight.transform.localPosition;
			localPosition10.y = 1.16f + groundOffset;
			backgroundGroundRight.transform.localPosition = localPosition10;
			Vector3 localPosition11 = backgroundGroundLeft.transform.localPosition;
			localPosition11.z = 0.88f;
			backgroundGroundLeft.transform.localPosition = localPosition11;
			Vector3 localPosition12 = backgroundGroundRight.transform.localPosition;
			localPosition12.z = 0.88f;
			backgroundGroundRight.transform.localPosition = localPosition12;
		}
		// Props are found by tag. Layout 3 replaces each "latern" object with a clone of the
		// SetGameLaterns prefab chosen by lookIndex, and hides every "bush" by setting its colour
		// fully transparent.
		if (groundLayout == 3)
		{
			GameObject gameObject = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetGameLaterns(lookIndex);
			currLaterns = GameObject.FindGameObjectsWithTag("latern");
			int num29 = 0;
			GameObject[] array3 = currLaterns;
			for (int length = array3.Length; num29 < length; num29++)
			{
				// The clone takes the original's world position and rotation. Unity defers
				// Object.Destroy until after the current update, and currLaterns keeps references
				// to the originals, not to the clones.
				UnityEngine.Object.Instantiate(gameObject, array3[num29].transform.position, array3[num29].transform.rotation);
				UnityEngine.Object.Destroy(array3[num29]);
			}
			// Hidden props are only made transparent, not destroyed, so they stay in the scene
			// with their tag. Every tagged object must have a SpriteRenderer, or the colour write
			// throws a NullReferenceException.
			currBushes = GameObject.FindGameObjectsWithTag("bush");
			int num30 = 0;
			GameObject[] array4 = currBushes;
			for (int length2 = array4.Length; num30 < length2; num30++)
			{
				((SpriteRenderer)array4[num30].GetComponent(typeof(SpriteRenderer))).color = new Color(0, 0, 0, 0);
			}
		}
		// Layout 1 mirrors layout 3 with the roles swapped: lanterns are hidden, and bushes are
		// replaced with clones of the SetGameBushes prefab for lookIndex.
		if (groundLayout == 1)
		{
			currLaterns = GameObject.FindGameObjectsWithTag("latern");
			int num31 = 0;
			GameObject[] array5 = currLaterns;
			for (int length3 = array5.Length; num31 < length3; num31++)
			{
				((SpriteRenderer)array5[num31].GetComponent(typeof(SpriteRenderer))).color = new Color(0, 0, 0, 0);
			}
			GameObject gameObject2 = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetGameBushes(lookIndex);
			currBushes = GameObject.FindGameObjectsWithTag("bush");
			int num32 = 0;
			GameObject[] array6 = currBushes;
			for (int length4 = array6.Length; num32 < length4; num32++)
			{
				GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(gameObject2, array6[num32].transform.position, array6[num32].transform.rotation);
				UnityEngine.Object.Destroy(array6[num32]);
			}
		}
		// Layout 2 replaces nothing and hides both kinds of prop.
		if (groundLayout == 2)
		{
			currBushes = GameObject.FindGameObjectsWithTag("bush");
			int num33 = 0;
			GameObject[] array7 = currBushes;
			for (int length5 = array7.Length; num33 < length5; num33++)
			{
				((SpriteRenderer)array7[num33].GetComponent(typeof(SpriteRenderer))).color = new Color(0, 0, 0, 0);
			}
			currLaterns = GameObject.FindGameObjectsWithTag("latern");
			int num34 = 0;
			GameObject[] array8 = currLaterns;
			for (int length6 = array8.Length; num34 < length6; num34++)
			{
				((SpriteRenderer)array8[num34].GetComponent(typeof(SpriteRenderer))).color = new Color(0, 0, 0, 0);
			}
		}
	}

	/// <summary>
	/// Follows the same flow as GetGameBackgroundRandomSpecificLevel, but has no cosmic branch and
	/// no GetEnemySkinsLevel call. The look index is the caller's levelnumber2, and caption colours
	/// come from slot 4 of the returned array, read as a Color[], instead of from DataManager.
	/// </summary>
	public virtual void GetGameBackgroundRandomSpecificLevelSpecific2(int bgnumber, int levelnumber2)
	{
		Array array = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetGameBackgroundsSpecific(bgnumber);
		GameManager gameManager = this;
		object obj = array[0];
		if (!(obj is Sprite[]))
		{
			obj = RuntimeServices.Coerce(obj, typeof(Sprite[]));
		}
		gameManager.backgroundSpritesArray = (Sprite[])obj;
		GameManager gameManager2 = this;
		object obj2 = array[1];
		if (!(obj2 is Material[]))
		{
			obj2 = RuntimeServices.Coerce(obj2, typeof(Material[]));
		}
		gameManager2.backgroundCloudMaterialsArray = (Material[])obj2;
		GameManager gameManager3 = this;
		object obj3 = array[2];
		if (!(obj3 is Array))
		{
			obj3 = RuntimeServices.Coerce(obj3, typeof(Array));
		}
		gameManager3.levelDescriptionsArray = (Array)obj3;
		int groundLayout = RuntimeServices.UnboxInt32(array[3]);
		object obj4 = array[4];
		if (!(obj4 is Color[]))
		{
			obj4 = RuntimeServices.Coerce(obj4, typeof(Color[]));
		}
		Color[] descriptionColors = (Color[])obj4;
		int lookIndex = default(int);
		pref_gameModeNum = 0;
		if (pref_gameModeNum == 0)
		{
			// This random draw is overwritten on the next line, so its only effect is to advance
			// UnityEngine.Random's sequence.
			lookIndex = UnityEngine.Random.Range(0, 6);
		}
		// levelnumber2 is used without a bounds check as an index into particle colours, captions,
		// caption colours, sprites and materials, and is also passed to the ground and prop
		// getters. An out-of-range value throws an IndexOutOfRangeException partway, after earlier
		// fields are already set. For example, levelnumber2 = 2 selects the third caption, sprite
		// and material.
		lookIndex = levelnumber2;
		gameplayParticleColor = particlesGameplayColors_arr[lookIndex];
		GameManager gameManager4 = this;
		object obj5 = levelDescriptionsArray[lookIndex];
		if (!(obj5 is string))
		{
			obj5 = RuntimeServices.Coerce(obj5, typeof(string));
		}
		gameManager4.nextLevelDesc = (string)obj5;
		nextLevelDescColor = descriptionColors[lookIndex];
		((SpriteRenderer)backgroundObj.GetComponent(typeof(SpriteRenderer))).sprite = backgroundSpritesArray[lookIndex];
		((Renderer)(MeshRenderer)scrollingBgObj.GetComponent(typeof(MeshRenderer))).material = backgroundCloudMaterialsArray[lookIndex];
		// From here on, the ground sprites, heights and prop swaps match the random-level method
		// exactly, with levelnumber2 in place of the random index.
		Array array3 = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetGameGroundSprites(groundLayout, lookIndex);
		SpriteRenderer spriteRenderer = (SpriteRenderer)backgroundGroundLeft.GetComponent(typeof(SpriteRenderer));
		object obj6 = array3[0];
		if (!(obj6 is Sprite))
		{
			obj6 = RuntimeServices.Coerce(obj6, typeof(Sprite));
		}
		spriteRenderer.sprite = (Sprite)obj6;
		SpriteRenderer spriteRenderer2 = (SpriteRenderer)backgroundGroundRight.GetComponent(typeof(SpriteRenderer));
		object obj7 = array3[1];
		if (!(obj7 is Sprite))
		{
			obj7 = RuntimeServices.Coerce(obj7, typeof(Sprite));
		}
		spriteRenderer2.sprite = (Sprite)obj7;
		float groundOffset = 0.25f;
		if (groundLayout == 3)
		{
			((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(0.92f + groundOffset - 0.04f);
			((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(0.92f + groundOffset - 0.04f);
			Vector3 localPosition = backgroundGroundLeft.transform.localPosition;
			localPosition.y = 0.67f + groundOffset;
			backgroundGroundLeft.transform.localPosition = localPosition;
			Vector3 localPosition2 = backgroundGroundRight.transform.localPosition;
			localPosition2.y = 0.67f + groundOffset;
			backgroundGroundRight.transform.localPosition = localPosition2;
			Vector3 localPosition3 = backgroundGroundLeft.transform.localPosition;
			localPosition3.z = -0.39f;
			backgroundGroundLeft.transform.localPosition = localPosition3;
			Vector3 localPosition4 = backgroundGroundRight.transform.localPosition;
			localPosition4.z = -0.39f;
			backgroundGroundRight.transform.localPosition = localPosition4;
		}
		if (groundLayout == 1)
		{
			Vector3 localPosition5 = backgroundGroundLeft.transform.localPosition;
			localPosition5.y = 0.805f + groundOffset;
			backgroundGroundLeft.transform.localPosition = localPosition5;
			Vector3 localPosition6 = backgroundGroundRight.transform.localPosition;
			localPosition6.y = 0.805f + groundOffset;
			backgroundGroundRight.transform.localPosition = localPosition6;
			((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(1.055f + groundOffset - 0.04f);
			((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(1.055f + groundOffset - 0.04f);
			Vector3 localPosition7 = backgroundGroundLeft.transform.localPosition;
			localPosition7.z = -0.39f;
			backgroundGroundLeft.transform.localPosition = localPosition7;
			Vector3 localPosition8 = backgroundGroundRight.transform.localPosition;
			localPosition8.z = -0.39f;
			backgroundGroundRight.transform.localPosition = localPosition8;
		}
		if (groundLayout == 2)
		{
			((TransitionManager)backgroundGroundLeft.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(1.41f + groundOffset - 0.04f);
			((TransitionManager)backgroundGroundRight.GetComponent(typeof(TransitionManager))).RedeclareStickyShakePosY(1.41f + groundOffset - 0.04f);
			Vector3 localPosition9 = backgroundGroundLeft.transform.localPosition;
			localPosition9.y = 1.16f + groundOffset;
			backgroundGroundLeft.transform.localPosition = localPosition9;
			Vector3 localPosition10 = backgroundGroundRight.transform.localPosition;
			localPosition10.y = 1.16f + groundOffset;
			backgroundGroundRight.transform.localPosition = localPosition10;
			Vector3 localPosition11 = backgroundGroundLeft.transform.localPosition;
			localPosition11.z = 0.88f;
			backgroundGroundLeft.transform.localPosition = localPosition11;
			Vector3 localPosition12 = backgroundGroundRight.transform.localPosition;
			localPosition12.z = 0.88f;
			backgroundGroundRight.transform.localPosition = localPosition12;
		}
		if (groundLayout == 3)
		{
			GameObject gameObject = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetGameLaterns(lookIndex);
			currLaterns = GameObject.FindGameObjectsWithTag("latern");
			int num28 = 0;
			GameObject[] array4 = currLaterns;
			for (int length = array4.Length; num28 < length; num28++)
			{
				UnityEngine.Object.Instantiate(gameObject, array4[num28].transform.position, array4[num28].transform.rotation);
				UnityEngine.Object.Destroy(array4[num28]);
			}
			currBushes = GameObject.FindGameObjectsWithTag("bush");
			int num29 = 0;
			GameObject[] array5 = currBushes;
			for (int length2 = array5.Length; num29 < length2; num29++)
			{
				((SpriteRenderer)array5[num29].GetComponent(typeof(SpriteRenderer))).color = new Color(0, 0, 0, 0);
			}
		}
		if (groundLayout == 1)
		{
			currLaterns = GameObject.FindGameObjectsWithTag("latern");
			int num30 = 0;
			GameObject[] array6 = currLaterns;
			for (int length3 = array6.Length; num30 < length3; num30++)
			{
				((SpriteRenderer)array6[num30].GetComponent(typeof(SpriteRenderer))).color = new Color(0, 0, 0, 0);
			}
			GameObject gameObject2 = ((DataManager)base.gameObject.GetComponent(typeof(DataManager))).SetGameBushes(lookIndex);
			currBushes = GameObject.FindGameObjectsWithTag("bush");
			int num31 = 0;
			GameObject[] array7 = currBushes;
			for (int length4 = array7.Length; num31 < length4; num31++)
			{
				GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(gameObject2, array7[num31].transform.position, array7[num31].transform.rotation);
				UnityEngine.Object.Destroy(array7[num31]);
			}
		}
		if (groundLayout == 2)
		{
			currBushes = GameObject.FindGameObjectsWithTag("bush");
			int num32 = 0;
			GameObject[] array8 = currBushes;
			for (int length5 = array8.Length; num32 < length5; num32++)
			{
				((SpriteRenderer)array8[num32].GetComponent(typeof(SpriteRenderer))).color = new Color(0, 0, 0, 0);
			}
			currLaterns = GameObject.FindGameObjectsWithTag("latern");
			int num33 = 0;
			GameObject[] array9 = currLaterns;
			for (int length6 = array9.Length; num33 < length6; num33++)
			{
				((SpriteRenderer)array9[num33].GetComponent(typeof(SpriteRenderer))).color = new Color(0, 0, 0, 0);
			}
		}
	}
}
