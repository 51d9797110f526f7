/*
 * Runs scene 0, the menu, through Test_Kit: it lets simulated time pass, presses named buttons,
 * and reads back texts, colours, material values and the active scene index. The tests that need
 * saved progress first start scene 1, write the saves with the game's own methods (Add_Part_Line,
 * Save_Data_Node, Save_V), then load scene 0 on the same data folder. The timeline and
 * story-review checks are then compared against the marks that were written, as (Part, index, end)
 * triples. The card-key test also runs a local KaMi_Server, and the ad tests reset or inspect
 * ATRewardedVideo. Every test ends with Test_Kit.No_Exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using AnyThinkAds.Api;
using Plugins.AntiAddictionUIKit;
using TapTap.Login;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene 0, the menu: logo, start, timeline, chapter load, card key, story review, ads, sign-in, decorations (jobs 1-9), and the timeline's counts.</summary>
public class Menu_Tests
{
    /// <summary>
    /// The placement passed to ATRewardedVideo.hasAdReady when checking whether an ad is ready.
    /// </summary>
    const string Ad = "YOUR_PLACEMENT_ID";

    /// <summary>
    /// Three seconds past start, the menu labels can be read, as the start-label test does right
    /// after.
    /// </summary>
    static void Menu()
    {
        Test_Kit.Start(0);
        Test_Kit.Wait(3);
    }

    /// <summary>Scene 1 writes the saves with the game's own methods, then the menu opens on the same data folder.</summary>
    static void Menu_With(Action save)
    {
        // A fixed 3.1 s wait follows the scene load, after which the menu tests begin.
        Test_Kit.Start(1);
        Test_Kit.Wait(0.1f);
        save();
        SceneManager.LoadScene(0);
        Test_Kit.Wait(3.1f);
    }

    /// <summary>Progress marks (Part, index, end) recorded as the story records them, into Line.dat.</summary>
    static Action Marks(params (int part, int index, int end)[] marks)
    {
        // Deferred, so that the marks are written only once scene 1 is running, in the order
        // given, repeats included.
        return () =>
        {
            foreach ((int part, int index, int end) in marks)
            {
                Stroy_Line.Instance.Add_Part_Line(part, index, end);
            }
        };
    }

    static void Checkpoint()
    {
        // A checkpoint is enough to turn the start label into 继续 游戏 and to give a random glitch
        // look.
        Save.Save_Data_Node(new Save_Node { Main = 0, index = 8, Special = true, Special_index = 1, isShow_Guochang = true });
    }

    /// <summary>Locked markers are grey (r 0.3), unlocked ones white.</summary>
    static bool Lit(GameObject marker)
    {
        // Only the red channel is compared, and it must be exactly 1.
        return marker.GetComponent<Image>().color.r == 1f;
    }

    static void Open_Timeline()
    {
        Test_Kit.Click("Time_Line_Btn");
        Test_Kit.Wait(1.5f);
    }


    // ---------- jobs ----------

    [Fact]
    public void Logo_Types_The_Title_Then_Fades_Out_Into_The_Menu()
    {
        // At 0.5 s the title is a strict prefix of SolbeRio and the start button does not exist
        // yet. At 2.3 s the title is complete and fading. By 4.3 s the Logo object is gone and the
        // menu is fully opaque.
        Test_Kit.Start(0);
        Test_Kit.Wait(0.5f);
        Text title = Test_Kit.Get<Text>("SolbeRio");
        Assert.True(title.text.Length > 0 && title.text.Length < 8 && "SolbeRio".StartsWith(title.text), title.text);
        Assert.Null(Commands.Find("Start_Game"));
        Test_Kit.Wait(1.8f);
        Assert.Equal("SolbeRio", title.text);
        Assert.True(title.color.a > 0 && title.color.a < 1, "fading " + title.color.a);
        Test_Kit.Wait(2f);
        Assert.Null(Commands.Find("Logo"));
        Assert.Equal(1f, Menu_Manager.Instance.Start_Game_Obj.GetComponent<Image>().color.a);
        Assert.All(Menu_Manager.Instance.texts, label => Assert.Equal(1f, label.color.a));
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Start_Label_Follows_The_Checkpoint_And_The_Button_Fades_Into_Scene_1()
    {
        Menu();
        Assert.Contains("Start_Game: 开始 游戏", Test_Kit.Show());
        // Without saves the label reads 开始 游戏. A checkpoint in Node.dat turns it into 继续 游戏.
        Menu_With(Checkpoint);
        Assert.Contains("Start_Game: 继续 游戏", Test_Kit.Show());
        Test_Kit.Click("Start_Game");
        Test_Kit.Wait(0.2f);
        // At 0.2 s after the press, the GuoDu cover is partly opaque and the scene index is still
        // 0. By 0.4 s, scene 1 is active.
        float cover = Menu_Manager.Instance.GuoDu.GetComponent<Image>().color.a;
        Assert.True(Frame_Loop.Scene_Index == 0 && cover > 0 && cover < 1, "cover " + cover);
        Test_Kit.Wait(0.2f);
        Assert.Equal(1, Frame_Loop.Scene_Index);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Timeline_Colours_And_Counts_The_Saved_Marks_And_Close_Returns()
    {
        // Lit markers: Part0[0] from (0,1,0), Part1[0] and [1] from (1,1,0) and (1,2,0), and
        // Jiejus[4] from ending 5 (end - 1). The scene count of 4 is those three marks plus ending
        // 5, and the ending count is 1.
        Menu_With(Marks((0, 1, 0), (1, 1, 0), (1, 2, 0), (0, 0, 5)));
        Open_Timeline();
        Time_UI_Set screen = Test_Kit.Get<Time_UI_Set>("Time_UI_Set");
        Assert.False(Menu_Manager.Instance.Start_Game_Obj.activeSelf);
        Assert.All(new[] { screen.Part0[0], screen.Part1[0], screen.Part1[1], screen.Jiejus[4], screen.JieJu_Obj_L[0], screen.BiaoHaos[1] },
            marker => Assert.True(Lit(marker), marker.name));
        Assert.All(new[] { screen.Part2[0], screen.Jiejus[0], screen.JieJu_Obj_L[1], screen.BiaoHaos[2] },
            marker => Assert.False(Lit(marker), marker.name));
        string shown = Test_Kit.Show();
        Assert.Contains("ShiJian_num_Text: 4", shown);
        Assert.Contains("Jieju_Num_Text: 1", shown);
        Test_Kit.Click("Close_Btn");
        Test_Kit.Wait(0.5f);
        Assert.False(screen.gameObject.activeSelf);
        Assert.True(Menu_Manager.Instance.Start_Game_Obj.activeSelf);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Chapter_Yes_Loads_It_After_An_Ad_Or_At_Once_With_The_Unlock_And_No_Clears()
    {
        Menu_With(Marks((1, 1, 0), (2, 1, 0)));
        Open_Timeline();
        // Chapter 3 has no mark, so its button opens no panel.
        Test_Kit.Click("ThreeBtn");
        Test_Kit.Wait(0.3f);
        Assert.Null(Commands.Find("Load_Panel"));
        Test_Kit.Click("TwoBtn");
        Test_Kit.Wait(0.3f);
        Assert.Equal("是否载入第 2 章", Test_Kit.Get<Load_Panel>("Load_Panel").text.text);
        Test_Kit.Click("No");
        Test_Kit.Wait(0.3f);
        Assert.Null(Commands.Find("Load_Panel"));
        // No closes the panel without setting any of Game_manger's chapter-load statics.
        Assert.Equal((false, 0, 0, 0), (Game_manger.Load_Part, Game_manger.Load_Part_Part, Game_manger.Load_Part_Main, Game_manger.Load_Part_Index));

        // Without the unlock: no ad ready, so Yes only asks for one; the next Yes plays it and loads.
        Test_Kit.Click("TwoBtn");
        Test_Kit.Wait(0.3f);
        ATRewardedVideo.Instance.Reset_For_Test();
        Test_Kit.Click("Yes");
        Test_Kit.Wait(0.1f);
        Assert.Equal(0, Frame_Loop.Scene_Index);
        Test_Kit.Click("Yes");
        Test_Kit.Wait(3f);
        Assert.Equal(1, Frame_Loop.Scene_Index);
        Assert.Equal(1, Stroy_Line.Instance.Part);
        // Chapter 2 loads as Part 1. Only the first three characters of line (2,1) are checked,
        // because the typewriter may not have shown more yet.
        Assert.StartsWith(Stroy_Line.Instance.Get_Line_Take(new Line(2, 1))[0].Substring(0, 3), Stroy_Line.Instance.text.text);

        // With the unlock, written by the test itself: at once, with no ad.
        SceneManager.LoadScene(0);
        Test_Kit.Wait(3.1f);
        // Writes Node_V.dat, the unlock. Yes then loads at once, even though Reset_For_Test has
        // left no ad ready.
        Save.Save_V();
        ATRewardedVideo.Instance.Reset_For_Test();
        Open_Timeline();
        Test_Kit.Click("TwoBtn");
        Test_Kit.Wait(0.3f);
        Test_Kit.Click("Yes");
        Test_Kit.Wait(0.1f);
        Assert.Equal(1, Frame_Loop.Scene_Index);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Card_Key_Opens_On_Five_Taps_And_The_Refusing_Server_Unlocks_Nothing()
    {
        // Binding port 0 makes the system pick a free port. It is released at once and reused for
        // the key server.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        HttpListener server = KaMi_Server.Start(port);
        try
        {
            // The third argument points the card-key request at the local server.
            Test_Kit.Start(0, "http://127.0.0.1:" + port + "/");
            Test_Kit.Wait(3);
            Open_Timeline();
            // Four taps are not enough to open the card-key panel; the fifth opens it.
            for (int i = 0; i < 4; i++)
            {
                Test_Kit.Click("Km_Btn");
            }
            Test_Kit.Wait(0.1f);
            Assert.Null(Commands.Find("KaMi"));
            Test_Kit.Click("Km_Btn");
            Test_Kit.Wait(0.1f);
            foreach (string key in new[] { "AB12-CD34", "" })
            {
                Test_Kit.Get<InputField>("inputField").text = key;
                Test_Kit.Click("Yes");
                Test_Kit.Wait(0.6f);
                // The server's own refusal is shown after the error: the key reached it.
                Assert.Equal("卡密错误refused", Test_Kit.Get<Text>("tipText").text);
            }
            // Both submissions, one with a key and one empty, reach the server and are logged. No
            // unlock file is written.
            Assert.Equal(2, Debug.Logged.Count(line => line == "返回值：refused"));
            Assert.False(File.Exists(Path.Combine(Test_Kit.Data, "Node_V.dat")));
            Test_Kit.Click("No");
            Test_Kit.Wait(0.1f);
            Assert.Null(Commands.Find("KaMi"));
            Test_Kit.No_Exceptions();
        }
        finally
        {
            // Runs even when an assert fails, so the listener does not stay bound to the port.
            server.Stop();
        }
    }

    [Fact]
    public void Story_Review_Pages_Lines_Up_To_The_Progress_And_Locks_The_Rest()
    {
        // Marks reach chapters 1 and 2 and ending 5. Nums[2] is lit and Nums[3] is not, ending 5's
        // image is unlocked and ending 2's is locked.
        Menu_With(Marks((1, 1, 0), (2, 1, 0), (0, 0, 5)));
        Test_Kit.Click("Stroy_Line_Btn");
        Test_Kit.Wait(1);
        Gushi_UI story = Test_Kit.Get<Gushi_UI>("Gushi_UI");
        Assert.False(Menu_Manager.Instance.Start_Game_Obj.activeSelf);
        Assert.StartsWith("当我醒来时", story.Take_UI.text);
        Assert.True(Lit(story.Nums[2]) && !Lit(story.Nums[3]));
        Assert.Same(story.unlock_Img, story.jieju_Img[4].sprite);
        Assert.Same(story.lock_Img, story.jieju_Img[1].sprite);

        // The empty third page lies past the reached progress, so it shows no text and the lock
        // appears.
        string[] pages = { "我试图让自己保持清醒", "我出现在自己家中", "" };
        foreach (string page in pages)
        {
            Test_Kit.Click("Next_btn");
            Test_Kit.Wait(0.3f);
            Assert.StartsWith(page, story.Take_UI.text);
            Assert.Equal(page == "", story.Lock_This.activeSelf);
        }
        Assert.True(story.Back_Btn.gameObject.activeInHierarchy);
        Test_Kit.Click("Back_Btn");
        Test_Kit.Wait(0.3f);
        Assert.StartsWith("我出现在自己家中", story.Take_UI.text);
        Assert.False(story.Lock_This.activeSelf);

        // Ending 2 not reached: locked; ending 5 reached: its line opens.
        Test_Kit.Click("B2");
        Test_Kit.Wait(0.3f);
        Assert.Equal(("主线 2", "", true), (story.Change_Text.text, story.Take_UI.text, story.Lock_This.activeSelf));
        Test_Kit.Click("B1");
        Test_Kit.Wait(0.3f);
        Assert.Equal(("主线 1", false), (story.Change_Text.text, story.Lock_This.activeSelf));
        Assert.StartsWith("当我醒来时", story.Take_UI.text);
        Test_Kit.Click("B2");
        Test_Kit.Click("B5");
        Test_Kit.Wait(0.3f);
        Assert.StartsWith("当我醒来时", story.Take_UI.text);
        Assert.Equal(("主线 5", false), (story.Change_Text.text, story.Lock_This.activeSelf));
        Assert.False(story.Back_Btn.gameObject.activeInHierarchy);
        Test_Kit.Click("Next_btn");
        Test_Kit.Wait(0.3f);
        Assert.StartsWith("我试图让自己保持清醒", story.Take_UI.text);
        Assert.False(story.Lock_This.activeSelf);

        Test_Kit.Click("Close_Btn");
        Test_Kit.Wait(0.5f);
        Assert.False(story.gameObject.activeSelf);
        Assert.True(Menu_Manager.Instance.Start_Game_Obj.activeSelf);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Menu_Asks_For_An_Ad_At_Once_And_ZhiChi_Plays_It()
    {
        // The ad stand-in plays a shown ad to the listener it keeps: the menu's, when ZhiChi played one.
        FieldInfo listener = typeof(ATRewardedVideo).GetField("listener", BindingFlags.Instance | BindingFlags.NonPublic);
        Test_Kit.Start(0);
        Assert.True(ATRewardedVideo.Instance.hasAdReady(Ad));
        Test_Kit.Wait(3);
        Test_Kit.Click("ZhiChi_Btn");
        // With an ad ready, ZhiChi shows it to the menu, and an ad is ready again afterwards.
        Assert.Same(Menu_Manager.Instance, listener.GetValue(ATRewardedVideo.Instance));
        Assert.True(ATRewardedVideo.Instance.hasAdReady(Ad));
        // None ready: the button only asks for one.
        ATRewardedVideo.Instance.Reset_For_Test();
        Test_Kit.Click("ZhiChi_Btn");
        // With no ad ready, the press sets no listener and only loads a new ad.
        Assert.Null(listener.GetValue(ATRewardedVideo.Instance));
        Assert.True(ATRewardedVideo.Instance.hasAdReady(Ad));
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Sign_In_Logs_The_Player_In_And_Login_Success_Enters_The_Game()
    {
        Test_Kit.Start(0);
        // The status is still empty at 0.9 s and reads 初始化成功 by 1.1 s, when the access-token task
        // has already completed.
        Test_Kit.Wait(0.9f);
        Text status = TapTap_Start.Instance.text;
        Assert.Equal("", status.text);
        Test_Kit.Wait(0.2f);
        Assert.Equal("初始化成功", status.text);
        Assert.True(TapLogin.GetAccessToken().IsCompletedSuccessfully);

        // FangchenMi asks the kit for the identity login.
        Assert.True(AntiAddictionUIKit.Use_Tap_Login);

        // TapTap_S starts the kit 3 s after its Start and enters the game on LOGIN_SUCCESS.
        Commands.Find("Canvas").AddComponent<TapTap_S>();
        Test_Kit.Wait(3.1f);
        // The 3.1 s wait gives TapTap_S time to start the kit. The direct Startup call is then
        // expected to produce the login-success log line.
        AntiAddictionUIKit.Startup(false, "", "");
        Assert.Contains("玩家登录后判断当前玩家可以进行游戏", Debug.Logged);
        Test_Kit.No_Exceptions();
    }

    static int Look()
    {
        // Matches four shader values exactly against the five looks and returns the index of the
        // match, or -1 when none matches.
        Material material = Test_Kit.Get<Image>("Can_Go_This").material;
        float[] values = { material.GetFloat("_GlitchAmount"), material.GetFloat("_Glow"), material.GetFloat("_NegativeAmount"), material.GetFloat("_RoundWaveStrength") };
        float[][] looks = { new[] { 0.7f, 0, 0, 0 }, new[] { 0.7f, 10, 0, 0 }, new[] { 0.7f, 0, 1, 0 }, new[] { 4f, 0, 0, 0 }, new[] { 0.7f, 0, 0, 0.148f } };
        return Array.FindIndex(looks, look => look.SequenceEqual(values));
    }

    [Fact]
    public void Decorations_Fade_QQ_Pick_The_Glitch_Look_And_Colour_The_Chosen_Line()
    {
        Test_Kit.Start(0);
        // At 2.9 s the QQ label is opaque and, without a checkpoint, the look is always the first
        // one. By 5.1 s the label has faded out.
        Test_Kit.Wait(2.9f);
        Text qq = Test_Kit.Get<Text>("Join_QQ");
        Assert.Equal(1f, qq.color.a);
        Assert.Equal(0, Look());
        Test_Kit.Wait(2.2f);
        Assert.Equal(0f, qq.color.a);

        // Opening the review grows the lines and draws the line buttons; B3 colours its own; closing fades them.
        Test_Kit.Click("Stroy_Line_Btn");
        GushiXian lines = Test_Kit.Get<GushiXian>("GushiXian");
        // Opening the review starts the line scale and the image alpha at 0. After 0.6 s they
        // reach 1, 3.3 and 1.
        Assert.Equal((0f, 0f, 0f), (lines.Line1s[0].transform.localScale.x, lines.Line2s.transform.localScale.y, lines.images[0].color.a));
        Test_Kit.Wait(0.6f);
        Assert.Equal((1f, 3.3f, 1f), (lines.Line1s[0].transform.localScale.x, lines.Line2s.transform.localScale.y, lines.images[0].color.a));
        Test_Kit.Click("B3");
        Test_Kit.Wait(0.5f);
        Assert.Equal((Color.white, Color.white), (lines.texts[2].color, lines.images[2].color));
        Assert.All(lines.texts.Where((text, i) => i != 2), text => Assert.Equal(lines.No_Color, text.color));
        Test_Kit.Click("Close_Btn");
        Test_Kit.Wait(0.7f);
        Assert.False(lines.gameObject.activeSelf);
        Assert.Equal(0f, lines.images[2].color.a);

        // With a checkpoint the look is random among the five.
        Menu_With(Checkpoint);
        HashSet<int> seen = new HashSet<int>();
        // Twelve reloads must show more than one look, and a -1 would mean a material value
        // outside the five looks.
        for (int i = 0; i < 12; i++)
        {
            SceneManager.LoadScene(0);
            Test_Kit.Wait(1.2f);
            seen.Add(Look());
        }
        Assert.True(seen.Count > 1 && seen.All(look => look >= 0 && look <= 4), string.Join(",", seen));
        Test_Kit.No_Exceptions();
    }

    // ---------- rules ----------

    [Fact]
    public void Timeline_Counts_Repeated_Marks_Once_Also_On_Reopening()
    {
        // Scene 1-1 three times, 1-2 once, ending 5 (counted among scenes) and ending 7 (not) twice each, interleaved.
        Menu_With(Marks((1, 1, 0), (0, 0, 5), (1, 1, 0), (0, 0, 7), (1, 2, 0), (0, 0, 5), (1, 1, 0), (0, 0, 7)));
        // Each pass expects 3 scenes (1-1, 1-2 and ending 5) and 2 endings (5 and 7). Repeats
        // count once, and reopening the timeline does not add them again.
        for (int open = 0; open < 2; open++)
        {
            Open_Timeline();
            string shown = Test_Kit.Show();
            Assert.Contains("ShiJian_num_Text: 3", shown);
            Assert.Contains("Jieju_Num_Text: 2", shown);
            Test_Kit.Click("Close_Btn");
            Test_Kit.Wait(0.5f);
        }
        Test_Kit.No_Exceptions();
    }
}
