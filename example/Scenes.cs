using UnityEngine;

/// <summary>
/// Registers the two scenes with the engine stand-in: 0 the menu, 1 the game.
/// </summary>
public static class Scenes
{
    /// <summary>Where the card-key server's stand-in listens; KaMi's addresses are set from it.</summary>
    public static string KaMi_Address;

    public static void Register(string data_path, string kami_address)
    {
        Application.persistentDataPath = data_path;
        Application.Quit_Asked = false;
        KaMi_Address = kami_address;
        Frame_Loop.Register_Scene(0, Menu_Scene.Build);
        Frame_Loop.Register_Scene(1, Game_Scene.Build);
    }
}
