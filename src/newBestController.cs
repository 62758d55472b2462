/*
 * Sets a new-best banner's text in the current language. Start sends CallForLanguageVersion to the
 * main camera, passing this object. The reply reaches LanguageGridReceived as an array holding the
 * language index, the string grid and a font. The banner text is column 138 of that language's
 * row, upper-cased and ending in an exclamation mark.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class newBestController : MonoBehaviour
{
    public GameObject txt1_go;

    private string[,] csvGrid;

    private int languageNumber;

    public virtual void Start()
    {
        Camera.main.SendMessage("CallForLanguageVersion", (object)gameObject);
    }

    public virtual void Update()
    {
    }

    public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
    {
        csvGrid = (string[,])Boo.Lang.Runtime.RuntimeServices.Coerce(arr[1], typeof(string[,]));
        languageNumber = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(arr[0]);
        ((TextMesh)txt1_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 138].ToUpper() + "!";
        Font font = (Font)Boo.Lang.Runtime.RuntimeServices.Coerce(arr[2], typeof(Font));
        // The font is swapped only for language 0. It is applied to every TextMesh here and in the
        // children, and each style is reset to Normal.
        if (languageNumber == 0)
        {
            // GetComponentsInChildren includes this object's own Transform and skips inactive
            // children.
            Component[] children = gameObject.GetComponentsInChildren(typeof(Transform));
            GameObject sibling;
            Renderer rend;
            for (int i = 0; i < children.Length; ++i)
            {
                Transform child = (Transform)children[i];
                sibling = child.gameObject;
                if (sibling.GetComponent(typeof(TextMesh)))
                {
                    ((TextMesh)sibling.GetComponent(typeof(TextMesh))).font = font;
                    rend = (Renderer)sibling.GetComponent(typeof(Renderer));
                    // TextMesh draws glyphs with its renderer's material, so the renderer is
                    // switched to the font's material to match the new font.
                    rend.sharedMaterial = font.material;
                    ((TextMesh)sibling.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
