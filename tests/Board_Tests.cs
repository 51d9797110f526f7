/*
 * Runs scene 1 through Test_Kit. Each test starts the scene, lets simulated time pass with Wait,
 * presses named objects with Click, and reads the screen back from Show as lines such as "tile 我
 * at 2-3" and "text: ...". The assertions also check the singletons that hold the board and the
 * story (Game_manger, Stroy_Line, Set_Bottom, Run_This, Ctrl_This_Text) and the encrypted files
 * under Test_Kit.Data. Tile and Slot find a tile by its text and turn its position into the same
 * row-column label that Show prints, so most checks compare against that label. Every test ends
 * with Test_Kit.No_Exceptions as its last check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene 1's board: new game, continue, tiles, caption, Run, saves and pools (jobs 10-14, 29, 30), and the rules under them.</summary>
public class Board_Tests
{
    /// <summary>
    /// Passed to Save.RijndaelDecrypt so the tests can read the files that Save wrote and check
    /// that they parse as JSON.
    /// </summary>
    const string Key = "PLACEHOLDER_SAVE_KEY_32_BYTES___";

    /// <summary>
    /// List.Find returns the first tile whose mess matches, or null when none does, so Slot on a
    /// missing tile throws.
    /// </summary>
    static Text_Obj Tile(string mess)
    {
        return Game_manger.Instance.Text_List.Find(tile => tile.mess == mess);
    }

    /// <summary>
    /// Gives the one-based row-column label. In the save test, 我 is stored at y 1, x 2, and Show
    /// reports it at 2-3.
    /// </summary>
    static string Slot(string mess)
    {
        return Commands.Slot_Of(Tile(mess).Obj.transform.position);
    }

    /// <summary>
    /// Fifteen seconds lets the intro finish typing and lay its tiles: 我 at 2-3 and 移动 at 2-4.
    /// </summary>
    static void Play_Intro()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(15);
    }

    /// <summary>A fresh scene 1 with tiles laid as the story lays them (Add_Text_Pos), long before the intro gives its own.</summary>
    static void Board(params (Text_Type type, string mess, int y, int x)[] tiles)
    {
        // The 0.1 s wait gets the scene running first. The 0.5 s wait after the loop gives the
        // placed tiles time to settle before any slot is read.
        Test_Kit.Start(1);
        Test_Kit.Wait(0.1f);
        foreach ((Text_Type type, string mess, int y, int x) in tiles)
        {
            Game_manger.Instance.Add_Text_Pos(type, mess, y, x);
        }
        Test_Kit.Wait(0.5f);
    }


    // ---------- jobs ----------

    [Fact]
    public void New_Game_Types_The_Intro_Then_Gives_Tiles_Hint_And_Progress()
    {
        // At 0.4 s the first line is only partly typed, so the check is that the text is a
        // non-empty prefix of the first line, and no tile exists yet.
        Test_Kit.Start(1);
        Test_Kit.Wait(0.4f);
        string typing = Stroy_Line.Instance.text.text;
        Assert.True(typing.Length > 0 && typing.Length < 15 && "我的脑子有些昏沉，似乎睡了很久".StartsWith(typing), typing);
        Assert.DoesNotContain("tile ", Test_Kit.Show());
        Test_Kit.Wait(15);
        string shown = Test_Kit.Show();
        Assert.Contains("text: 也许我该试着四处走走", shown);
        Assert.Contains("tile 我 at 2-3", shown);
        Assert.Contains("tile 移动 at 2-4", shown);
        Assert.True(Teach.Instance.teach_Objs[0].activeSelf);
        // A new game records exactly one progress mark, (0, 1, 0), and writes no checkpoint file,
        // Node.dat.
        Part_Line progress = Assert.Single(Save.Load_Data_PartLine());
        Assert.Equal((0, 1, 0), (progress.Parte, progress.index, progress.end));
        Assert.False(File.Exists(Path.Combine(Test_Kit.Data, "Node.dat")));
        Test_Kit.No_Exceptions();
    }

    [Theory]
    [InlineData(0, 8, 0, "随后身后砰的一声，出现了一个大箱子", "我 查看 箱 移动")]
    [InlineData(2, 2, 1, "我走向卧室", "客 移动 我 查 柜 床")]
    public void Continue_Resumes_At_The_Checkpoint_With_Its_Flags_And_Tiles(int main, int index, int part, string line, string tiles)
    {
        // Both theory rows write a checkpoint by finishing a story line, then reload scene 1 so
        // that it resumes from that save. Part is 0 for line (0,8) and 1 for line (2,2).
        Test_Kit.Start(1);
        Test_Kit.Wait(0.5f);
        // Set before the checkpoint is written, so the final assert shows that the flag goes
        // through the save and into the reloaded scene.
        Stroy_Line.Instance.No_Damage_Shebei = true;
        // The end of line (0,8) writes the crate's replay checkpoint, the end of (2,2) the bedroom's line checkpoint.
        Stroy_Line.Instance.Get_Line_Next(new Line(main, index));
        SceneManager.LoadScene(1);
        Test_Kit.Wait(12);
        string shown = Test_Kit.Show();
        Assert.Contains("text: " + line, shown);
        Assert.DoesNotContain("也许我该试着四处走走", shown);
        // Tiles are compared in Text_List order, so the restored board must also keep the order
        // that was saved.
        Assert.Equal(tiles.Split(' '), Game_manger.Instance.Text_List.Select(tile => tile.mess));
        Assert.Equal(part, Stroy_Line.Instance.Part);
        Assert.True(Stroy_Line.Instance.No_Damage_Shebei);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Tiles_Select_Move_Refuse_Turn_Swap_And_Close()
    {
        // The panel sits at y 46 while a tile is selected and at -200 when it is closed. The
        // asserts below use these two values to tell open from closed.
        Play_Intro();
        Transform panel = Ctrl_This_Text.Instance.transform;
        Test_Kit.Click("我");
        Test_Kit.Wait(0.5f);
        Assert.Equal(46f, panel.localPosition.y);
        Test_Kit.Click("1-1");
        Test_Kit.Wait(0.5f);
        Assert.Contains("tile 我 at 1-1", Test_Kit.Show());
        Assert.Equal(-200f, panel.localPosition.y);
        Assert.False(Game_manger.Instance.error_UI.activeSelf);
        // 我 now occupies 1-1, so moving 移动 there is refused and error_UI is shown.
        Test_Kit.Click("移动");
        Test_Kit.Click("1-1");
        Assert.True(Game_manger.Instance.error_UI.activeSelf);
        Test_Kit.Click("移动");
        // While 移动 lies horizontal, the turn button is labelled 竖; after the turn it reads 横.
        Assert.Equal("竖", Ctrl_This_Text.Instance.H_V_Text.text);
        Test_Kit.Click("V_or_H_Button");
        Test_Kit.Wait(0.5f);
        Assert.Contains("tile 移动 at 2-4", Test_Kit.Show());
        Assert.Equal(Text_Type.Double_vertical, Tile("移动").Type);
        Test_Kit.Click("移动");
        Test_Kit.Wait(0.5f);
        Assert.Equal("横", Ctrl_This_Text.Instance.H_V_Text.text);
        // Fan_button reverses the tile's characters in place: 移动 becomes 动移 and stays at 2-4.
        Test_Kit.Click("Fan_button");
        Assert.Contains("tile 动移 at 2-4", Test_Kit.Show());
        Assert.Equal(46f, panel.localPosition.y);
        Test_Kit.Click("Ctrl_This_Text/Close_Btn");
        Test_Kit.Wait(0.5f);
        Assert.Equal(-200f, panel.localPosition.y);
        // The caption that the panel hid comes back: the lower character of the upright 动移.
        Assert.Contains("text: 移\n", Test_Kit.Show());
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Caption_Shows_The_Lower_Row_Phrase_Under_The_Board()
    {
        // The caption hides while a tile is selected and returns once the tile has been placed.
        Play_Intro();
        Text caption = Set_Bottom.Instance.text;
        Test_Kit.Click("我");
        Assert.False(caption.gameObject.activeSelf);
        Test_Kit.Click("2-6");
        Test_Kit.Wait(0.5f);
        Assert.True(caption.gameObject.activeSelf);
        // 我 dropped on 2-6 lands right after 移动 on 2-4 and 2-5, so the lower row reads 移动我. After
        // 移动 moves up to row 1, only 我 is left.
        Assert.Equal("移动我", caption.text);
        Test_Kit.Click("移动");
        Test_Kit.Click("1-1");
        Test_Kit.Wait(0.5f);
        Assert.Equal("我", caption.text);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Run_Waits_For_Typing_Plays_A_Known_Phrase_And_Answers_An_Unknown_One()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(3);
        // The press comes at 3 s, while the intro is still typing, and it has no visible effect:
        // the hint appears on the usual schedule and no story line is played.
        Test_Kit.Click("Run_Btn");
        Test_Kit.Wait(12);
        Assert.Contains("text: 也许我该试着四处走走", Test_Kit.Show());
        // The second press reads the intro's row, 我 then 移动, as a known phrase, plays its line,
        // and lays new tiles.
        Test_Kit.Click("Run_Btn");
        Test_Kit.Wait(8);
        string shown = Test_Kit.Show();
        Assert.Contains("text: 我向前移动着，突然发现角落里似乎有个东西", shown);
        Assert.Contains("tile 角落 at 1-1", shown);
        Assert.Contains("tile 查看 at 1-3", shown);
        Test_Kit.Click("移动");
        // Moving 移动 to 1-5 leaves a row that matches no phrase, so Run answers with the fallback
        // line.
        Test_Kit.Click("1-5");
        Test_Kit.Wait(0.5f);
        Test_Kit.Click("Run_Btn");
        Test_Kit.Wait(2);
        Assert.Contains("text: 这句话似乎没有任何意义", Test_Kit.Show());
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Save_Writes_Encrypted_Json_That_Reads_Back_The_Board()
    {
        Play_Intro();
        Save.Save_Data();
        string raw = File.ReadAllText(Path.Combine(Test_Kit.Data, "SaveData.dat"));
        // The field name mess does not appear in the raw file, so the board is not stored as plain
        // JSON. ToObject throws if the decrypted text is not valid JSON.
        Assert.DoesNotContain("mess", raw);
        LitJson.JsonMapper.ToObject(Save.RijndaelDecrypt(raw, Key));
        Save_Data data = Save.Load_Data();
        // The stored coordinates are zero-based: 我 at y 1, x 2 is the tile that Show reports at
        // 2-3. 移动 at 1-3 covers 2-4 and 2-5.
        Assert.Equal(new[] { "Single 我 1-2", "Double_horizontal 移动 1-3" }, data.list.Select(tile => tile.Type + " " + tile.mess + " " + tile.y + "-" + tile.x));
        Assert.Equal((0, 1), (data.part, data.index));
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Pools_Grow_When_Every_Copy_Is_In_Use_And_Reuse_Freed_Copies()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(0.1f);
        Transform singles = Test_Kit.Get<PoolManger>("PoolManger").one_parse.transform;
        // Five requests against one pool must each give a different object that is already active,
        // and the singles parent then holds exactly five children.
        List<GameObject> tiles = "一二三四五".Select(name => Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, name.ToString())).ToList();
        Assert.Equal(5, tiles.Distinct().Count());
        Assert.All(tiles, tile => Assert.True(tile.activeSelf));
        Assert.Equal(5, singles.childCount);
        // Removing 三 frees tiles[2]. The next request gets that same object back instead of a new
        // one, so the child count stays at five.
        Game_manger.Instance.Remove_Text_allName("三");
        Assert.Same(tiles[2], Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "六"));
        Assert.Equal(5, singles.childCount);
        Test_Kit.Wait(0.1f);
        Assert.Contains("tile 六 at " + Slot("六"), Test_Kit.Show());
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Bullets_Pool_Hands_Out_Inactive_Copies_And_Grows_Unless_Locked()
    {
        Test_Kit.Start(1);
        // Both objects are made inactive so that the prefab and the size are set before the pool
        // is switched on and builds its copies.
        GameObject bullet = Scene_Kit.Make("Bullet", null, false);
        BulletsPool pool = Scene_Kit.Add<BulletsPool>("BulletsPool", null, false);
        pool.bulletObj = bullet;
        pool.pooledAmount = 2;
        pool.gameObject.SetActive(true);
        Test_Kit.Wait(0.1f);
        // The pool hands out an inactive copy and never the prefab itself. The caller activates it
        // to mark it as in use.
        GameObject free = pool.GetPooledObject();
        Assert.False(free.activeSelf);
        Assert.NotSame(bullet, free);
        free.SetActive(true);
        GameObject grown = pool.GetPooledObject();
        Assert.NotNull(grown);
        Assert.NotSame(free, grown);
        grown.SetActive(true);
        // Both copies are now active. With lockPoolSize set, the pool returns null instead of
        // making a third.
        pool.lockPoolSize = true;
        Assert.Null(pool.GetPooledObject());
        Test_Kit.No_Exceptions();
    }

    // ---------- rules ----------

    [Theory]
    [InlineData("我", "1-2", "1-2")]
    [InlineData("我", "2-4", "error")]
    [InlineData("移动", "1-1", "1-1")]
    [InlineData("移动", "2-1", "error")]
    [InlineData("上下", "1-2", "2-2")]
    [InlineData("上下", "2-4", "error")]
    public void Shape_Set_Places_Each_Tile_Type_By_Its_Rules(string tile, string slot, string expected)
    {
        // The board is 我 on 2-1, 移动 across 2-3 and 2-4, and the upright 上下 on 2-7. In the rows, 我
        // or 上下 dropped on 2-4 hits 移动's second cell, and 移动 on 2-1 hits 我, so all three are
        // refused. 上下 dropped on 1-2 is reported at 2-2. A refused move leaves the tile where it
        // was.
        Board((Text_Type.Single, "我", 1, 0), (Text_Type.Double_horizontal, "移动", 1, 2), (Text_Type.Double_vertical, "上下", 1, 6));
        string before = Slot(tile);
        Test_Kit.Click(tile);
        Test_Kit.Click(slot);
        Test_Kit.Wait(0.5f);
        Assert.Equal(expected == "error", Game_manger.Instance.error_UI.activeSelf);
        Assert.Contains("tile " + tile + " at " + (expected == "error" ? before : expected), Test_Kit.Show());
        Test_Kit.No_Exceptions();
    }

    [Theory]
    [InlineData(Text_Type.Double_horizontal, 2, -1, 0, "Double_vertical at 2-3")]
    [InlineData(Text_Type.Double_horizontal, 2, 0, 2, "error")]
    [InlineData(Text_Type.Double_vertical, 6, -1, 0, "Double_horizontal at 2-6")]
    [InlineData(Text_Type.Double_vertical, 2, 1, 3, "error")]
    public void Replace_Obj_H_Or_V_Turns_A_Tile_Only_Where_There_Is_Room(Text_Type type, int x, int block_y, int block_x, string expected)
    {
        // block_y -1 means no blocker. In the rows, a horizontal tile at 2-3 cannot stand up while
        // 1-3 is taken, and an upright tile at 2-3 cannot lie down while 2-4 is taken. An upright
        // tile on 2-7 lies down and is reported at 2-6.
        Board((type, "移动", 1, x));
        if (block_y >= 0)
        {
            Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "我", block_y, block_x);
        }
        string before = type + " at " + Slot("移动");
        Test_Kit.Click("移动");
        Test_Kit.Click("V_or_H_Button");
        Test_Kit.Wait(0.5f);
        Assert.Equal(expected == "error", Game_manger.Instance.error_UI.activeSelf);
        Assert.Equal(expected == "error" ? before : expected, Tile("移动").Type + " at " + Slot("移动"));
        Assert.Contains("tile 移动 at " + Slot("移动"), Test_Kit.Show());
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void A_Refused_Horizontal_Tile_Keeps_Its_Cells()
    {
        // 移动 covers 1-1 and 1-2, and 我 sits on 1-4. The refused move to 1-4 must leave 1-1 and 1-2
        // marked as taken, which is why the new 箱 lands on 1-3.
        Board((Text_Type.Double_horizontal, "移动", 0, 0), (Text_Type.Single, "我", 0, 3));
        Test_Kit.Click("移动");
        Test_Kit.Click("1-4");
        Assert.True(Game_manger.Instance.error_UI.activeSelf);
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "箱");
        Assert.Equal("1-3", Slot("箱"));
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Cheak_Myself_Pos_Finds_Me_Between_Bedroom_And_Living_Room_By_Column()
    {
        // On one row, 卧 is in column 0, 我 in column 1 and 客 in column 2.
        Board((Text_Type.Single, "我", 1, 1), (Text_Type.Single, "卧", 1, 0), (Text_Type.Single, "客", 1, 2));
        Assert.True(Run_This.Instance.Cheak_Myself_Pos());
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Run_This_Reads_Each_Row_By_Column_With_Two_Character_Tiles()
    {
        // Row 1 holds 角 落 (with a space), the upright 上下 and 我. Row 0 holds 查看 and 箱, with 箱
        // directly above 我.
        Board((Text_Type.Single, "我", 1, 4), (Text_Type.Double_horizontal, "角 落", 1, 0), (Text_Type.Double_vertical, "上下", 1, 2),
            (Text_Type.Single, "箱", 0, 4), (Text_Type.Double_horizontal, "查看", 0, 0));
        // The space in 角 落 is dropped, and the upright tile adds only its lower character, 下.
        Assert.Equal("角落下我", Run_This.Instance.Get_Run_Text());
        Assert.Equal("查看箱", Run_This.Instance.Get_One_Run_Text());
        // The whole board is read column by column, lower row first: 角落 before 查看, then 下, then 我
        // before 箱.
        Assert.Equal("角落查看下我箱", Run_This.Instance.Get_All_Run_Text());
        Assert.Equal(Pos_Type.Up, Run_This.Instance.Get_Obj_Pos_Mess("箱", "我"));
        Assert.Equal(Pos_Type.Down, Run_This.Instance.Get_Obj_Pos_Mess("我", "箱"));
        // Pos_Type.No is returned when the two tiles are not in the same column, as with 我 and 查看.
        Assert.Equal(Pos_Type.No, Run_This.Instance.Get_Obj_Pos_Mess("我", "查看"));
        Test_Kit.No_Exceptions();
    }

    [Theory]
    [InlineData("台动", "抬动")]
    [InlineData("电脑5密码", "电脑无密码")]
    [InlineData("手机查电", "手机插电")]
    [InlineData("汇附回收站", "恢复回收站")]
    [InlineData("台动手机查电", "抬动手机查电")]
    [InlineData("我移动", "我移动")]
    public void Caption_Applies_The_First_Matching_Correction(string phrase, string caption)
    {
        // Each character becomes a Single in row 1, at a column equal to its index. In the rows,
        // 台动手机查电 gets only 台动→抬动 and keeps 查电, so one correction at most is applied. 我移动 matches
        // none and is shown as it is.
        Board(phrase.Select((name, x) => (Text_Type.Single, name.ToString(), 1, x)).ToArray());
        Set_Bottom.Instance.Update_This();
        Assert.Equal(caption, Set_Bottom.Instance.text.text);
        Test_Kit.No_Exceptions();
    }

    [Theory]
    [InlineData("特大新闻", " 现在插播一条紧急新闻 ")]
    [InlineData("采访现场", "“他没能跟我一起逃出来”")]
    [InlineData("认知实验", "-认识实验-")]
    [InlineData("新闻特大", "晚上好")]
    public void Cheak_TV_Plays_The_Broadcast_That_The_Phrase_Names(string phrase, string first_line)
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(0.1f);
        // The TV's tiles are added through Add_TV_New_Text_Pos after Start_TV(0), then Update_This
        // is called to make the caption check the phrase.
        Game_manger.Instance.Start_TV(0);
        foreach (char name in phrase)
        {
            Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, name.ToString());
        }
        Set_Bottom.Instance.Update_This();
        Test_Kit.Wait(1);
        Assert.Equal(first_line, TV_Set.Instance.Take_TV_Text.text);
        // A phrase that names a broadcast clears the board. The reversed 新闻特大 gets the default 晚上好
        // and leaves its four tiles in place.
        Assert.Equal(first_line == "晚上好" ? phrase.Length : 0, Game_manger.Instance.Text_List.Count);
        Test_Kit.No_Exceptions();
    }

    [Fact]
    public void Save_Files_Are_Encrypted_And_Read_Back_The_Same()
    {
        Test_Kit.Start(1);
        Test_Kit.Wait(0.5f);
        // Woshi and Main_Steps are set on Stroy_Line, not on the node. The node read back still
        // has true and 2, so Save_Data_Node takes them from Stroy_Line.
        Stroy_Line.Instance.Woshi = true;
        Stroy_Line.Instance.Main_Steps = 2;
        Save.Save_Data_Node(new Save_Node { Part = 3, Main = 4, index = 5, Special = true, Special_index = 2 });
        Game_manger.Instance.See_GG = new List<int> { 7, 9 };
        Save.Save_See_GG();
        StroyLine_Obj_UI.Instance.list = new List<string> { "我的脑子有些昏沉，似乎睡了很久", "我慢慢的起身" };
        Save.Save_Story_Line();
        // The second save with a shorter list replaces the first, so only 短 is read back.
        StroyLine_Obj_UI.Instance.list = new List<string> { "短" };
        Save.Save_Story_Line();
        Stroy_Line.Instance.Add_Part_Line(3, 1, 0);
        Save.Save_V();
        foreach (string name in new[] { "Node.dat", "N.dat", "Stroy.dat", "Line.dat" })
        {
            LitJson.JsonMapper.ToObject(Save.RijndaelDecrypt(File.ReadAllText(Path.Combine(Test_Kit.Data, name)), Key));
        }
        // Node_V.dat decrypts to the bare text true, which Load_Data_V reports as the unlock.
        Assert.Equal("true", Save.RijndaelDecrypt(File.ReadAllText(Path.Combine(Test_Kit.Data, "Node_V.dat")), Key));
        Save_Node node = Save.Load_Data_Node();
        Assert.Equal((3, 4, 5, true, 2, true, 2), (node.Part, node.Main, node.index, node.Special, node.Special_index, node.Woshi, node.Main_Step));
        Assert.Equal(new[] { 7, 9 }, Save.Load_See_GG());
        Assert.Equal(new[] { "短" }, Save.Load_Stroy_Line());
        Part_Line progress = Assert.Single(Save.Load_Data_PartLine());
        Assert.Equal((3, 1, 0), (progress.Parte, progress.index, progress.end));
        Assert.True(Save.Load_Data_V());
        Test_Kit.No_Exceptions();
    }
}
