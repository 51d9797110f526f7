/*
 * Drives scene 1 of the game through the Test_Kit harness to check its side panels: hints, the
 * teaching pages, settings, the story log, progress marks, camera colour and shake, sound, the
 * debug jump and two small helpers. Each test starts the scene with Test_Kit.Start(1), waits 15 s
 * of game time, then acts by clicking named objects or pressing Button references while time moves
 * on through Test_Kit.Wait or Frame_Loop. Play replays the Route table to reach later checkpoints,
 * and Jump attaches the Test component to skip to a chosen story line. Checks read live
 * components, files written through Save and the text dump from Test_Kit.Show, and each test calls
 * Test_Kit.No_Exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 22-28, 31, 32: hints, the teach panel, settings, story log, progress marks, camera, sound, debug jump, helpers.</summary>
public class Panels_Tests
{
    /// <summary>Tiles to move before each Run on the way to the crate checkpoint (0,8): (0,3), (0,4), (0,5), (0,7), (0,8).</summary>
    static readonly string[][] Route =
    {
        new string[0],
        new[] { "角落", "2-6" },
        new[] { "移动", "1-5", "查看", "2-4", "钥匙", "2-6" },
        new[] { "查看", "1-3", "我", "2-1", "移动", "2-2", "钥匙", "2-4", "锁", "2-6" },
        new string[0],
    };

    /// <summary>
    /// Replays the first runs entries of Route, each followed by Run and a 10 s wait; runs must
    /// stay at most 5, the length of Route, and Play(5) ends at the crate checkpoint.
    /// </summary>
    static void Play(int runs)
    {
        // Entries 0 and 4 of Route are empty, so those runs press Run on the board as it stands.
        for (int i = 0; i < runs; i++)
        {
            Click_All(Route[i]);
            Test_Kit.Click("Run_Btn");
            Test_Kit.Wait(10);
        }
    }

    /// <summary>
    /// Clicks each name in the given order; order matters because a tile click is followed by the
    /// slot it moves to.
    /// </summary>
    static void Click_All(params string[] names)
    {
        foreach (string name in names)
        {
            Test_Kit.Click(name);
        }
    }

    /// <summary>
    /// Fails the test, naming the button's object, when Click reports that the button could not be
    /// clicked, then gives the click 0.1 s to take effect.
    /// </summary>
    static void Press(Button button)
    {
        Assert.True(button.Click(), "inactive button " + button.gameObject.name);
        Test_Kit.Wait(0.1f);
    }

    /// <summary>The debug jump (Test) on an object of its own, as a developer would attach it.</summary>
    static Test Jump(int part, int main, int index)
    {
        // A fresh object named Test carries the component; its three fields are set straight after
        // AddComponent, and the debug jump test shows the jump taking effect only after about
        // three seconds.
        Test jump = new GameObject("Test").AddComponent<Test>();
        jump.Part = part;
        jump.Main_Or_Other = main;
        jump.index = index;
        return jump;
    }


    [Fact]
    public void Hints_Are_Free_Up_To_Five_Or_Seen_Else_Shown_With_Unlock_Or_After_Ad()
    {
        Answer answer = null;
        Remind remind = null;
        // The same scene is played twice: once unlocking with Save.Save_V, once by pressing
        // remind.Yes an extra time.
        foreach (bool unlock in new[] { true, false })
        {
            Test_Kit.Start(1);
            answer = Test_Kit.Get<Answer>("Answer");
            remind = answer.No_Panel.GetComponent<Remind>();
            Test_Kit.Wait(15);
            GameObject[] pages = Teach.Instance.teach_Objs;
            // Closing page 0 first means the answer press below has to reopen it, which shows that
            // this early hint opens with no remind panel.
            Press(pages[0].GetComponent<Teach_Panel_UI>().Close_Btn);
            Test_Kit.Wait(0.3f);
            Assert.False(pages[0].activeSelf);
            Press(answer.button);
            Assert.True(pages[0].activeSelf);
            Assert.False(remind.gameObject.activeSelf);

            Jump(2, 3, 1);
            Test_Kit.Wait(16);
            // After the jump to line (2,3,1) the hint index TiShi is 7, and from here the answer
            // button opens the remind panel instead of page 7.
            Assert.Equal(7, Game_manger.Instance.TiShi);
            Press(answer.button);
            Test_Kit.Wait(0.3f);
            Assert.True(remind.gameObject.activeInHierarchy);
            Assert.Equal(1, remind.transform.localScale.x);
            Assert.False(pages[7].activeSelf);
            if (unlock)
            {
                Save.Save_V();
            }
            else
            {
                // Without the unlock, a first Yes leaves page 7 hidden; only the second Yes below
                // opens it.
                Press(remind.Yes);
                Assert.False(pages[7].activeSelf);
            }
            Press(remind.Yes);
            Test_Kit.Wait(0.3f);
            Assert.True(pages[7].activeSelf);
            Assert.Equal(0, remind.transform.localScale.x);
            // Opening page 7 records it as seen, and the saved list holds exactly one 7 on both
            // passes.
            Assert.Equal(new List<int> { 7 }, Save.Load_See_GG());
        }
        // Once page 7 is seen, reopening it through the answer button shows the page at once and
        // leaves the remind panel at scale 0.
        Press(Teach.Instance.teach_Objs[7].GetComponent<Teach_Panel_UI>().Close_Btn);
        Test_Kit.Wait(0.3f);
        Press(answer.button);
        Test_Kit.Wait(0.3f);
        Assert.True(Teach.Instance.teach_Objs[7].activeSelf);
        Assert.Equal(0, remind.transform.localScale.x);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Teach_Panel_Answers_With_Unlock_Or_After_Ad_Turns_Pages_And_Closes()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(15);
        GameObject[] pages = Teach.Instance.teach_Objs;
        Teach_Panel_UI first = pages[0].GetComponent<Teach_Panel_UI>();
        Assert.True(pages[0].activeSelf);
        Save.Save_V();
        // With Save_V written, a single press of Answer reveals Answer_Obj.
        Press(first.Answer);
        Assert.True(first.Answer_Obj.activeSelf);
        // Deleting Node_V.dat undoes that unlock for the rest of this test, so page 2's Answer
        // below needs two presses, as remind.Yes does in the hint test.
        File.Delete(Path.Combine(Test_Kit.Data, "Node_V.dat"));
        Press(first.Close_Btn);
        Test_Kit.Wait(0.3f);
        Assert.False(pages[0].activeSelf);

        Play(2);
        Assert.True(pages[2].activeSelf);
        // The page buttons are named by parent/child path, because both previous and next carry
        // the child name Next_Btn.
        Test_Kit.Click("下一页/Next_Btn");
        Test_Kit.Wait(0.1f);
        Assert.True(pages[3].activeSelf);
        Assert.False(pages[2].activeSelf);
        Test_Kit.Click("上一页/Next_Btn");
        Assert.True(pages[2].activeSelf);
        Assert.False(pages[3].activeSelf);
        Teach_Panel_UI second = pages[2].GetComponent<Teach_Panel_UI>();
        Press(second.Answer);
        Assert.False(second.Answer_Obj.activeSelf);
        Press(second.Answer);
        Assert.True(second.Answer_Obj.activeSelf);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Settings_Panel_Sets_Sound_Quality_Saves_And_Asks_Before_The_Menu()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(15);
        UI_Manger settings = UI_Manger.Instance;
        MusicCtrl music = MusicCtrl.Instance;
        // Save_btn cannot be clicked until An_Button opens the settings panel; On_Off[0] is the
        // panel's open sprite and On_Off[1] its closed one.
        Assert.False(Commands.Click("Save_btn"));
        Test_Kit.Click("An_Button");
        Assert.Same(settings.On_Off[0], settings.Set_image.sprite);

        Test_Kit.Click("Music_Set");
        Test_Kit.Wait(0.1f);
        Music_UI sound = settings.Music_Set_UI.GetComponent<Music_UI>();
        Test_Kit.Click("Off_Btn");
        Assert.True(sound.Chose_Music_UI[1].activeSelf && !sound.Chose_Music_UI[0].activeSelf);
        Assert.False(music.bgm_audio.isPlaying);
        Test_Kit.Click("On_Btn");
        Assert.True(sound.Chose_Music_UI[0].activeSelf && !sound.Chose_Music_UI[1].activeSelf);
        Assert.True(music.bgm_audio.isPlaying);
        // Commands.Run types values into the two sliders; musci_bar sets the effects source and
        // bgm_bar the background music.
        Commands.Run("type musci_bar 0.25");
        Commands.Run("type bgm_bar 0.5");
        Assert.Equal(0.25f, music.audioSource.volume);
        Assert.Equal(0.5f, music.bgm_audio.volume);
        Press(sound.Close_Btn);
        Assert.False(sound.gameObject.activeSelf);

        // Each click of Quality flips Qua, the label and the material of every GuZhang_Texts
        // entry, so two clicks return to the first state.
        Test_Kit.Click("Quality");
        Assert.True(Game_manger.Instance.Qua);
        Assert.Contains("Qua_Text: 高质量", Test_Kit.Show());
        Assert.All(settings.GuZhang_Texts, text => Assert.Same(settings.material, text.material));
        Test_Kit.Click("Quality");
        Assert.False(Game_manger.Instance.Qua);
        Assert.Contains("Qua_Text: 低质量", Test_Kit.Show());
        Assert.All(settings.GuZhang_Texts, text => Assert.NotSame(settings.material, text.material));

        Test_Kit.Click("Save_btn");
        // The saved board lists the two tiles present at the start, in this order.
        Assert.Equal(new[] { "我", "移动" }, Save.Load_Data().list.ConvertAll(tile => tile.mess));

        Test_Kit.Click("An_Button");
        Assert.Same(settings.On_Off[1], settings.Set_image.sprite);
        // With the panel closed Main_Btn cannot be clicked; reopened, it first shows the TanChuang
        // prompt, and No shrinks it to scale 0 rather than deactivating it.
        Assert.False(Commands.Click("Main_Btn"));
        Test_Kit.Click("An_Button");
        Test_Kit.Click("Main_Btn");
        Test_Kit.Wait(0.4f);
        Assert.True(settings.TanChuang.activeSelf);
        Test_Kit.Click("No");
        Test_Kit.Wait(0.4f);
        Assert.Equal(new Vector3(0, 0, 0), settings.TanChuang.transform.localScale);
        Test_Kit.Click("Main_Btn");
        Test_Kit.Wait(0.4f);
        Assert.Equal(new Vector3(1, 1, 1), settings.TanChuang.transform.localScale);
        // Exceptions are checked before Yes, which leaves scene 1 for scene 0.
        Test_Kit.No_Exceptions();
        Test_Kit.Click("Yes");
        Test_Kit.Wait(0.1f);
        Assert.Equal(0, Frame_Loop.Scene_Index);
    }

    [Fact]
    public void Story_Log_Keeps_Typed_Sentences_Saves_Them_At_Checkpoints_And_Lists_The_Newest()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(15);
        // Placing the tile at 1-7 makes a sentence with no meaning; moving it back to 2-3 restores
        // the board that Route expects.
        Click_All("我", "1-7", "Run_Btn");
        Test_Kit.Wait(3);
        Assert.Contains("text: 这句话似乎没有任何意义", Test_Kit.Show());
        Click_All("我", "2-3");
        Play(5);
        List<string> log = StroyLine_Obj_UI.Instance.list;
        Assert.Equal(log, Save.Load_Stroy_Line());
        Assert.Contains("我向前移动着，突然发现角落里似乎有个东西", log);
        Assert.Contains("随后身后砰的一声，出现了一个大箱子", log);
        // The sentence with no meaning is shown but never enters the log, and the saved log equals
        // the live one.
        Assert.DoesNotContain("这句话似乎没有任何意义", log);
        Assert.True(log.Count <= 25);

        Click_All("An_Button", "Line_Set");
        Test_Kit.Wait(0.4f);
        GameObject panel = StroyLine_Obj_UI.Instance.gameObject;
        // The open log panel sits at y 41; closing it moves it to y -1000 and deactivates it.
        Assert.Equal(41, panel.transform.localPosition.y);
        string shown = Test_Kit.Show();
        for (int i = 0; i < log.Count; i++)
        {
            Assert.Contains("Entry" + (i + 1) + ": " + log[i] + "\n", shown);
        }
        Assert.DoesNotContain("Entry" + (log.Count + 1) + ":", shown);

        // Two more runs push the log past 25 sentences, so the panel must trim it.
        Click_All("Run_Btn");
        Test_Kit.Wait(4);
        Click_All("Run_Btn");
        Test_Kit.Wait(4);
        Assert.True(log.Count > 25);
        Test_Kit.Click("Line_Set");
        shown = Test_Kit.Show();
        // Entry1 is left out and entries 2 to 25 hold the 24 newest sentences; with 27 sentences
        // Entry2 shows log[3] and Entry25 shows log[26].
        Assert.DoesNotContain("Entry1:", shown);
        for (int i = 1; i <= 24; i++)
        {
            Assert.Contains("Entry" + (i + 1) + ": " + log[log.Count - 25 + i] + "\n", shown);
        }
        Press(StroyLine_Obj_UI.Instance.Close_Btn);
        Test_Kit.Wait(0.3f);
        Assert.Equal(-1000, panel.transform.localPosition.y);
        Assert.False(panel.activeSelf);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Progress_Marks_Show_Timeline_Stops_And_Endings_And_Light_Reached_Markers()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(15);
        Play(5);
        // Moving the tile and running at the crate checkpoint reaches a timeline stop, shown
        // through shuzu and one but with no ending text.
        Click_All("移动", "1-5", "Run_Btn");
        Test_Kit.Wait(1);
        string shown = Test_Kit.Show();
        Assert.Contains("shuzu: 1-1\n", shown);
        Assert.Contains("one: 时间线定格\n", shown);
        Assert.DoesNotContain("jieju_Text:", shown);
        Test_Kit.Wait(10);

        Jump(5, 6, 30);
        // 200 s of idling at lighthouse line (5,6,30) starts the ending chain; Next is then
        // clicked, whether or not it is active, up to 60 times until ending 2 appears.
        Test_Kit.Wait(200);
        for (int i = 0; i < 60 && !Test_Kit.Show().Contains("jieju_Text: 结局2:怪异的梦"); i++)
        {
            Take_Ctrl.Instance.Next_Btn.Click();
            Test_Kit.Wait(1);
        }
        shown = Test_Kit.Show();
        Assert.Contains("jieju_Text: 结局2:怪异的梦\n", shown);
        Assert.Contains("one: 结局达成\n", shown);
        Assert.DoesNotContain("shuzu:", shown);

        // No script opens UI_Manger.Line_Panel (the scene file's button event would): open it as that event.
        UI_Manger.Instance.Line_Panel.SetActive(true);
        Test_Kit.Wait(0.1f);
        Line_UI_Set marks = UI_Manger.Instance.Line_Panel.GetComponent<Line_UI_Set>();
        // Only the stop and the ending reached in this run are lit: Parte_Line1[0] and
        // Objs_Ends[1], while index 1 of the stops and index 0 of the endings stay off.
        Assert.True(marks.Parte_Line1[0].activeSelf);
        Assert.True(marks.Objs_Ends[1].activeSelf);
        Assert.False(marks.Parte_Line1[1].activeSelf);
        Assert.False(marks.Objs_Ends[0].activeSelf);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Camera_Flashes_On_Cue_Takes_Call_Colour_And_Shakes_On_Space()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(15);
        Camera_Ctrl colours = Camera_Ctrl.Instance;
        Transform camera = Camera.main.transform;
        Vector3 rest = camera.localPosition;
        // Space shakes the camera: after 0.2 s it is away from rest, and within a further 1.2 s it
        // is back exactly.
        Frame_Loop.Press_Key(KeyCode.Space);
        Test_Kit.Wait(0.2f);
        Assert.NotEqual(rest, camera.localPosition);
        Test_Kit.Wait(1.2f);
        Assert.Equal(rest, camera.localPosition);

        Jump(2, 3, 1);
        float brightest = 0;
        // Single frames of 1/30 s over 16 s let the loop see the brief flash, which a long Wait
        // could step over; the brightest red must reach white.r and the colour must end at
        // NorColor.
        for (int frame = 0; frame < 16 * 30; frame++)
        {
            Frame_Loop.Run_Frame(1f / 30);
            brightest = Math.Max(brightest, Camera.main.backgroundColor.r);
        }
        Assert.Equal(colours.white.r, brightest);
        Assert.Equal(colours.NorColor, Camera.main.backgroundColor);

        // This arrangement brings up a call, during which the background keeps Takeing_Color.
        Click_All("移动", "1-5", "查看", "2-4", "文件", "2-6", "Run_Btn");
        Test_Kit.Wait(18);
        Assert.True(Stroy_Line.Instance.Take_Obj.activeSelf);
        Assert.Equal(colours.Takeing_Color, Camera.main.backgroundColor);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Sound_Plays_Cues_By_Index_Stops_Them_In_Time_And_Stays_Silent_When_Muted()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(15);
        MusicCtrl music = MusicCtrl.Instance;
        Test_Kit.Click("Run_Btn");
        // Pressing Run on the opening board plays clip[1]; it is still playing at 1.9 s, and by
        // 2.1 s it has stopped and the clip is cleared.
        Test_Kit.Wait(1.9f);
        Assert.Same(music.clip[1], music.audioSource.clip);
        Assert.True(music.audioSource.isPlaying);
        Test_Kit.Wait(0.2f);
        Assert.False(music.audioSource.isPlaying);
        Assert.Null(music.audioSource.clip);
        Test_Kit.Wait(8);

        Assert.True(music.bgm_audio.isPlaying);
        Click_All("An_Button", "Music_Set");
        Test_Kit.Wait(0.1f);
        Test_Kit.Click("Off_Btn");
        Assert.False(music.bgm_audio.isPlaying);
        // A second Run with the same board repeats a line already played; with sound off no effect
        // starts and the clip stays empty.
        Test_Kit.Click("Run_Btn");
        Test_Kit.Wait(0.5f);
        Assert.Contains("text: 已经这样做", Test_Kit.Show());
        Assert.False(music.audioSource.isPlaying);
        Assert.Null(music.audioSource.clip);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Debug_Jump_Starts_Its_Line_After_Three_Seconds_Writes_A_Checkpoint_And_Lays_Out_Level_One()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(15);
        Test jump = Jump(1, 0, 2);
        // Before about three seconds the jump has not acted: Part is still 0 and the old text
        // shows.
        Test_Kit.Wait(2.9f);
        Assert.Equal(0, Stroy_Line.Instance.Part);
        Assert.Contains("text: 也许我该试着四处走走", Test_Kit.Show());
        Test_Kit.Wait(1.2f);
        Assert.Equal(1, Stroy_Line.Instance.Part);
        Assert.Contains("text: 我向前移动着，这里似乎什么都没有", Test_Kit.Show());

        // Load_DDD writes a checkpoint node with Main 5, index 1 and isShow_Guochang set.
        jump.Load_DDD();
        Save_Node node = Save.Load_Data_Node();
        Assert.True(node.Main == 5 && node.index == 1 && node.isShow_Guochang);

        jump.load = 1;
        jump.Load_This();
        Test_Kit.Wait(1);
        string shown = Test_Kit.Show();
        Assert.Contains("tile 箱 at", shown);
        Assert.Contains("tile 查看 at", shown);
        // Split returns one more piece than there are matches, so "a tile 我 at b tile 我 at c"
        // gives 3 pieces and a count of 2.
        Assert.Equal(2, shown.Split("tile 我 at").Length - 1);
        Assert.Equal(2, shown.Split("tile 移动 at").Length - 1);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Helpers_Hide_And_Show_Their_Objects()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(15);
        GameObject error = Game_manger.Instance.error_UI;
        Set_Am_False hide = error.AddComponent<Set_Am_False>();
        Take_Change_Ctrl show = Game_manger.Instance.gameObject.AddComponent<Take_Change_Ctrl>();
        show.Change_Obj = error;
        // Moving this tile onto 2-4, the slot that already holds 移动, brings up error_UI, which the
        // two helpers then hide and show again.
        Click_All("我", "2-4");
        Assert.True(error.activeSelf);
        hide.Set_false();
        Assert.False(error.activeSelf);
        show.Set_Change_Obj();
        Assert.True(error.activeSelf);
        Test_Kit.No_Exceptions();
    }
}
