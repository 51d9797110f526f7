/*
 * Runs the in-game TV broadcast. `Start_TV` fades the TV panels in and hides the old scene
 * objects. `Take_Tv` then plays one script from `list` line by line. When the script ends,
 * `Take_Over` branches on the index stored in `Game_manger.TV_Line_index`. It either adds new
 * single-character text pieces and sets `TiShi`, or closes the TV and starts a story line.
 * `End_TV` reverses the fades and finally deactivates this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class TV_Set : MonoBehaviour
{
    public GameObject TV_Mess, Old_text;
    public static TV_Set Instance;
    /// <summary>
    /// Handles to the running script coroutine and typing tween, kept so a new `Take_Tv` can stop
    /// the previous playback.
    /// </summary>
    Coroutine coroutine;
    Tweener typing;
    public GameObject Old_Shape;
    public int TV_index;
    public bool is_Tving;
    public Text Take_TV_Text;
    public Image TV_Panel_Am, DiBu_Changtiao, BaoDao, time;
    public Text time_Text;
    public Image Renwu, TV_Image, TV_Tile;
    public Text TV_Tile_Text;

    /// <summary>
    /// Fades the panels to fixed alphas over 1 s, `Renwu` over 2 s, and flags `Game_manger` that
    /// the TV is on.
    /// </summary>
    public void Start_TV(int line = 1)
    {
        TV_Mess.SetActive(true);
        Old_text.SetActive(false);
        TV_Panel_Am.DOFade(1f, 1f);
        DiBu_Changtiao.DOFade(0.2f, 1f);
        BaoDao.DOFade(0.4f, 1f);
        time.DOFade(0.1f, 1);
        Renwu.DOFade(1, 2f);
        TV_Image.DOFade(1f, 1f);
        TV_Tile.DOFade(0.1f, 1);
        TV_Tile_Text.DOFade(1f, 1);
        time_Text.DOFade(1f, 1);
        Old_Shape.SetActive(false);
        Game_manger.Instance.Is_TV_ing = true;
    }

    /// <summary>
    /// Reverses `Start_TV`: restores the old objects immediately while the TV graphics fade to
    /// zero.
    /// </summary>
    public void End_TV()
    {
        Old_Shape.SetActive(true);

        TV_Mess.SetActive(false);
        Old_text.SetActive(true);
        TV_Panel_Am.DOFade(0f, 1f);
        DiBu_Changtiao.DOFade(0f, 1f);
        BaoDao.DOFade(0f, 1f);
        time.DOFade(0f, 1);
        Renwu.DOFade(0, 2f);
        TV_Image.DOFade(0f, 1f);
        TV_Tile.DOFade(0f, 1);
        TV_Tile_Text.DOFade(0f, 1);
        // The object is deactivated only once this 1 s fade finishes; deactivation also stops any
        // coroutines still running on this behaviour.
        time_Text.DOFade(0f, 1).OnComplete(() => { gameObject.SetActive(false); });
        Game_manger.Instance.Is_TV_ing = false;
    }


    void Awake()
    {
        Instance = this;
        // Must run before any `Take_Tv`, because `Take_Tv` indexes into `list`.
        Init_List();
    }

    /// <summary>
    /// Fixes the index order used by `Take_Tv` and `Take_Over`: 0 `Take1_0`, 1 `Take1_1`, 2
    /// `Take1_5`, 3 `Take1_3`, 4 `Take1_4`, 5 `Take2_0`, 6 `Take2_1`. A second call would append
    /// duplicates after index 6.
    /// </summary>
    public void Init_List()
    {
        list.Add(Take1_0);
        list.Add(Take1_1);
        list.Add(Take1_5);
        list.Add(Take1_3);
        list.Add(Take1_4);
        list.Add(Take2_0);
        list.Add(Take2_1);
    }

    /// <summary>
    /// Instance field initializers run before `Awake`, so the `Take` arrays below are already
    /// filled when `Init_List` adds them.
    /// </summary>
    public List<string[]> list = new List<string[]>();
    string[] Take1_0 = new string[]
        {"晚上好", "- 今日天气 -", "寒潮将携带大量雨雪，给南方制造一场异常的雾气", "北方的气温会急速的下降", "请佩戴好口罩", "因为寒潮要来了"};
    
    string[] Take1_1 = new string[]
        {" 现在插播一条紧急新闻 "};
    string[] Take1_5 = new string[]
    {
        " 我们了解到就在今日17:32 ",
        "位于本市南边的三角研究所发生严重爆炸事故",
        "现在我们切换至事故现场",
        "”仓皇逃窜的人群“",
        " 我们看到 目前的火势依旧很大，消防人员已经赶到现场 ",
        " 爆炸声~ ",
        " 目前此次火灾共造成三名实验人员失踪 ",
        " 数百人受伤 ",
        " 现场的情况仍然不容乐观 ",
    };

    string[] Take1_3 = new string[]
    {
        "“他没能跟我一起逃出来”",
        "“我曾尝试去抓住他，拽着他往门口跑”",
        "“但他在门前迟疑了（呜咽声）”",
        "...",
    };

    string[] Take1_4 = new string[]
    {
        "“我们会处理这次事故的”",
        "“现在请让消防人员立刻撤离火灾中心地带”",
        " 现在现场由我们接管 ",
        "  -摄像机被打翻- ",
        " ---黑屏--- ",
    };

    string[] Take2_0 = new string[]
        {"-今日天气-", "这股寒湿的气流似乎并没有离开的迹象", "低温预警会持续生效", "低湿的雾气给交通带来了极大的不利", "请待在家中", "因为寒潮还在这"};

    string[] Take2_1 = new string[]
    {
        "-认识实验-",
        " 现在我将饲料放入水箱中 ",
        " 这确实是一条”乖巧“的鱼 ",
        "我们从它是幼苗时就将它放入这个水箱中",
        "它不理解什么是食物",
        "在这狭窄的区域里，就是它的一切",
        "我们所投入的，就是它的一切",
        "他属于水箱",
    };

    string[] Take3_0 = new string[]
        {"似乎在风的作用下，这股寒潮在慢慢移动", "预计将在本月中旬离开本市", "各位市民请注意防寒", "不要外出", "因为寒潮还在移动"};

    string[] Take4_0 = new string[]
        {"我们意识到这股寒流摧毁了城市的供电系统", "目前四名维修人员已经派去维修", "请维持好你的情绪", "不要离开家半步，我们会解决的", "因为寒潮还在扩张"};

    /// <summary>
    /// Sets the index in both `TV_index` and `Game_manger`, because `Take_Over` reads the
    /// `Game_manger` copy. It stops the previous coroutine and kills its tween so two scripts never
    /// type into the same text. An index outside 0–6 throws in `list[...]`.
    /// </summary>
    public void Take_Tv(int lien_index)
    {
        is_Tving = true;
        TV_index = lien_index;
        Game_manger.Instance.TV_Line_index = lien_index;
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        if (typing != null)
        {
            typing.Kill();
        }

        coroutine = StartCoroutine(Set_Mess(list[Game_manger.Instance.TV_Line_index]));
    }

    /// <summary>
    /// Each line is cleared, typed in over 0.8 s and held until 1.7 s have passed; the six-line
    /// `Take1_0` therefore reaches `Take_Over` after about 10.2 s.
    /// </summary>
    IEnumerator Set_Mess(string[] takes)
    {
        for (int i = 0; i < takes.Length; i++)
        {
            Take_TV_Text.text = "";
            typing = Take_TV_Text.DOText(takes[i], 0.8f).OnComplete(() => { });
            yield return new WaitForSeconds(1.7f);
        }

        // Reached only if the coroutine was not stopped by a later `Take_Tv`, so an interrupted
        // script never triggers its follow-up.
        Take_Over();
    }

    /// <summary>
    /// Cases 0–3 and 5 add single-character text pieces to the game and set `TiShi`. Cases 4 and 6
    /// close the TV and hand control to the story. Any other index does nothing.
    /// </summary>
    public void Take_Over()
    {
        switch (Game_manger.Instance.TV_Line_index)
        {
            case 0:
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "特");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "闻");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "新");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "大");
                Game_manger.Instance.TiShi = 9;
                break;

            case 1:
                Game_manger.Instance.TiShi = 10;
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "实");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "发");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "生");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "室");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "爆");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "事");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "故");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "验");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "炸");
                break;

            case 2:
                Game_manger.Instance.TiShi = 11;
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "访");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "现");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "场");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "采");
                break;

            case 3:
                Game_manger.Instance.TiShi = 12;
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "究");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "责");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "负");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "研");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "人");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, ":");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "所");
                break;
            case 4:
                // Index 4 is the last script of the first broadcast (`Take1_4`), so the TV closes,
                // the bottom bar is cleared and the story continues at `Line(5, 2)` with `Part` 4.
                End_TV();
                Set_Bottom.Instance.Set_NULL();
                Stroy_Line.Instance.Start_Line(new Line(5, 2));
                Stroy_Line.Instance.Part = 4;
                break;

            case 5:
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "实");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "认");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "知");
                Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "验");
                Game_manger.Instance.TiShi = 14;
                break;
            case 6:
                // Index 6 (`Take2_1`) ends the second broadcast the same way, continuing at
                // `Line(5, 17)` and playing audio 26.
                End_TV();
                Set_Bottom.Instance.Set_NULL();
                Stroy_Line.Instance.Start_Line(new Line(5, 17));
                MusicCtrl.Instance.Play_Audio(26);
                break;
        }
    }

    public void Creat_Line(int line)
    {
        switch (line)
        {
            case 1:
                Invoke("Add_Game", 1f);
                break;
        }
    }

    /// <summary>
    /// Adds the same four pieces as case 0 of `Take_Over`, but leaves `TiShi` unchanged.
    /// </summary>
    public void Add_Game()
    {
        Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "特");
        Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "闻");
        Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "新");
        Game_manger.Instance.Add_TV_New_Text_Pos(Text_Type.Single, "大");
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
