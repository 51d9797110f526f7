/*
 * Shows one branching story route at a time, with its text and a row of node markers walked by a
 * pointer. Awake fills list with texts keyed by route number (Main) and node position (index).
 * Start wires the buttons, shows route 1 node 0, colours the unlocked markers and stores the saved
 * progress in Max. Route buttons B1–B10 reset Index to 0 and decide whether text or a lock overlay
 * appears. Routes 2–10 open only when a saved Part_Line has a matching end. Next and Back step
 * Index and move the pointer; Can_Move blocks new steps while the pointer is still tweening.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One story node: the route it belongs to, its position on that route and the text shown for it.
/// </summary>
public class Story_Take
{
    public int Main;
    public int index;
    public string take;
    public Story_Take(int Main, int index, string take)
    {
        this.Main = Main;
        this.index = index;
        this.take = take;
    }
}

[System.Serializable]
public class Text_Obj
{
    public GameObject Obj;
    public Text_Type Type;
    public string mess;
    public Transform trs;
    public int y;
    public int x;
}

public class Init_Obj
{
    public GameObject Obj;
    public Text_Type Type;
}

public class Gushi_UI : MonoBehaviour
{
    /// <summary>
    /// Node markers indexed by node position; Move_Index reads their local x, and their Image
    /// colour marks a node as locked (NoColor) or unlocked (YesColor).
    /// </summary>
    public GameObject[] Nums;
    public GameObject Zhizhen;
    public Button Back_Btn;
    public Button Next_btn;
    
    /// <summary>
    /// Starts at 1 to match Start, which shows list[0], the first entry Awake adds (route 1, node
    /// 0).
    /// </summary>
    public int Main = 1;
    public int Now_Index;

    /// <summary>
    /// Set false by Move_Index and true only when the pointer tween completes; Next and Back return
    /// early while it is false.
    /// </summary>
    public bool Can_Move = true;

    public Text[] Btext;
    public Text Change_Text;

    /// <summary>
    /// Highest saved Parte, assigned in Start; Next and Back show a node's text only while Index
    /// &lt;= Max.
    /// </summary>
    public int Max; // 解锁进度

    /// <summary>
    /// Cheak_All_Jieju writes jieju_Img[route-1] for routes 2..10, so the array needs at least 10
    /// entries, and entry 0 is never touched there.
    /// </summary>
    public Image[] jieju_Img;
    public Sprite lock_Img;
    public Sprite unlock_Img;

    public GameObject Lock_This;
    public GameObject UnLock_This;

    [Header("动效")]
    public Image[] images;
    public Text[] texts;
    public Button Close_Btn;

    /// <summary>
    /// Current node position on the current route; every route button resets it to 0, and Next and
    /// Back change it by one.
    /// </summary>
    public int Index;
    public Color YesColor;
    public Color NoColor;

    public GameObject UnLock_obj;

    public GameObject[] BiaoHao;

    #region 按钮
    public Button B1;
    public Button B2;
    public Button B3;
    public Button B4;
    public Button B5;
    public Button B6;
    public Button B7;
    public Button B8;
    public Button B9;
    public Button B10;
    #endregion

    public Text Take_UI;

    /// <summary>
    /// Awake has already filled list, so list[0] exists here. Unlock_max loads Part_Line_List
    /// through Get_Max_Num, and the route buttons later read that list through Get_This_Jieju.
    /// </summary>
    void Start()
    {
        Init_Button();
        Ctrl_Take(list[0].take);
        Unlock_max();
        Init_Btn();
        // Reloads the saved data a second time and keeps the highest Parte for the Next/Back
        // checks.
        Max = Get_Max_Num();
    }

    /// <summary>
    /// Greys every marker, then colours markers 0 through the highest saved Parte.
    /// </summary>
    public void Unlock_max()
    {
        Hide_All();
        Unlock_Part(Get_Max_Num());
    }

    /// <summary>
    /// Colours as many markers as the route has entries in list. For example, route 4 has 3
    /// entries, so Get_This_Line_Max returns 2 and markers 0..2 light up.
    /// </summary>
    public void Unlock_max(int Main)
    {
        Hide_All();
        Unlock_Part(Get_This_Line_Max(Main));
    }

    /// <summary>
    /// The bound is inclusive: max 3 colours markers 0, 1, 2 and 3, so Nums needs at least max+1
    /// entries. A negative max, such as -1 for a route with no entries, colours nothing.
    /// </summary>
    public void Unlock_Part(int max)
    {
        for (int i = 0; i < max + 1; i++)
        {
            UnLock(i);
        }
    }
    
    /// <summary>
    /// A zero-duration tween sets the colour at once, so the later 0.4 s unlock tweens start from
    /// grey.
    /// </summary>
    public void Hide_All()
    {
        for (int i = 0; i < Nums.Length; i++)
        {
            Nums[i].GetComponent<Image>().DOColor(NoColor, 0f);
        }
    }

    /// <summary>
    /// Each handler selects a route, resets Index to 0, moves the pointer to marker 0, hides Back,
    /// shows Next and colours the route's markers. Route 1 always shows its text. Routes 2–10 show
    /// either node 0 or an empty text plus the lock overlay, depending on Get_This_Jieju.
    /// </summary>
    public void Init_Btn()
    {
        B1.onClick.AddListener(()=> {
            Main = 1;
            Index = 0;
            Ctrl_Take(Get_Stroy(Main, Index));
            Lock_This.gameObject.SetActive(false);
            Now_Index = 2;
            Change_Text.text = "主线 1";
            Move_Index(0);
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
            // Route 1 colours markers from the overall saved progress, not from the number of
            // entries the route has.
            Unlock_max();
        });

        B2.onClick.AddListener(()=> {
            Main = 2;
            Index = 0;
            Change_Text.text = "主线 2";
            Move_Index(0);
            Unlock_max(2);
            // Reads Part_Line_List, which Start has already loaded; before that load it is the
            // empty list from its initializer and this returns false.
            if (Get_This_Jieju(2)==true)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
        });


        B3.onClick.AddListener(() => {
            // Unlock_max gets the route as a literal, so calling it before Main is set gives the
            // same result.
            Unlock_max(3);
            Main = 3;
            Index = 0;
            if (Get_This_Jieju(3) == true)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
            Change_Text.text = "主线 3";
            Move_Index(0);
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
        });

        B4.onClick.AddListener(() => {
            Unlock_max(4);
            Main = 4;
            Index = 0;
            if (Get_This_Jieju(4) == true)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
            Change_Text.text = "主线 4";
            Move_Index(0);
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
        });

        B5.onClick.AddListener(() => {
            Unlock_max(5);
            Main = 5;
            Index = 0;
            if (Get_This_Jieju(5) == true)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
            Change_Text.text = "主线 5";
            Move_Index(0);
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
        });

        B6.onClick.AddListener(() => {
            Main = 6;
            Index = 0;
            if (Get_This_Jieju(6) == true)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
            Change_Text.text = "主线 6";
            Move_Index(0);
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
            Unlock_max(6);
        });

        B7.onClick.AddListener(() => {
            Main = 7;
            Index = 0;
            if (Get_This_Jieju(7) == true)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
            Change_Text.text = "主线 7";
            Move_Index(0);
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
            Unlock_max(7);
        });

        B8.onClick.AddListener(() => {
            Main = 8;
            Index = 0;
            if (Get_This_Jieju(8) == true)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
            Change_Text.text = "主线 8";
            Move_Index(0);
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
            Unlock_max(8);
        });

        B9.onClick.AddListener(() => {
            Main = 9;
            Index = 0;
            if (Get_This_Jieju(9) == true)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
            Change_Text.text = "主线 9";
            Move_Index(0);
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
            Unlock_max(9);
        });

        B10.onClick.AddListener(() => {
            Main = 10;
            Index = 0;
            if (Get_This_Jieju(10) == true)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
            Change_Text.text = "主线 10";
            Move_Index(0);
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
            Unlock_max(10);
        });
    }

    /// <summary>
    /// True when any saved Part_Line has end equal to the route number; an empty list gives false.
    /// </summary>
    public bool Get_This_Jieju(int index)
    {
        foreach (var item in Part_Line_List)
        {
            if (item.end == index)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Refreshes the ending icons for routes 2..10 only. For example, route 2 maps to jieju_Img[1]
    /// and route 10 to jieju_Img[9].
    /// </summary>
    public void Cheak_All_Jieju()
    {
        print("执行了");
        for (int i = 2; i <11; i++)
        {
            if (Get_This_Jieju(i) == true)
            {
                print(i);
                jieju_Img[i-1].sprite = unlock_Img;
            }
            else
            {
                jieju_Img[i-1].sprite = lock_Img;
            }

        }
    }

    /// <summary>
    /// Fades the panel in over the given time, then refreshes the ending icons after 0.5 s.
    /// </summary>
    public void Show_Am(float time)
    {
        foreach (Image item in images)
        {
            item.DOFade(1f, time);
        }
        foreach (Text item in texts)
        {
            item.DOFade(1f, time);
        }
        // Invoke finds the method by its name string, so renaming Cheak_All_Jieju without updating
        // this string stops the icons from refreshing.
        Invoke("Cheak_All_Jieju", 0.5f);
    }

    public void Hide_Am(float time)
    {
        foreach (Image item in images)
        {
            item.DOFade(0f, time);
        }
        foreach (Text item in texts)
        {
            item.DOFade(0f, time);
        }
    }

    public void Init_Button()
    {
        // Called once from Start; AddListener adds to the existing listeners, so a second call
        // would make each click run twice.
        Back_Btn.onClick.AddListener(() =>
        {
            Back();
        });
        Next_btn.onClick.AddListener(() =>
        {
            Next();
        });
        Close_Btn.onClick.AddListener(()=> {
            // The 0.4 s delay below is longer than this 0.3 s fade, so the panel is deactivated
            // only after it has faded out.
            Hide_Am(0.3f);
            Invoke("Show_Menu", 0.4f);
        });
    }

    /// <summary>
    /// Hands control back to Menu_Manager and then deactivates this panel.
    /// </summary>
    public void Show_Menu()
    {
        Menu_Manager.Instance.Init_Am();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 点击下一章
    /// </summary>
    public void Next()
    {
       // Ignores the click while the pointer is still moving, so fast clicks cannot push Index
       // ahead of the animation.
       if (Can_Move==false)
        {
            return;
        }
        Index ++;
        // Move_Index reads Nums[Index], so Index must stay within Nums; the Next button is hidden
        // at 7 to stop further steps.
        Move_Index(Index);
        
        // Route 1 is gated only by Max. The other routes first need a recorded ending, then Max.
        // For example, with Max 3 on route 1, stepping to Index 4 clears the text and shows the
        // lock overlay.
        if (Main==1)
        {
            if (Index <= Max)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Get_This_Jieju(Main))
            {
                if (Index<=Max)
                {
                    Ctrl_Take(Get_Stroy(Main, Index));
                    Lock_This.gameObject.SetActive(false);
                }
                else
                {
                    // Past Max on an unlocked route, the text is cleared and the lock overlay
                    // keeps its current state.
                    Ctrl_Take("");
                }
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
        }
        


        // Index 7 is the last node of the longest routes (8 entries, 0..7), so Next is hidden
        // there and Back is hidden at 0.
        if (Index<=0)
        {
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
        }
        else if (Index>=7)
        {
            Next_btn.transform.parent.gameObject.SetActive(false);
            Back_Btn.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            Back_Btn.transform.parent.gameObject.SetActive(true);
            Next_btn.transform.parent.gameObject.SetActive(true);
        }
        

    }
    public void Back()
    {
        if (Can_Move==false)
        {
            return;
        }
        Index --;
        // The lock overlay is hidden first; the branches below may turn it back on.
        Lock_This.gameObject.SetActive(false);
        Move_Index(Index);
        
        if (Main == 1)
        {
            if (Index <= Max)
            {
                Ctrl_Take(Get_Stroy(Main, Index));
                Lock_This.gameObject.SetActive(false);
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Get_This_Jieju(Main))
            {
                if (Index <= Max)
                {
                    Ctrl_Take(Get_Stroy(Main, Index));
                    Lock_This.gameObject.SetActive(false);
                }
                else
                {
                    Ctrl_Take("");
                }
            }
            else
            {
                Ctrl_Take("");
                Lock_This.gameObject.SetActive(true);
            }
        }



        if (Index <= 0)
        {
            Back_Btn.transform.parent.gameObject.SetActive(false);
            Next_btn.transform.parent.gameObject.SetActive(true);
        }
        else if (Index >= 7)
        {
            Next_btn.transform.parent.gameObject.SetActive(false);
            Back_Btn.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            Back_Btn.transform.parent.gameObject.SetActive(true);
            Next_btn.transform.parent.gameObject.SetActive(true);
        }
        
    }

    public void UnLock(int index)
    {
        // The 0.4 s tween fades the marker to the unlocked colour instead of switching it at once.
        Nums[index].GetComponent<Image>().DOColor(YesColor, 0.4f);
    }

    public void Move_Index(int index)
    {
        // Can_Move is restored only in OnComplete, so while the 0.25 s slide runs, every Next or
        // Back click returns early.
        Can_Move = false;
        Zhizhen.transform.DOLocalMoveX(Nums[index].transform.localPosition.x, 0.25f).OnComplete(()=> {
            Can_Move = true;
        });
    }

    /// <summary>
    /// Greys every marker at once, the same as Hide_All.
    /// </summary>
    public void No_ALL()
    {
        for (int i = 0; i < Nums.Length; i++)
        {
            Nums[i].GetComponent<Image>().DOColor(NoColor, 0f);
        }
    }

    void Update()
    {

    }


    #region 故事数据
    /// <summary>
    /// Filled in Awake. Get_Stroy returns the first match, so if a (Main, index) pair were added
    /// twice, the earlier entry would win.
    /// </summary>
    public List<Story_Take> list = new List<Story_Take>();
    /// <summary>
    /// A0–A7 are the shared node texts that several routes reuse; the single-letter and
    /// letter-number strings below replace particular nodes on particular routes.
    /// </summary>
    private string A0 = "当我醒来时，我在一个巨大的玻璃箱中，四周漆黑一片\n我记不起任何事情，这里什么都没有\n玻璃箱的上面有个灯光，它非常刺眼\n我在角落中找到了一把钥匙\n随后出现了一把锁，我用钥匙打开了锁\n...\n 这是一场考验吗？";
    private string A1 = "我试图让自己保持清醒\n这里也许有什么突破口\n突然上面的灯光闪烁了一下\n随后身后出现了一个箱子\n它在创造东西...\n我走向箱子，打开了它...\n...\n里面有一个设备，我注意到它由三面环绕的棱镜组成\n也许这一切都跟它有关";
    private string A2 = "我出现在自己家中\n脑子中闪回一些片段\n透过窗户什么都看不到，客厅的灯异常的明亮\n我发现桌子上有一封信\n我按照信上的去做了\n房间里昏暗下来，我听到了敲门的声音\n...";
    private string A3 = "我发现了一个文件\n上面记录了关于“水箱”实验的事，它会是一切的源头吗？\n我在办公室里翻找\n找到了一些线索\n我拨打了求救电话\n电话的另一边似乎是一位负责人，他会救我的";
    private string A4 = "大火,大火\n当我醒来时\n我看到了一场大火，但我却无法逃离这里\n最终当火焰向我袭来\n但我似乎并没有因此受伤\n我开始越发不理解这里发生的事情了";
    private string A5 = "我看到了关于这里更多的线索\n电视机先是一阵噪音，随后播放了画面\n关于实验室的火灾\n我继续在这里探索\n似乎和其他的实验室人员取得的联系\n但当我翻到最后一页时，竟出现了之前的联系人\n所有对话都被记录的清清楚楚";
    private string A6 = "我感觉自己开始下沉\n有一双手在把我拖进深渊\n我看到了一个巨大的水箱\n有一条溺水的鱼\n我到达了另一个房间，这里我发现了更多更多\n关于实验室，关于火灾\n我才发现实验室早已成为它的“领地”\n到底何处才为真实\n我陷入了深深的绝望中";
    private string A7 = "巨大的水压，让我无法呼吸\n我拼命的向上游\n当我到达这座灯塔的时候\n我告诉自己 我已经快接近真相了\n我爬了上去\n一下！两下！\n我愤怒的将其摧毁\n巨大的水压让我无法呼吸\n当我重新醒来时,医生在给我做检查\n但我无法看清楚他的脸，手术台的灯如此亮\n我看到这里有个水箱\n我心中升起一个念头“我永远属于水箱”";

    private string B = "我来到了灯塔\n但我并没有继续向上爬\n也许真相不是这么的重要\n我现在太累了\n也许一切只是一场梦而已\n一个无法逃离的梦\n我听到一搜货轮开来\n又渐渐远去\n...\n当我再醒来时，我已经在沙发上了\n我昏昏沉沉的去开门\n门开了...";

    private string C = "现在我来到了办公室\n我对办公室的其他东西毫无兴趣\n透过这落地窗只有无尽的黑暗\n我开始尝试撞击塔\n...\n终于  我成功了\n我随着玻璃碎片重重的摔了下去\n周围一片漆黑\n我尝试着摸索前进\n却看到了之前的自己，我敲击玻璃想要提醒他\n但突然一切都消失了\n随后我又一次回到了玻璃箱中....";

    private string D1 = "我试图让自己保持清醒\n这里也许有什么突破口\n突然上面的灯光闪烁了一下\n随后身后出现了一个箱子\n它在创造东西...\n我走向箱子\n小心翼翼的打开了它...\n它没有被摔坏\n...\n里面有一个设备，我注意到它由三面环绕的棱镜组成\n也许这一切都跟它有关";
    private string D2 = "我出现在自己家中\n脑子中闪回一些片段\n透过窗户什么都看不到，客厅的灯异常的明亮\n我在这里找到了电源\n我拿出设备\n将它供上电\n然后戴上了它\n随后机器开启了\n当我进去之后才发现\n里面的画面就是我所处的水箱中\n难道......";
    private string E2 = "我出现在自己家中\n脑子中闪回一些片段\n透过窗户什么都看不到，客厅的灯异常的明亮\n我发现床下有个八音盒\n上面有我们一家的合影\n桌子上有一封信\n我按照信上的去做了\n房间里昏暗下来，我听到了敲门的声音\n..";

    private string E4 = "大火,大火\n当我醒来时\n我看到了一场大火，但我却无法逃离这里\n我想办法扑灭了它\n我走向灰烬\n看到里面有几个关于水箱实验的记录文件\n以及一张全家照\n我恍惚间，看到火的那边有个孩子\n那是我的孩子\n我再也不会离开这里了";

    private string F = "我走到卧室\n做完了需要做的一切\n我似乎早就对此有感知\n我不明白\n随后房间陷入黑暗\n...\n我感觉眼前刺眼的明亮\n才发现我正趴在桌子上\n不断的书写信中的内容\n眼前的台灯异常明亮\n我起身走向窗边\n外面异常的黑暗,什么都看不到";

    private string G = "我到达了另一个房间，这里我发现了更多更多\n关于实验室，关于火灾\n我才发现实验室早已成为它的“领地”\n我听到了几声敲门的声音\n但我并没有选择去开门\n我没有理会门的那边\n我发现房间变得愈发昏暗\n最终陷入了死寂\n在黑暗中我似乎看到了一个水箱\n里面有条溺死的鱼，那条鱼就是我";

    private string H = "巨大的水压，让我无法呼吸\n我拼命的向上游\n当我到达这座灯塔的时候\n我告诉自己 我已经快接近真相了\n我爬了上去\n一下！两下！\n我愤怒的将其摧毁\n巨大的水压让我无法呼吸\n当我重新醒来时,我出现在一间审讯室内\n刺眼的灯光让我无法看清周围的一切\n我心中升起一个念头“我永远属于水箱”";

    private string I = "我拼命的向上游\n当我到达这座灯塔的时候\n我告诉自己 我已经快接近真相了\n我爬了上去\n但我并没有摧毁它，我被它吸引了\n我听到外面传来海鸥的叫声\n越来越远...\n我内心激动万分\n忍不住去抚摸它\n此刻我竟有种想法\n它就是我的一切";

    private string J = "我到达了另一个房间，这里我发现了更多更多\n关于实验室，关于火灾\n八音盒从我的身上掉下\n响起了静谧的音乐\n随后是一阵急促的敲门声\n我打开门\n发现竟是一位医生\n难道在这之中，我得了某种幻想症\n可还没等我反应\n我又被关进了病房\n这里的灯异常明亮";

    #endregion

    /// <summary>
    /// 获取故事 
    /// </summary>
    /// <param name="Main"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public string Get_Stroy(int Main,int index)
    {
        // Linear search over all entries; with about 60 nodes the cost is small.
        foreach (var item in list)
        {
            if (item.Main==Main)
            {
                if (item.index==index)
                {
                    return item.take;
                }
            }
        }
        // An empty string means there is no node at that position; callers pass it to Ctrl_Take,
        // which shows a blank text.
        return "";
    }
    /// <summary>
    /// 获取此索引路线最大节点数
    /// </summary>
    /// <param name="main"></param>
    /// <returns></returns>
    public int Get_This_Line_Max(int main)
    {
        int count = 0;
        foreach (var item in list)
        {
            if (item.Main==main)
            {
                count++;
            }
        }
        // The entry count minus one is the last node index: route 2 has 8 entries and gives 7. A
        // route with no entries gives -1.
        return count-1;
    }

    /// <summary>
    /// 获取进度
    /// </summary>
    public int Get_Max_Num()
    {
        // Side effect: reloads Part_Line_List, which Get_This_Jieju then reads.
        Part_Line_List = Save.Load_Data_PartLine();
        int max = 0;
        foreach (var item in Part_Line_List)
        {
            // Starting from 0 means an empty save, or one with only non-positive Parte values,
            // gives 0, which still unlocks node 0.
            if (item.Parte > max)
            {
                max = item.Parte;
            }
        }
        return max;
    }


    #region 剧情节点

    public List<Part_Line> Part_Line_List = new List<Part_Line>();

    /// <summary>
    /// Runs before Start, so list is ready when Start reads list[0]. Route lengths: routes 1, 2, 8
    /// and 9 have 8 nodes; routes 7 and 10 have 7; route 5 has 5; route 3 has 4; routes 4 and 6
    /// have 3.
    /// </summary>
    private void Awake()
    {
        list.Add(new Story_Take(1,0,A0));
        list.Add(new Story_Take(1,1,A1));
        list.Add(new Story_Take(1,2,A2));
        list.Add(new Story_Take(1,3,A3));
        list.Add(new Story_Take(1,4,A4));
        list.Add(new Story_Take(1,5,A5));
        list.Add(new Story_Take(1,6,A6));
        list.Add(new Story_Take(1,7,A7));

        list.Add(new Story_Take(2,0,A0));
        list.Add(new Story_Take(2,1,A1));
        list.Add(new Story_Take(2,2,A2));
        list.Add(new Story_Take(2,3,A3));
        list.Add(new Story_Take(2,4,A4));
        list.Add(new Story_Take(2,5,A5));
        list.Add(new Story_Take(2,6,A6));
        list.Add(new Story_Take(2,7,B));
        

        // 3
        list.Add(new Story_Take(3, 0, A0));
        list.Add(new Story_Take(3, 1, A1));
        list.Add(new Story_Take(3, 2, A2));
        list.Add(new Story_Take(3, 3, C));

        // 4
        list.Add(new Story_Take(4, 0, A0));
        list.Add(new Story_Take(4, 1, D1));
        list.Add(new Story_Take(4, 2, D2));

        // 5
        list.Add(new Story_Take(5, 0, A0));
        list.Add(new Story_Take(5, 1, A1));
        list.Add(new Story_Take(5, 2, E2));
        list.Add(new Story_Take(5, 3, A3));
        list.Add(new Story_Take(5, 4, E4));

        // 6
        list.Add(new Story_Take(6, 0, A0));
        list.Add(new Story_Take(6, 1, A1));
        list.Add(new Story_Take(6, 2, F));

        // 7
        list.Add(new Story_Take(7, 0, A0));
        list.Add(new Story_Take(7, 1, A1));
        list.Add(new Story_Take(7, 2, A2));
        list.Add(new Story_Take(7, 3, A3));
        list.Add(new Story_Take(7, 4, A4));
        list.Add(new Story_Take(7, 5, A5));
        list.Add(new Story_Take(7, 6, G));

        // 8
        list.Add(new Story_Take(8, 0, A0));
        list.Add(new Story_Take(8, 1, A1));
        list.Add(new Story_Take(8, 2, A2));
        list.Add(new Story_Take(8, 3, A3));
        list.Add(new Story_Take(8, 4, A4));
        list.Add(new Story_Take(8, 5, A5));
        list.Add(new Story_Take(8, 6, A6));
        list.Add(new Story_Take(8, 7, H));

        // 9
        list.Add(new Story_Take(9, 0, A0));
        list.Add(new Story_Take(9, 1, A1));
        list.Add(new Story_Take(9, 2, A2));
        list.Add(new Story_Take(9, 3, A3));
        list.Add(new Story_Take(9, 4, A4));
        list.Add(new Story_Take(9, 5, A5));
        list.Add(new Story_Take(9, 6, A6));
        list.Add(new Story_Take(9, 7, I));


        // 10
        list.Add(new Story_Take(10, 0, A0));
        list.Add(new Story_Take(10, 1, A1));
        list.Add(new Story_Take(10, 2, A2));
        list.Add(new Story_Take(10, 3, A3));
        list.Add(new Story_Take(10, 4, A4));
        list.Add(new Story_Take(10, 5, A5));
        list.Add(new Story_Take(10, 6, J));
    }

    #endregion

    /// <summary>
    /// Every story text change goes through here, including the empty text used for locked or
    /// missing nodes.
    /// </summary>
    public void Ctrl_Take(string take)
    {
        Take_UI.text = "";
        Take_UI.text = take;
    }

}
