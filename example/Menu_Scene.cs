using UnityEngine;
using UnityEngine.UI;

/// <summary>Scene 0, the menu.</summary>
public static class Menu_Scene
{
    public static void Build()
    {
    }
}
