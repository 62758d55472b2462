// The main-menu2 scene: what its scene file would have held.
using UnityEngine;

public static partial class Scenes
{
    static void BuildMainMenu()
    {
        Persistent();
        MakeCamera("Main Camera", "MainCamera");
        GuiCamera();
    }
}
