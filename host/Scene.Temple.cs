// The temple scene: what its scene file would have held.
using UnityEngine;

public static partial class Scenes
{
    static void BuildTemple()
    {
        Persistent();
        MakeCamera("Main Camera", "MainCamera");
        GuiCamera();
    }
}
