using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 15-21 of shared/JOBS.md (story, calls, long narration, TV, archive, newspaper, ending screen)
/// and the rules behind them, played in scene 1 as example/ builds it.
/// </summary>
public class Story_Tests
{
    /// <summary>
    /// Fault in src/ (reported, not mended): Set_Mess(string[]) and End_TEshu_Mess hand Need_story_Line_Set,
    /// which nothing fills, to Add_Need, which throws on every such narration.
    /// </summary>
    const string Known_Fault = "at Stroy_Line.Add_Need";

    /// <summary>Scene 1 loaded at a chapter line, the way Back_Node and the chapter screen do it.</summary>
    static void Load(int part, int main, int index)
    {
        Test_Kit.Start(1);
        Game_manger.Load_Part = true;
        Game_manger.Load_Part_Part = part;
        Game_manger.Load_Part_Main = main;
        Game_manger.Load_Part_Index = index;
        SceneManager.LoadScene(1);
        Test_Kit.Wait(0.1f);
    }

    /// <summary>Runs the game until Show() holds the text (at most the given game time) and returns what it shows.</summary>
    static string Wait_For(string text, float seconds = 60)
    {
        for (float passed = 0; passed < seconds; passed += 0.25f)
        {
            Test_Kit.Wait(0.25f);
            string shown = Test_Kit.Show();
            if (shown.Contains(text))
            {
                return shown;
            }
        }
        Assert.Fail("not shown: " + text + "\n" + Test_Kit.Show());
        return null;
    }

    /// <summary>Clicks the button (by name, or the given one) as soon as it is active, within a minute of game time.</summary>
    static void Click_When(string name, Button button = null)
    {
        for (float passed = 0; !(button == null ? Commands.Click(name) : button.Click()); passed += 0.25f)
        {
            Assert.True(passed < 60, "never clickable: " + name);
            Test_Kit.Wait(0.25f);
        }
    }

    /// <summary>Sends a phrase as Run does and waits for the last sentence of its line.</summary>
    static void Say(string phrase, string last)
    {
        Stroy_Line.Instance.Go_Next(phrase);
        Wait_For("text: " + last);
        Test_Kit.Wait(1);
    }

    /// <summary>Clicks a tile (by its text or TEXT@SLOT), then the slot to move it to.</summary>
    static void Move(string tile, string to)
    {
        Test_Kit.Click(tile);
        Test_Kit.Click(to);
        Test_Kit.Wait(0.5f);
    }


    static bool Marked(int part, int index, int end)
    {
        return Save.Load_Data_PartLine().Exists(mark => mark.Parte == part && mark.index == index && mark.end == end);
    }

