using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's Instance fields are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene with example/'s code in a data folder of the test's own.</summary>
public static class Test_Kit
{
    public static string Data;

    public static void Start(int scene, string kami = "http://127.0.0.1:9/")
    {
        Data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Data);
        Game_manger.Load_Part = false;
        AnyThinkAds.Api.ATRewardedVideo.Instance.Reset_For_Test();
        TapTap.Login.TapLogin.Reset_For_Test();
        Debug.Logged.Clear();
        Scenes.Register(Data, kami);
        Frame_Loop.Load_Scene(scene);
    }

    public static void Wait(float seconds)
    {
        Frame_Loop.Run(seconds);
    }

    public static void Click(string name)
    {
        Assert.True(Commands.Click(name), "no active button " + name);
    }

    public static string Show()
    {
        return Commands.Show();
    }

    /// <summary>No exception was logged, but for the one named as allowed.</summary>
    public static void No_Exceptions(string allowed = null)
    {
        Assert.DoesNotContain(Debug.Logged, line => line.Contains("Exception") && (allowed == null || !line.Contains(allowed)));
    }

    public static T Get<T>(string name) where T : Component
    {
        return Commands.Find(name).GetComponent<T>();
    }
}
