// The shop scene: what its scene file would have held.
using UnityEngine;

public static partial class Scenes
{
    static void BuildShop()
    {
        Persistent();
        MakeCamera("Main Camera", "MainCamera");
        GuiCamera();
    }
}