    // Job 15: glass box by clicks, its checkpoints, the home's wardrobe and lamp, and ending 6.
    [Fact]
    public void Story_Goes_From_Glass_Box_Home_To_Ending_6()
    {
        Test_Kit.Start(1);
        Wait_For("tile 移动 at 2-4");
        Test_Kit.Click("Run_Btn");
        Wait_For("tile 角落 at 1-1");
        Test_Kit.Wait(1);
        Move("角落", "2-6");
        Test_Kit.Click("Run_Btn");
        string shown = Wait_For("text: 发现了一把 钥匙");
        Assert.Contains("tile 钥匙", shown);
        Assert.DoesNotContain("tile 角落", shown);
        Say("查看钥匙", "在钥匙孔的地方还印有Lock的字样");
        Say("钥匙移动锁", "玻璃罩外侧，突然传来了一阵敲打声");
        Say("我移动", "随后身后砰的一声，出现了一个大箱子");
        Save_Node node = Save.Load_Data_Node();
        Assert.Equal((0, 8), (node.Main, node.index));
        Say("查看箱", "我注意到箱子上方贴着一个白色的金属标签");
        Say("标签移动箱", "标签被损坏了");
        Say("木查箱", "用力撬动，终于木箱被打开了");
        Say("带上设备", "让人感觉到害怕");
        Wait_For("tile 客");
        Test_Kit.Wait(1);
        node = Save.Load_Data_Node();
        Assert.Equal((1, 0, 15, true), (node.Part, node.Main, node.index, node.No_damage));
        Assert.Equal(1, Stroy_Line.Instance.Part);
        Assert.True(Marked(1, 2, 0));

        Say("我移动卧", "我走向卧室");
        Say("我查柜", "发现里面有很多衣服");
        // 白黑白黑黑 on the top row becomes 黑白白黑黑.
        Move("黑@1-4", "1-7");
        Move("白@1-1", "1-4");
        Test_Kit.Click("Run_Btn");
        shown = Wait_For("text: 这才发现衣服上的图案组合起来，是一个台灯");
        Assert.DoesNotContain("tile 黑", shown);
        Test_Kit.Wait(1);
        Test_Kit.Click("柜");
        Test_Kit.Click("1-1");
        Move("台灯", "2-5");
        Test_Kit.Click("Run_Btn");
        Wait_For("text: 我摸索着走到卧室");
        Assert.False(Stroy_Line.Instance.Deng);
        Stroy_Line.Instance.Go_Next("我台动柜");
        shown = Wait_For("jieju_Index: 结局  6");
        Assert.Contains("jieju_Titl: 现实中的现实", shown);
        Assert.True(Marked(0, 0, 6));
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Job 16: a call's one- and two-button replies, its return through Go_Back_One, and the next call.
    [Fact]
    public void Call_Replies_And_Returns_To_The_Story()
    {
        Load(2, 3, 2);
        string shown = Wait_For("Change_two: 你总是这样");
        Assert.Contains("take: A,把工具借我用一下", shown);
        Assert.Contains("Change_one: 当然", shown);
        Assert.False(Stroy_Line.Instance.text.gameObject.activeSelf);
        Test_Kit.Click("Change_one_Btn");
        shown = Wait_For("One: 这究竟是什么东西");
        Assert.DoesNotContain("Change_one:", shown);
        Test_Kit.Click("One_Btn");
        Wait_For("text: 又是记忆的碎片");
        Assert.False(Stroy_Line.Instance.Take_Obj.activeSelf);
        Wait_For("Change_two: 关闭");
        Test_Kit.Click("Change_Two_BTn");
        Wait_For("text: 我来到了工作间");
        Assert.False(Stroy_Line.Instance.Take_Obj.activeSelf);
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Rule: the quiz (entries 17-19; right answers 114, 2035, 2) sets Answer_Results; only entry 20 marks 4-2.
    // Chapter line 11 sets WenJian, so the quiz ends through entries 22 and 21.
    [Theory]
    [InlineData(13, "122", true)]
    [InlineData(13, "222", false)]
    [InlineData(13, "112", false)]
    [InlineData(13, "121", false)]
    [InlineData(11, "122", true)]
    public void Quiz_Sets_Answer_Results(int line, string answers, bool right)
    {
        Load(3, 4, line);
        Wait_For("One:  ... ");
        Test_Kit.Click("One_Btn");
        Wait_For("One: 好的...");
        Test_Kit.Click("One_Btn");
        string[] questions = { "Change_two: 115\n", "Change_two: 2035\n", "Change_two: 2\n" };
        for (int i = 0; i < 3; i++)
        {
            Wait_For(questions[i]);
            Test_Kit.Click(answers[i] == '1' ? "Change_one_Btn" : "Change_Two_BTn");
        }
        if (line == 11)
        {
            Wait_For("One: 那个文件...");
            Test_Kit.Click("One_Btn");
        }
        Wait_For("text: 我无奈的将电话放下");
        Assert.Equal(right, Stroy_Line.Instance.Answer_Results);
        Assert.Equal(right && line == 13, Marked(4, 2, 0));
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Job 17: the lighthouse climb types long texts, Next goes on, step 6 and 23 choose, and the chain ends in ending 9.
    [Fact]
    public void Long_Narration_Goes_On_By_Next_And_Choices_To_Ending_9()
    {
        Load(5, 6, 30);
        Wait_For("tile 楼梯");
        Stroy_Line.Instance.Go_Next("爬楼梯");
        Wait_For("long_Text: 我开始向上爬");
        Assert.False(Commands.Click("Next_Btn"));
        Click_When("Next_Btn");
        Wait_For("long_Text: 可现实终究没有选择的余地");
        Click_When("Next_Btn");
        Wait_For("long_Text: 现在我靠近它了...我该怎么做呢");
        Assert.False(Commands.Click("Next_Btn"));
        Test_Kit.Click("Two_Change");
        Wait_For("long_Text: 现在我到它面前了");
        Click_When("Two_Change");
        Wait_For("long_Text: 除此之外还有什么呢？");
        Assert.False(Commands.Click("Two_Change"));
        Click_When("Next_Btn");
        Wait_For("long_Text: 此刻我竟有一种想法");
        Click_When("Next_Btn");
        string shown = Wait_For("jieju_Index: 结局  9");
        Assert.Contains("jieju_Titl: 溺水的海鸥", shown);
        Assert.True(Marked(0, 0, 9));
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Rule: Take_Ctrl's choices: step 6 leads to 7 or 23, step 23's first choice to 7 (its second: the test above).
    [Theory]
    [InlineData("One_Change", "", "long_Text: 我奋力将自己的拳头砸向他")]
    [InlineData("Two_Change", "", "long_Text: 现在我到它面前了")]
    [InlineData("Two_Change", "One_Change", "long_Text: 我奋力将自己的拳头砸向他")]
    public void Choices_Pick_The_Next_Long_Text(string first, string then, string shown)
    {
        Load(5, 6, 30);
        Wait_For("tile 楼梯");
        Stroy_Line.Instance.Go_Next("爬楼梯");
        Click_When("Next_Btn");
        Click_When("Next_Btn");
        Click_When(first);
        if (then != "")
        {
            Click_When(then);
        }
        Wait_For(shown);
        Assert.False(Take_Ctrl.Instance.Long_Text_Change.activeSelf);
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Job 18: broadcasts type line by line, tiles come to the TV row, 特大新闻 plays the next take; takes 4 and 6 close the TV.
    [Fact]
    public void TV_Plays_Takes_From_Arranged_Phrases_And_Closes()
    {
        Load(4, 5, 1);
        Wait_For("Take_TV_Text: 晚上好");
        string shown = Wait_For("tile 大 at TV-4");
        Assert.Contains("Take_TV_Text: 因为寒潮要来了", shown);
        Assert.Contains("tile 特 at TV-1", shown);
        Move("闻", "x-6");
        Test_Kit.Click("新");
        Test_Kit.Click("x-5");
        Wait_For("Take_TV_Text:  现在插播一条紧急新闻 ");
        Wait_For("tile 炸 at TV-9");
        // 研究所负责人: takes seven tiles; its check is called as a finished arrangement would call it.
        Set_Bottom.Instance.Cheak_TV("研究所负责人:");
        Wait_For("Take_TV_Text: “我们会处理这次事故的”");
        Wait_For("text: 这究竟是发生什么事了");
        Test_Kit.Wait(1);
        Assert.False(Game_manger.Instance.TV_Obj.activeSelf);
        Assert.Equal(4, Stroy_Line.Instance.Part);

        Load(5, 5, 16);
        Wait_For("tile 验 at TV-4");
        Test_Kit.Click("实");
        Test_Kit.Click("x-4");
        Wait_For("Take_TV_Text: -认识实验-");
        Wait_For("text: 我感觉身体开始下沉");
        Assert.False(Game_manger.Instance.TV_Obj.activeSelf);
        Assert.False(Game_manger.Instance.Is_TV_ing);
        Assert.Equal(5, Stroy_Line.Instance.Part);
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Job 19: cover, pages with Next and Back, Close to (5,8) then (5,4), and read-only mode closing after page 4.
    [Fact]
    public void Archive_Pages_And_Closes_To_Its_Lines()
    {
        Load(4, 5, 3);
        File_Set file = Game_manger.Instance.File_Obj.GetComponent<File_Set>();
        Click_When("Next", file.Next_Btn);
        Assert.False(file.Back_Btn.Click());
        string shown = Wait_For("Biaotou: 实验对象:  3号实验员");
        Assert.Contains("Date: 日期:2035.11.4", shown);
        Assert.DoesNotContain("text: ", shown);
        Click_When("Next", file.Next_Btn);
        Wait_For("Biaotou: 实验对象:  4号实验员");
        Click_When("Back", file.Back_Btn);
        Wait_For("Biaotou: 实验对象:  3号实验员");
        for (int page = 2; page <= 4; page++)
        {
            Assert.False(file.Close_Btn.Click());
            Click_When("Next", file.Next_Btn);
        }
        Wait_For("Content: 项目未被解密");
        Click_When("Close", file.Close_Btn);
        Assert.False(file.Next_Btn.Click());
        Wait_For("text: 我才发现身旁，有个时钟");
        Assert.False(file.gameObject.activeSelf);

        Stroy_Line.Instance.Go_Next("查文件");
        for (int page = 1; page <= 4; page++)
        {
            Click_When("Next", file.Next_Btn);
        }
        Click_When("Close", file.Close_Btn);
        Test_Kit.Wait(3);
        Assert.Equal((5, 4), (Stroy_Line.Instance.Main_Other, Stroy_Line.Instance.index));

        // The end of call 37 marks files 1 and 3 read and opens the archive read-only.
        Stroy_Line.Instance.Go_Back_One(8);
        Click_When("Next", file.Next_Btn);
        Click_When("Next", file.Next_Btn);
        Wait_For("有个声音");
        Click_When("Next", file.Next_Btn);
        Click_When("Next", file.Next_Btn);
        Wait_For("Content: 实验对象:2号实验员");
        Test_Kit.Wait(1);
        Assert.False(file.Close_Btn.Click());
        Assert.False(file.Back_Btn.Click());
        Wait_For("text: 可我看向这里", 10);
        Assert.False(file.gameObject.activeSelf);
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Rule: a page whose file date matches the clock set in the story hands over to its line after 2 s.
    [Theory]
    [InlineData("5月23日", 3, "text: 我看到这一张的日期，突然电话响起了")]
    [InlineData("11月4日", 1, "text:  电话响起了")]
    [InlineData("4月2日", 2, "text:  挂壁上的电话响起了")]
    [InlineData("5月23日", 1, null)]
    public void Archive_Date_Match_Hands_Over(string date, int page, string line)
    {
        Load(4, 5, 7);
        Wait_For("tile 10 :");
        // What Run sends while the clock tiles are out.
        Stroy_Line.Instance.Cheak_Timeing(date + "10 :35");
        Wait_For("text: 我将时间调整到 " + date + "10 :35");
        Stroy_Line.Instance.Go_Next("查文件");
        File_Set file = Game_manger.Instance.File_Obj.GetComponent<File_Set>();
        for (int i = 0; i < page; i++)
        {
            Click_When("Next", file.Next_Btn);
        }
        Test_Kit.Wait(1.5f);
        Assert.True(file.gameObject.activeSelf);
        if (line == null)
        {
            Click_When("Next", file.Next_Btn);
            Assert.True(file.gameObject.activeSelf);
        }
        else
        {
            Assert.False(file.Next_Btn.Click() || file.Back_Btn.Click());
            Wait_For(line, 3);
            Assert.False(file.gameObject.activeSelf);
        }
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Job 20: 查看报纸 opens the newspaper; closing it starts line (6,29).
    [Fact]
    public void Newspaper_Opens_And_Closes_To_Line_6_29()
    {
        Load(5, 6, 17);
        Wait_For("tile 报纸");
        Stroy_Line.Instance.Go_Next("查看报纸");
        Test_Kit.Wait(1);
        New_Spaper paper = Test_Kit.Get<New_Spaper>("New_Spaper");
        Assert.False(paper.Old_Text.activeSelf);
        Assert.Equal(1f, paper.texts[0].color.a);
        Test_Kit.Click("close_btn");
        Wait_For("text: 我看完了报纸，将它放下");
        Assert.False(paper.gameObject.activeSelf);
        Assert.True(paper.Old_Text.activeSelf);
        Wait_For("tile 照片");
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Job 21: ending 2 (idling at the lighthouse) shows its screen; Back_Node plays an ad and reloads its chapter; Menu loads scene 0.
    [Fact]
    public void Ending_Screen_Goes_Back_To_Its_Chapter_Or_To_The_Menu()
    {
        Load(5, 6, 30);
        Wait_For("tile 楼梯");
        Test_Kit.Wait(180);
        Wait_For("long_Text: 我放弃了");
        for (int step = 0; step < 4; step++)
        {
            Click_When("Next_Btn");
        }
        string shown = Wait_For("jieju_Index: 结局  2");
        Assert.Contains("jieju_Titl: 怪异的梦", shown);
        Assert.Contains("jieju_Text: 我做了一个奇怪的梦", shown);
        Stroy_Line story = Stroy_Line.Instance;
        Test_Kit.Click("Back_Node");
        Test_Kit.Wait(0.5f);
        Test_Kit.Click("Yes");
        Test_Kit.Wait(0.1f);
        Assert.Same(story, Stroy_Line.Instance);
        Test_Kit.Click("Yes");
        Test_Kit.Wait(0.1f);
        Assert.NotSame(story, Stroy_Line.Instance);
        Assert.Equal((5, 6, 30), (Game_manger.Load_Part_Part, Game_manger.Load_Part_Main, Game_manger.Load_Part_Index));
        Wait_For("tile 楼梯");
        Assert.Equal(5, Stroy_Line.Instance.Part);

        // The chain's last Next shows the ending again.
        Stroy_Line.Instance.Long_Take_Over(22);
        Test_Kit.Wait(0.5f);
        Test_Kit.Click("Menu_Btn");
        Test_Kit.Wait(0.1f);
        Assert.Equal(0, Frame_Loop.Scene_Index);
    }

    // Rule: the cushion stacked on the headset in the home plays ending 4's narration, as the phrase 设备查垫 does.
    [Fact]
    public void Cushion_On_The_Headset_Plays_The_Ending_4_Narration()
    {
        Load(1, 2, 2);
        Wait_For("tile 床");
        Test_Kit.Wait(1);
        Stroy_Line.Instance.No_Damage_Shebei = true;
        // The call that the first visit brings has been taken.
        Stroy_Line.Instance.Chufa_Juqing = true;
        Stroy_Line.Instance.Go_Next("我移动客");
        Wait_For("tile 设备 at 1-1");
        Test_Kit.Wait(1);
        Say("我查桌", "有一张信封在桌上");
        Move("设备", "2-4");
        Move("移动", "2-6");
        Move("垫", "1-4");
        Test_Kit.Click("Run_Btn");
        Wait_For("long_Text: 我将棱镜设备接上电");
        Test_Kit.No_Exceptions(Known_Fault);
    }

    // Rule: Stroy_Line routes a known phrase to its line, an unknown one to (1,1), a line asked again to (1,9).
    [Theory]
    [InlineData("查看钥匙", "", "text: 在钥匙孔的地方还印有Lock的字样")]
    [InlineData("角落我", "", "text: 这句话似乎没有任何意义")]
    [InlineData("查看钥匙", "查看钥匙", "text: 已经这样做过了")]
    public void Phrase_Routing(string phrase, string again, string shown)
    {
        Test_Kit.Start(1);
        Wait_For("tile 移动 at 2-4");
        Stroy_Line.Instance.Go_Next(phrase);
        if (again != "")
        {
            Wait_For("tile 锁");
            Test_Kit.Wait(1);
            Stroy_Line.Instance.Go_Next(again);
        }
        Wait_For(shown);
        Test_Kit.No_Exceptions(Known_Fault);
    }
}
