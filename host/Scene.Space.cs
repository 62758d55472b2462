// The space scene: what its scene file would have held.
using UnityEngine;

public static partial class Scenes
{
    static void BuildSpace()
    {
        Persistent();
        MakeCamera("Main Camera", "MainCamera");
        GuiCamera();
    }
}
