using UnityEngine;
using UnityEngine.UI;

/// <summary>Scene 1, the game.</summary>
public static class Game_Scene
{
    public static void Build()
    {
    }
}
