// The level6 scene: what its scene file would have held.
using UnityEngine;

public static partial class Scenes
{
    static void BuildLevel6()
    {
        Persistent();
        MakeCamera("Main Camera", "MainCamera");
        GuiCamera();
    }
}
