/*
 * Runs the narration and story flow of a game where the player arranges words on a board into
 * phrases. Go_Next sends each phrase, based on the current Part, to a Part_N_Set handler. That
 * handler either matches exact phrases or falls back to Cheak_Obj_pos, which tests how words sit
 * relative to each other. Every reply is a Line pair looked up in All_Take_List and typed one line
 * at a time by Set_Mess. When the last line ends, Get_Line_Next passes the same pair to its group
 * handler, which rebuilds the board, sets progress flags and writes Save_Node checkpoints. Longer
 * scenes and all endings run as numbered chains of Take_Ctrl long texts, continued through
 * Long_Take_Over, TakeLong_index and Go_Back_One.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TapTap.Common; //导入Common SDK部分的类和API
using UnityEngine.Diagnostics;

public class Stroy_Line : MonoBehaviour
{
    /// <summary>
    /// The story-line set being followed. Run_Story_Line picks it from story_line_list by position,
    /// and Add_Need reads its index to move on to the next set once the string[] Set_Mess overload
    /// finishes its last line.
    /// </summary>
    [SerializeField] public Story_Line_Set Need_story_Line_Set;
    /// <summary>
    /// Ordered list of data-driven story steps. Init_Story appends one, and Run_Story_Line indexes
    /// it directly, so any index passed there must be below Count or the List indexer throws.
    /// </summary>
    public List<Story_Line_Set> story_line_list = new List<Story_Line_Set>();

    /// <summary>
    /// Lookup table from a (Main_Or_The, index) pair to narration lines, filled once by Init_Take
    /// in Awake. Get_Line_Take, Get_Line_Lock and Get_lock_Line return the first matching entry,
    /// while Set_Line_lock marks every entry with that pair.
    /// </summary>
    public List<Line_Stor> All_Take_List = new List<Line_Stor>();

    /// <summary>
    /// Record of reached chapters and endings. Add_Part_Line appends to it and saves it straight
    /// away, and Start replaces it with the saved copy.
    /// </summary>
    public List<Part_Line> Part_Line_List = new List<Part_Line>();

    /// <summary>
    /// Narration text that both Set_Mess overloads and End_TEshu_Mess clear and retype line by
    /// line. Go_Back_One cases 6, 7, 8 and 11 reactivate its GameObject before narrating.
    /// </summary>
    public Text text;

    /// <summary>
    /// Object carrying Set_Change_Text. Start_TakePanel and Wait_Craet_DuiHua_Wt activate it and
    /// start the numbered sequence they are given.
    /// </summary>
    public GameObject Take_Obj;

    public int Story_Line;

    /// <summary>
    /// Main_Other and index hold the group and index of the narration most recently started.
    /// Set_Mess writes both as soon as a reply begins.
    /// </summary>
    public int Main_Other = 0;

    /// <summary>
    /// Part_0_Set compares this with 4 to answer 查看角落. Every reply overwrites it, including stock
    /// group-1 replies, so the test sees the last reply played rather than the furthest story step
    /// reached.
    /// </summary>
    public int index;

    private Story_Line_Set story_Line_Set;

    /// <summary>
    /// True while Set_Mess is stepping through lines. It is cleared after the final 1.5 s wait, not
    /// when the last tween completes.
    /// </summary>
    public bool Takeing;
    /// <summary>
    /// Set by Main_Line_2 case 22 after the music box scene. From then on the bare word 汇报 in
    /// Part_2_Set shows the longer report (3,36) instead of (3,15).
    /// </summary>
    public bool Read_JT_A;
    public int lockindex;

    public bool Open_GuiZi;

    public int Part_3_time = 5;

    /// <summary>
    /// Once Main_Line_2 case 5 sets this, reopening the wardrobe (Main_Line_2 case 3) adds 台灯
    /// instead of the five colour words.
    /// </summary>
    public bool Can_Taideng;

    /// <summary>
    /// Set by Main_Line_2 case 7 after the wardrobe is carried out. With Deng false it leads to
    /// End_part_2, and Wait_Creat_Keting then adds 柜 to the living-room board.
    /// </summary>
    public bool Woshi;

    /// <summary>
    /// True while the living-room board is built (Wait_Creat_Keting) and false for the bedroom
    /// (Wait_Creat_Woshi). Part_1_Set only tries its Cheak_Myself_Pos exit test while this is true.
    /// </summary>
    public bool Dic_Dir;

    /// <summary>
    /// Set when the letter is read (Main_Line_2 case 16). Wait_Loading uses it to choose between
    /// continuing with line (2,17) and playing the ending-6 narration.
    /// </summary>
    public bool Cheak_Mess = false;

    /// <summary>
    /// True while a computer board is up. While unlock_Diannao is still false, any unmatched Part 2
    /// phrase is answered as a wrong password, line (3,5).
    /// </summary>
    public bool Now_DianNao = false;

    /// <summary>
    /// Scratch list for board rebuilds. Each case assigns a fresh List before filling it, so a
    /// Wait_Creat_Obj coroutine still holding the earlier list is not disturbed.
    /// </summary>
    private List<Wait_Craet_Obj> list;
    /// <summary>
    /// Starts true and turns false when the lamp is switched off (Main_Line_2 case 6). Together
    /// with Woshi it gates End_part_2, and while false the bedroom board includes 台灯.
    /// </summary>
    public bool Deng = true;

    /// <summary>
    /// Set by Main_Line_3 case 7 once the desk has been inspected. Every later office rebuild then
    /// offers 电脑 and 手机 in place of 桌.
    /// </summary>
    public bool See_Zuozi;

    /// <summary>
    /// Set by Main_Line_3 case 34. It sends Main_Line_4 case 14 into the ending-5 chain and
    /// Cheak_Look into the take_30 chain instead of their normal continuations.
    /// </summary>
    public bool JT_C;

    /// <summary>
    /// lockA, LockB and LockC are set by Main_Line_4 cases 8, 9 and 14, after 文件1, 文件2 and 照片 are
    /// read. Whichever case completes the set moves on to line (4,11).
    /// </summary>
    public bool lockA;
    public bool LockB;
    public bool LockC;

    /// <summary>
    /// Set with Daojishi_obj in Main_Line_4 case 4. Daojishi_obj keeps the object Add_New_Text_Pos
    /// returned for the word 五.
    /// </summary>
    public bool Can_daojishi;

    public GameObject Daojishi_obj;

    /// <summary>
    /// Starts true. Wait_Creat_Computer only builds the password board (电脑, 需, 输入, 密码 and the
    /// digits 1 to 5) while it is true.
    /// </summary>
    public bool Computer_Lock = true;

    public bool yi;
    public bool mu;
    public bool WenJian;
    /// <summary>
    /// Handle to the running Creat_Fire coroutine. Main_Line_4 case 3 stops any earlier one before
    /// starting a new one, so only one spawner adds 火 at a time.
    /// </summary>
    public Coroutine craet_Fire;

    /// <summary>
    /// The latest checkpoint. Each save builds a new Save_Node rather than changing the old one, so
    /// Wait_Save_Node, which holds a reference for one second, still saves the values it was given.
    /// </summary>
    private Save_Node Node = new Save_Node();
    /// <summary>
    /// Reusable Wait_Craet_Obj slots overwritten by several rebuilds. The order in which each case
    /// adds them to list decides the order Wait_Creat_Obj creates the words.
    /// </summary>
    public Wait_Craet_Obj one1;
    public Wait_Craet_Obj two1;
    public Wait_Craet_Obj four1;
    public Wait_Craet_Obj three1;
    /// <summary>
    /// True while a clock board is shown (Main_Line_5 cases 7 and 12). Main_Line_5 cases 9, 11 and
    /// 17 clear it.
    /// </summary>
    public bool Is_Timeing = false;
    /// <summary>
    /// Guards Main_Line_6 case 14 so 敲击 is added to the board only once. Main_Line_6 cases 10 to 12
    /// include 敲击 in their rebuilds while this is set.
    /// </summary>
    public bool qiaoji = false;
    public bool Q = false;
    /// <summary>
    /// True while the wall-scratch board from Main_Line_6 case 9 is up. Cheak_Obj_pos then tests
    /// the 十/八 and 大/可 stacking and skips the chair test.
    /// </summary>
    public bool Look_wall = false;

    public float End_Time;

    public bool Now_Can_Time = false;

    /// <summary>
    /// First line of the last array passed to Start_Set_Mess(Line, string[]). Cheak_Timeing stores
    /// the entered time here, and Main_Line_5 case 11 resets it to empty.
    /// </summary>
    public string takeTime = "";

    /// <summary>
    /// Handle for the 180 s Wait_Do_End timer started by Main_Line_6 case 30. 爬楼梯 stops it and
    /// clears Can_End, so the take_19 ending can no longer start.
    /// </summary>
    public Coroutine coroutine_end;

    public bool Can_End = false;

    /// <summary>
    /// look_Baozhi, look_ZaoPian and look_Shu are set by Main_Line_6 cases 29, 20 and 19.
    /// Cheak_Look only acts once all three are true.
    /// </summary>
    public bool look_Baozhi = false;
    public bool look_ZaoPian = false;
    public bool look_Shu = false;

    /// <summary>
    /// Makes the first arrival in the living room (Main_Line_2 case 1) open panel 0 exactly once.
    /// Later arrivals only rebuild the board.
    /// </summary>
    public bool Chufa_Juqing = false;

    public GameObject JieJu_Panel;

    /// <summary>
    /// True when the box was opened with 木 (Main_Line case 13) and false when it was smashed (case
    /// 12). It chooses between take0_15 and take0_14 for 带上设备, and in the dream home it adds 设备 and
    /// 垫.
    /// </summary>
    public bool No_Damage_Shebei = false;

    /// <summary>
    /// Part 0 step counter read by Part_0_Set. It is 0 at the start, 1 after the lock opens
    /// (Main_Line case 7), and 2 once the box appears (Main_Line case 8 or S_Set case 1).
    /// </summary>
    public int Main_Steps = 0;

    /// <summary>
    /// Picks the panel at the end of the take_10 chain in Long_Take_Over case 10: 47 when false, 40
    /// when true.
    /// </summary>
    public bool Answer_Results = false;

    /// <summary>
    /// Allows Creat_Fire to add more 火. Main_Line_4 case 3 sets it, and the first time
    /// Cheak_Obj_pos puts out a fire it is cleared, so no new fire appears after that.
    /// </summary>
    public bool Fire_Run = false;

    /// <summary>
    /// Set in Awake. Because Awake runs before any Start, other scripts can use this handle and the
    /// filled lookup table from their own Start.
    /// </summary>
    public static Stroy_Line Instance;


    /// <summary>
    /// Set by Main_Line_2 case 21 when the small key is found under the table. Main_Line_2 case 14
    /// opens the box from under the bed, via line (2,22), only after this.
    /// </summary>
    public bool Part_1_Yaoshi = false;
    /// <summary>
    /// Becomes true after 手机查电. Before that, 查手机 only reports the flat battery, line (3,8).
    /// </summary>
    public bool phone = false;

    /// <summary>
    /// True while the dial board is shown. Any unmatched Part 2 phrase then plays the failed call
    /// (3,11), and Main_Line_3 case 11 clears the flag.
    /// </summary>
    public bool Go_Phone = false;

    /// <summary>
    /// Set by a correct password phrase. After that, 查电脑 opens the desktop (3,13) directly instead
    /// of the password board.
    /// </summary>
    public bool unlock_Diannao;

    /// <summary>
    /// Counts 查窗 attempts. Attempts 1 to 4 play lines (3,18), (3,21), (3,22) and (3,23), and every
    /// later attempt plays (3,38).
    /// </summary>
    public int Cheak_Chuanghu;

    /// <summary>
    /// Counts 撞窗 attempts. Attempts 1 to 6 play lines (3,24) to (3,29), the seventh starts the
    /// ending-3 chain, and later attempts match no inner branch.
    /// </summary>
    public int ZhuangChuang;

    /// <summary>
    /// False until the first 移动 in Part 5. That first try plays (6,2), and every later one goes
    /// through Start_Line to (6,3), which adds 手电筒.
    /// </summary>
    public bool move;

    /// <summary>
    /// Set by Main_Line_6 case 5. Part 5 查看 then starts (6,7), which adds 门 and 墙, instead of
    /// playing (6,1).
    /// </summary>
    public bool is_House;

    /// <summary>
    /// Set when the door is inspected in Part 5. Standing on the chair afterwards plays (6,14),
    /// which leads to 敲击, instead of (6,13).
    /// </summary>
    public bool Move_Men;

    /// <summary>
    /// True only during the opening narration started by Init_Game. It makes Set_Mess continue
    /// after its loop rather than from the last tween, and Main_Line case 1 clears it.
    /// </summary>
    public bool init;

    /// <summary>
    /// Selects the Part_N_Set handler in Go_Next and is used by several Cheak_Obj_pos tests.
    /// Main_Line cases 14 and 15 set 1, Main_Line_2 case 17 sets 2, Go_Back_One case 3 sets 3 and
    /// Main_Line_5 case 17 sets 5. Load_Part copies the saved value.
    /// </summary>
    public int Part;

    public bool End_T = false;

    /// <summary>
    /// Registers each narration array under its pair. The groups match the branches of
    /// Get_Line_Next: 0 to Main_Line, 2 to 6 to Main_Line_2 to Main_Line_6, 9 to Jieju_Line, 10 to
    /// S_Set, and 1 to The_Line. Lookups scan in insertion order, so order only matters if a pair
    /// is ever repeated.
    /// </summary>
    private void Init_Take()
    {
        All_Take_List.Add(new Line_Stor(1, 0, take1_0));
        All_Take_List.Add(new Line_Stor(1, 1, take1_1));
        All_Take_List.Add(new Line_Stor(1, 2, take1_2));
        All_Take_List.Add(new Line_Stor(1, 6, take1_6));
        All_Take_List.Add(new Line_Stor(1, 7, take1_7));
        All_Take_List.Add(new Line_Stor(1, 8, take1_8));
        All_Take_List.Add(new Line_Stor(1, 9, take1_9));
        All_Take_List.Add(new Line_Stor(1, 10, take1_10));
        All_Take_List.Add(new Line_Stor(1, 11, take1_11));
        All_Take_List.Add(new Line_Stor(1, 12, take1_12));
        All_Take_List.Add(new Line_Stor(0, 1, take0_1));
        All_Take_List.Add(new Line_Stor(0, 2, take0_2));
        All_Take_List.Add(new Line_Stor(0, 3, take0_3));
        All_Take_List.Add(new Line_Stor(0, 4, take0_4));
        All_Take_List.Add(new Line_Stor(0, 5, take0_5));
        All_Take_List.Add(new Line_Stor(0, 6, take0_6));
        All_Take_List.Add(new Line_Stor(0, 7, take0_7));
        All_Take_List.Add(new Line_Stor(0, 8, take0_8));
        All_Take_List.Add(new Line_Stor(0, 9, take0_9));
        All_Take_List.Add(new Line_Stor(0, 10, take0_10));
        All_Take_List.Add(new Line_Stor(0, 11, take0_11));
        All_Take_List.Add(new Line_Stor(0, 12, take0_12));
        All_Take_List.Add(new Line_Stor(0, 13, take0_13));
        All_Take_List.Add(new Line_Stor(0, 14, take0_14));
        All_Take_List.Add(new Line_Stor(0, 15, take0_15));
        All_Take_List.Add(new Line_Stor(0, 16, take0_16));
        All_Take_List.Add(new Line_Stor(0, 17, take0_17));
        All_Take_List.Add(new Line_Stor(0, 18, take0_18));
        All_Take_List.Add(new Line_Stor(0, 19, take0_19));
        All_Take_List.Add(new Line_Stor(0, 20, take0_20));
        All_Take_List.Add(new Line_Stor(0, 21, take0_21));
        All_Take_List.Add(new Line_Stor(2, 1, takeMain_1_1));
        All_Take_List.Add(new Line_Stor(2, 2, takeMain_1_2));
        All_Take_List.Add(new Line_Stor(2, 3, takeMain_1_3));
        All_Take_List.Add(new Line_Stor(2, 4, takeMain_1_4));
        All_Take_List.Add(new Line_Stor(2, 5, takeMain_1_5));
        All_Take_List.Add(new Line_Stor(2, 6, takeMain_1_6));
        All_Take_List.Add(new Line_Stor(2, 7, takeMain_1_7));
        All_Take_List.Add(new Line_Stor(2, 8, takeMain_1_8));
        All_Take_List.Add(new Line_Stor(2, 9, takeMain_1_9));
        All_Take_List.Add(new Line_Stor(2, 10, takeMain_1_10));
        All_Take_List.Add(new Line_Stor(2, 11, takeMain_1_11));
        All_Take_List.Add(new Line_Stor(2, 12, takeMain_1_12));
        All_Take_List.Add(new Line_Stor(2, 13, takeMain_1_13));
        All_Take_List.Add(new Line_Stor(2, 14, takeMain_1_14));
        All_Take_List.Add(new Line_Stor(2, 15, takeMain_1_15));
        All_Take_List.Add(new Line_Stor(2, 16, takeMain_1_16));
        All_Take_List.Add(new Line_Stor(2, 17, takeMain_1_17));
        All_Take_List.Add(new Line_Stor(2, 18, takeMain_1_18));
        All_Take_List.Add(new Line_Stor(2, 19, takeMain_1_19));
        All_Take_List.Add(new Line_Stor(2, 20, takeMain_1_20));
        All_Take_List.Add(new Line_Stor(2, 21, takeMain_1_21));
        All_Take_List.Add(new Line_Stor(2, 22, takeMain_1_22));
        All_Take_List.Add(new Line_Stor(2, 23, takeMain_1_23));
        All_Take_List.Add(new Line_Stor(3, 1, takeMain_3_1));
        All_Take_List.Add(new Line_Stor(3, 2, takeMain_3_2));
        All_Take_List.Add(new Line_Stor(3, 3, takeMain_3_3));
        All_Take_List.Add(new Line_Stor(3, 4, takeMain_3_4));
        All_Take_List.Add(new Line_Stor(3, 5, takeMain_3_5));
        All_Take_List.Add(new Line_Stor(3, 6, takeMain_3_6));
        All_Take_List.Add(new Line_Stor(3, 7, takeMain_3_7));
        All_Take_List.Add(new Line_Stor(3, 8, takeMain_3_8));
        All_Take_List.Add(new Line_Stor(3, 9, takeMain_3_9));
        All_Take_List.Add(new Line_Stor(3, 10, takeMain_3_10));
        All_Take_List.Add(new Line_Stor(3, 11, takeMain_3_11));
        All_Take_List.Add(new Line_Stor(3, 12, takeMain_3_12));
        All_Take_List.Add(new Line_Stor(3, 13, takeMain_3_13));
        All_Take_List.Add(new Line_Stor(3, 14, takeMain_3_14));
        All_Take_List.Add(new Line_Stor(3, 15, takeMain_3_15));
        All_Take_List.Add(new Line_Stor(3, 16, takeMain_3_16));
        All_Take_List.Add(new Line_Stor(3, 17, takeMain_3_17));
        All_Take_List.Add(new Line_Stor(3, 18, takeMain_3_18));
        All_Take_List.Add(new Line_Stor(3, 19, takeMain_3_19));
        All_Take_List.Add(new Line_Stor(3, 20, takeMain_3_20));
        All_Take_List.Add(new Line_Stor(3, 21, takeMain_3_21));
        All_Take_List.Add(new Line_Stor(3, 22, takeMain_3_22));
        All_Take_List.Add(new Line_Stor(3, 23, takeMain_3_23));
        All_Take_List.Add(new Line_Stor(3, 24, takeMain_3_24));
        All_Take_List.Add(new Line_Stor(3, 25, takeMain_3_25));
        All_Take_List.Add(new Line_Stor(3, 26, takeMain_3_26));
        All_Take_List.Add(new Line_Stor(3, 27, takeMain_3_27));
        All_Take_List.Add(new Line_Stor(3, 28, takeMain_3_28));
        All_Take_List.Add(new Line_Stor(3, 29, takeMain_3_29));
        All_Take_List.Add(new Line_Stor(3, 30, takeMain_3_30));
        All_Take_List.Add(new Line_Stor(3, 31, takeMain_3_31));
        All_Take_List.Add(new Line_Stor(3, 32, takeMain_3_32));
        All_Take_List.Add(new Line_Stor(3, 33, takeMain_3_33));
        All_Take_List.Add(new Line_Stor(3, 34, takeMain_3_34));
        All_Take_List.Add(new Line_Stor(3, 35, takeMain_3_35));
        All_Take_List.Add(new Line_Stor(3, 36, takeMain_3_36));
        All_Take_List.Add(new Line_Stor(3, 37, takeMain_3_37));
        All_Take_List.Add(new Line_Stor(3, 38, takeMain_3_38));
        // Lines (3,40) and (3,41) are started by Go_Back_One cases 20 and 21. When they end,
        // Main_Line_3 cases 40 and 41 save and rebuild the office board.
        All_Take_List.Add(new Line_Stor(3, 40, GG_Time_40));
        All_Take_List.Add(new Line_Stor(3, 41, GG_Time41));
        All_Take_List.Add(new Line_Stor(4, 1, takeMain_4_1));
        All_Take_List.Add(new Line_Stor(4, 2, takeMain_4_2));
        All_Take_List.Add(new Line_Stor(4, 3, takeMain_4_3));
        All_Take_List.Add(new Line_Stor(4, 4, takeMain_4_4));
        All_Take_List.Add(new Line_Stor(4, 5, takeMain_4_5));
        All_Take_List.Add(new Line_Stor(4, 6, takeMain_4_6));
        All_Take_List.Add(new Line_Stor(4, 7, takeMain_4_7));
        All_Take_List.Add(new Line_Stor(4, 8, takeMain_4_8));
        All_Take_List.Add(new Line_Stor(4, 9, takeMain_4_9));
        All_Take_List.Add(new Line_Stor(4, 10, takeMain_4_10));
        All_Take_List.Add(new Line_Stor(4, 11, takeMain_4_11));
        All_Take_List.Add(new Line_Stor(4, 13, takeMain_4_13));
        All_Take_List.Add(new Line_Stor(4, 14, takeMain_4_14));
        All_Take_List.Add(new Line_Stor(4, 15, takeMain_4_15));
        All_Take_List.Add(new Line_Stor(5, 1, takeMain_5_1));
        All_Take_List.Add(new Line_Stor(5, 2, takeMain_5_2));
        All_Take_List.Add(new Line_Stor(5, 3, takeMain5_3));
        All_Take_List.Add(new Line_Stor(5, 4, takeMain5_4));
        All_Take_List.Add(new Line_Stor(5, 5, takeMain5_5));
        All_Take_List.Add(new Line_Stor(5, 6, takeMain5_6));
        All_Take_List.Add(new Line_Stor(5, 7, takeMain5_7));
        All_Take_List.Add(new Line_Stor(5, 8, takeMain5_8));
        All_Take_List.Add(new Line_Stor(5, 9, takeMain5_9));
        All_Take_List.Add(new Line_Stor(5, 10, takeMain5_10));
        All_Take_List.Add(new Line_Stor(5, 11, takeMain5_11));
        All_Take_List.Add(new Line_Stor(5, 12, takeMain5_12));
        All_Take_List.Add(new Line_Stor(5, 13, takeMain5_13));
        All_Take_List.Add(new Line_Stor(5, 14, takeMain5_14));
        All_Take_List.Add(new Line_Stor(5, 15, takeMain5_15));
        All_Take_List.Add(new Line_Stor(5, 16, takeMain5_16));
        All_Take_List.Add(new Line_Stor(5, 17, takeMain5_17));
        All_Take_List.Add(new Line_Stor(6, 1, takeMain6_1));
        All_Take_List.Add(new Line_Stor(6, 2, takeMain6_2));
        All_Take_List.Add(new Line_Stor(6, 3, takeMain6_3));
        All_Take_List.Add(new Line_Stor(6, 4, takeMain6_4));
        All_Take_List.Add(new Line_Stor(6, 5, takeMain6_5));
        All_Take_List.Add(new Line_Stor(6, 6, takeMain6_6));
        All_Take_List.Add(new Line_Stor(6, 7, takeMain6_7));
        All_Take_List.Add(new Line_Stor(6, 8, takeMain6_8));
        All_Take_List.Add(new Line_Stor(6, 9, takeMain6_9));
        All_Take_List.Add(new Line_Stor(6, 10, takeMain6_10));
        All_Take_List.Add(new Line_Stor(6, 11, takeMain6_11));
        All_Take_List.Add(new Line_Stor(6, 12, takeMain6_12));
        All_Take_List.Add(new Line_Stor(6, 13, takeMain6_13));
        All_Take_List.Add(new Line_Stor(6, 14, takeMain6_14));
        All_Take_List.Add(new Line_Stor(6, 15, takeMain6_15));
        All_Take_List.Add(new Line_Stor(6, 16, takeMain6_16));
        All_Take_List.Add(new Line_Stor(6, 17, takeMain6_17));
        All_Take_List.Add(new Line_Stor(6, 18, takeMain6_18));
        All_Take_List.Add(new Line_Stor(6, 19, takeMain6_19));
        All_Take_List.Add(new Line_Stor(6, 20, takeMain6_20));
        All_Take_List.Add(new Line_Stor(6, 21, takeMain6_21));
        All_Take_List.Add(new Line_Stor(6, 22, takeMain6_22));
        All_Take_List.Add(new Line_Stor(6, 29, takeMain6_29));
        All_Take_List.Add(new Line_Stor(6, 30, takeMain6_30));
        All_Take_List.Add(new Line_Stor(6, 31, takeMain6_31));
        All_Take_List.Add(new Line_Stor(6, 32, takeMain6_32));
        All_Take_List.Add(new Line_Stor(6, 33, takeMain6_33));
        All_Take_List.Add(new Line_Stor(6, 40, takeMain6_40));
        All_Take_List.Add(new Line_Stor(6, 41, takeMain6_41));
        // The group-9 entries are added in the order 6, 2, 3. That is harmless because every
        // lookup matches on both numbers.
        All_Take_List.Add(new Line_Stor(9, 6, jieju_6));
        All_Take_List.Add(new Line_Stor(9, 2, jieju2));
        All_Take_List.Add(new Line_Stor(9, 3, jieju_3));
        // Group-10 narration ends in S_Set, which rebuilds the board for the matching stage.
        All_Take_List.Add(new Line_Stor(10, 1, take10_1));
        All_Take_List.Add(new Line_Stor(10, 2, take10_2));
        All_Take_List.Add(new Line_Stor(10, 3, take10_3));
    }
    /// <summary>
    /// Group-1 arrays are stock replies. (1,1) is the fallback whenever a phrase matches nothing,
    /// and (1,6) and (1,7) answer 查看角落.
    /// </summary>
    private string[] take1_0 =
    {
        "我也不知道我在说什么"
    };
    private string[] take1_1 =
    {
        "这句话似乎没有任何意义"
    };

    private string[] take1_2 =
    {
        "我不明白"
    };

    private string[] take1_6 =
    {
        "就像所有规则的矩形，也许我该过去看看"
    };

    private string[] take1_7 =
    {
        "我已经看过了"
    };

    private string[] take1_8 =
    {
        "我已经在角落了"
    };

    /// <summary>
    /// What Start_Line plays for a pair that has already been played and has no lock_line of its
    /// own.
    /// </summary>
    private string[] take1_9 =
   {
        "已经这样做过了"
    };

    /// <summary>
    /// Played for phrases containing 我锁. Part_0_Set also passes the phrase to Remind_Text a second
    /// time with 锁 replaced by 说.
    /// </summary>
    private string[] take1_10 =
    {
        "我朝着房间喊了一声",
        "这空箱中传来阵阵回音，再无任何其他的回应"
    };

    private string[] take1_11 =
    {
        "怎么了？",
        "想打使命召唤了吗~"
    };

    /// <summary>
    /// Reply to 查看设备 in Part 0.
    /// </summary>
    private string[] take1_12 =
    {
        "这是由三块高清显示屏排列和头戴组成的",
        "在设备的右上角印有一个倒三角Logo",
        "除此之外机身印有“连接一切”的标语 "
    };
    private string[] take1_13 =
    {
        "它就在那边",
    };



    /// <summary>
    /// Opening narration. Init_Game plays it with init set, and when it ends Main_Line case 1
    /// builds the first board of 我 and 移动.
    /// </summary>
    private string[] take0_1 =
    {
        "我的脑子有些昏沉，似乎睡了很久",
        "我慢慢的起身",
        "然后环顾了一下四周",
        "这是一件由玻璃制成的空房",
        "似乎还有灯光从头顶照射下来",
        "周围死一般的寂静",
        "这有些奇怪，我为什么会在这",
        "也许我该试着四处走走",
    };

    private string[] take0_2 =
    {
        "我向前移动着，这里似乎什么都没有"
    };

    /// <summary>
    /// The first 我移动 while Main_Steps is 0 plays this. Main_Line case 3 then adds 角落 and 查看, and
    /// because Start_Line locks (0,3), a repeat gets (1,9).
    /// </summary>
    private string[] take0_3 =
    {
        "我向前移动着，突然发现角落里似乎有个东西"
    };


    /// <summary>
    /// When this ends, Main_Line case 4 swaps the word 角落 for 钥匙.
    /// </summary>
    private string[] take0_4 =
    {
        "我慢慢的移动到角落",
        "发现了一把 钥匙"
    };

    /// <summary>
    /// When this ends, Main_Line case 5 adds the word 锁.
    /// </summary>
    private string[] take0_5 =
    {
        "我简单查看了一下钥匙，银白色的表面有些泛黄",
        "在钥匙孔的地方还印有Lock的字样"
    };

    private string[] take0_6 =
   {
        "这次我拿起钥匙，仔细的端详，“Lock”？锁"
    };

    /// <summary>
    /// Several exact key-and-lock phrases start this. When it ends, Main_Line case 7 removes 锁 and
    /// 钥匙 and sets Main_Steps to 1.
    /// </summary>
    private string[] take0_7 =
    {
        "我将钥匙插入锁中，然后转动钥匙",
        "锁被打开了",
        "正在我疑惑的时候，钥匙和锁从我手中消失了",
        "这是考验吗？或是一场教学？",
        "玻璃罩外侧，突然传来了一阵敲打声"
    };

    /// <summary>
    /// Its line 头顶的灯光突然闪了一下 triggers a camera flicker in Set_Mess. When it ends, Main_Line case 8
    /// adds 箱, sets Main_Steps to 2 and saves a special checkpoint.
    /// </summary>
    private string[] take0_8 =
   {
        "我移动到那里，什么都没有",
        "透过玻璃罩什么都看不到",
        "只有无尽的黑暗",
        "...",
        "头顶的灯光突然闪了一下",
        "随后身后砰的一声，出现了一个大箱子"
    };

    /// <summary>
    /// When this ends, Main_Line case 9 adds the word 标签.
    /// </summary>
    private string[] take0_9 =
    {
        "我移动到箱子旁边",
        "它长度和宽度都在一米左右",
        "这里装着什么呢？",
        "我注意到箱子上方贴着一个白色的金属标签"
    };

    /// <summary>
    /// Started with Start_Set_Mess rather than Start_Line, so 查看标签 can be repeated without turning
    /// into the stock (1,9) reply.
    /// </summary>
    private string[] take0_10 =
    {
        "-合格证-",
        "- 产品名称  :  [新位面头戴设备] -",
        "- 产品编号:114 -",
        " 生产日期:2035.11.4 ",
        " 签收状态: 已签收 ",
        " 注意事项： ",
        " 1.为了保证你的安全，请关闭房间中的灯光 ",
        "确保在黑暗中的环境游玩本产品",
        " 2.如游过程有任何不适，请立刻取下此设备"
    };

    /// <summary>
    /// When this ends, Main_Line case 11 removes 标签 and adds 木 and 示.
    /// </summary>
    private string[] take0_11 =
    {
        "我将标签取下",
        "试图用较为锋利的一端撬开箱子",
        "我用尽全部力气，也无法打开它",
        "标签被损坏了"
    };

    /// <summary>
    /// Cheak_Obj_pos plays this in Part 0 when Get_Obj_Pos_Mess reports Up for (箱, 我). When it
    /// ends, Main_Line case 12 offers 设备 with No_Damage_Shebei false.
    /// </summary>
    private string[] take0_12 =
   {
        "我将箱子举起然后摔了下去，箱子被摔开了",
        "里面的东西被摔了出来"

    };

    /// <summary>
    /// Played for the 木查箱 phrases. When it ends, Main_Line case 13 offers 设备 with No_Damage_Shebei
    /// true.
    /// </summary>
    private string[] take0_13 =
    {
        "我将木叉叉向箱子",
        "用力撬动，终于木箱被打开了"

    };

    /// <summary>
    /// The 带上设备 reply when No_Damage_Shebei is false, while take0_15 is used when it is true. Both
    /// lead to Main_Line cases 14 and 15, which switch Part to 1.
    /// </summary>
    private string[] take0_14 =
    {
        "我戴上头显设备，试图开机",
        "但我发现由于刚刚用力过大",
        "设备已经被摔坏了",
        "我有些失望，慢慢的摘下设备",
        "居然发现刚刚的玻璃箱不在了",
        "自己正在家中",
        "我有些吃惊，难道刚刚只是梦境？或是臆想？",
        "我又感觉这房间压抑的让人喘不过来气",
        "我打算出去走走",
        "当我走到门前，转动把手",
        "却发现无论如何也打不开这门",
        "窗户外面只有无尽的黑暗",
        "我才发现客厅的灯异常的明亮",
        "让人感觉到害怕"
    };
    private string[] take0_15 =
    {
        "我戴上头显设备，试图开机",
        "但我发现只是显示-电量不足",
        "我感觉有些无趣,慢慢的摘下设备",
        "居然发现刚刚的玻璃箱不在了",
        "自己正在家中",
        "我有些吃惊，难道刚刚只是梦境？或是臆想？",
        "我又感觉这房间压抑的让人喘不过来气",
        "我打算出去走走",
        "当我走到门前，转动把手",
        "却发现无论如何也打不开这门",
        "窗户外面只有无尽的黑暗",
        "我才发现客厅的灯异常的明亮",
        "让人感觉到害怕"
    };

    private string[] take0_16 =
    {
        "它就在那边",
        "我走了过去",
    };

    private string[] take0_17 =
    {
        "一把老式的锁",
        "很久没有见过这种锁了"
    };


    private string[] take0_18 =
    {
        "我拿起它，仔细的端详",
        "我发现它表面泛黄",
        "我想不起这把钥匙放在什么地方了"
    };


    /// <summary>
    /// Reply to 我移动 once Main_Steps is 2.
    /// </summary>
    private string[] take0_19 =
    {
        "我在这里四处走动",
        "除了箱子之外别无他物"
    };


    private string[] take0_20 =
    {
        "我无法移动它",
    };

    private string[] take0_21 =
    {
        "这样还是无法打开它"
    };

    #region 梦境阶段
    /// <summary>
    /// (2,1) and (2,2) are the replies for moving between rooms. When they end, Main_Line_2 cases 1
    /// and 2 rebuild the living room or bedroom and save a checkpoint.
    /// </summary>
    private string[] takeMain_1_1 =
    {
        "我走向客厅"
    };

    private string[] takeMain_1_2 =
   {
        "我走向卧室"
    };
    /// <summary>
    /// Played for exactly 我查柜. When it ends, Main_Line_2 case 3 builds the wardrobe board.
    /// </summary>
    private string[] takeMain_1_3 =
   {
        "我打开柜子",
        "发现里面有很多衣服"
    };
    private string[] takeMain_1_4 =
   {
        "我将衣服排列好，然后关闭了柜子"
    };
    /// <summary>
    /// Reached through Cheak_Guizi or the phrase 黑白白黑黑. When it ends, Main_Line_2 case 5 replaces
    /// the colour words with 台灯 and sets Can_Taideng.
    /// </summary>
    private string[] takeMain_1_5 =
   {
        "我将衣服按照 -黑白白黑黑-的顺序排列",
        "这才发现衣服上的图案组合起来，是一个台灯"
    };
    /// <summary>
    /// Played for the lamp-off phrases. When it ends, Main_Line_2 case 6 sets Deng to false.
    /// </summary>
    private string[] takeMain_1_6 =
   {
        "我将台灯关上",
        "房间里有些灰暗",
        "我摸索着走到卧室"
    };
    /// <summary>
    /// Played for the 台动柜 phrases, which are passed to Remind_Text with 台 replaced by 抬. When it
    /// ends, Main_Line_2 case 7 sets Woshi.
    /// </summary>
    private string[] takeMain_1_7 =
   {
        "我试着抬动柜子",
        "我使出全部的力气",
        "终于把他抬了出来",
        "我将它放到了客厅"
    };
    private string[] takeMain_1_8 =
   {
        "就是很普通的一个木制床"
    };
    private string[] takeMain_1_9 =
   {
        "这个床太重了，我无法移动他"
    };
    /// <summary>
    /// Cheak_Obj_pos plays this when Get_Obj_Pos_Mess reports Down for (床, 我). This test has no
    /// Part condition.
    /// </summary>
    private string[] takeMain_1_10 =
   {
        "我躺在床上，试着休息一会",
        "...",
        "我想不明白，到底自己为什么会在这",
        "这一切是怎么发生的呢",
        "那个设备又是个什么"
    };
    private string[] takeMain_1_11 =
   {
        "我将台灯放到床上希望有什么效果...",
        "不，我在做什么"
    };
    private string[] takeMain_1_12 =
   {
        "它在紧挨着墙，我无法移动它",
        "或许我该想想其他办法"
    };
    private string[] takeMain_1_13 =
   {
        "我将台灯举起，但这似乎并没有什么作用"
    };
    /// <summary>
    /// Played when Get_Obj_Pos_Mess reports Up for (床, 我). When it ends, Main_Line_2 case 14 opens
    /// the box only if Part_1_Yaoshi is already set.
    /// </summary>
    private string[] takeMain_1_14 =
   {
        "我试着藏在床下，但这行不通",
        "我似乎发现床下有个小盒子",
        "我努力的伸手去拿它",
        "终于拿到了",
        "很小巧的一个盒子，我无法打开它",
        "我发现盒子上面有个小锁眼",
        "也许这里有钥匙"
    };
    /// <summary>
    /// Reply to 查桌 in Part 1. When it ends, Main_Line_2 case 15 removes 桌, adds 信, and also adds 垫
    /// when No_Damage_Shebei is true.
    /// </summary>
    private string[] takeMain_1_15 =
   {
        "可以看出有生活的气息",
        "上面还铺着一张桌垫",
        "有一张信封在桌上"
    };
    /// <summary>
    /// The letter. When it ends, Main_Line_2 case 16 sets Cheak_Mess and saves a special
    /// checkpoint.
    /// </summary>
    private string[] takeMain_1_16 =
   {
        "如果你正在看这封信，请保持警惕",
        "请按照信封上的做，你会出去的，相信我",
        "1.将信封放在桌子上保持不动",
        "2.将柜子放到客厅",
        "2.衣服按顺序整齐排列",
        "1.关闭灯光",
        "1.不要用意识去思考这些问题"
    };
    /// <summary>
    /// Its lines containing 咚咚咚 and 突然我感觉眼前刺眼的明亮 trigger Set_Mess sound and flicker cues. When it
    /// ends, Main_Line_2 case 17 moves to Part 2.
    /// </summary>
    private string[] takeMain_1_17 =
    {
        "我待在原地",
        "我感觉四周一片昏暗",
        "这一切太诡异了",
        "不知何处来的信，不知为何存在的箱子",
        "无法打开的门",
        "咚咚咚~",
        "我似乎听到有人在敲门",
        "可我什么都看不到",
        "这里除了我还会有其他人吗？",
        "...",
        "突然我感觉眼前刺眼的明亮",
        "我又一次醒来",
        "又开始在刚开始的  [玻璃箱]  中",
        "...",
    };

    private string[] takeMain_1_18 =
    {
        "卧室在那一边"
    };
    private string[] takeMain_1_19 =
   {
        "客厅在另一边"
    };
    private string[] takeMain_1_20 =
   {
        "我用力将桌子移动到另一边"
    };
    /// <summary>
    /// Played in Part 1 when Get_Obj_Pos_Mess reports Up for (桌, 我). When it ends, Main_Line_2 case
    /// 21 sets Part_1_Yaoshi.
    /// </summary>
    private string[] takeMain_1_21 =
   {
        "我蹲到桌子下",
        "希望在这里发现什么",
        "我发现有一把小钥匙",
        "...",
        "它是用来打开什么的",
        "...",
    };
    /// <summary>
    /// Its line 它响起了音乐 triggers a sound cue. When it ends, Main_Line_2 case 22 sets Read_JT_A and
    /// rebuilds the bedroom.
    /// </summary>
    private string[] takeMain_1_22 =
   {
        "我想起了，刚刚在桌子下发现的钥匙",
        "我拧动钥匙",
        "打开了它",
        "...",
        "一个小巧的音乐盒",
        "...",
        "它响起了音乐",
        "我发现在盒子的中间有一个照片",
        "那是我们一家人吗？",
        "为什么它要被锁上",
        "..."
    };
    private string[] takeMain_1_23 =
   {
        "我看向柜子下面",
        "什么都没有",
    };
    #endregion


    #region 办公楼阶段


    /// <summary>
    /// Its line containing 闪烁 triggers a flicker only because this is line (3,1). When it ends,
    /// Main_Line_3 case 1 adds 文件 and 查看.
    /// </summary>
    private string[] takeMain_3_1 =
   {
        "我四处移动",
        "我不理解什么时候变成这样的",
        "这个水箱是有生命的吗？",
        "四周一片漆黑，头顶的灯光异常明亮",
        "透过玻璃罩我什么都看不到",
        "一种无力感侵袭了我",
        "头顶的灯光闪烁了一下",
        "我发现中间出现了一个文件"
    };
    /// <summary>
    /// Its line 我突然听到了一声敲击玻璃的声音 triggers a sound cue. When it ends, Main_Line_3 case 2 opens panel
    /// 3.
    /// </summary>
    private string[] takeMain_3_2 =
    {
        "我查看文件",
        " -实验室规范- ",
        "  -如果在测试中发现任何问题立刻切断电源 ",
        " -不要在另一个位面中进行过度思考",
        " -'水箱'是个生命体 ",
        "实验室？？？",
        "我无法理解",
        "我突然听到了一声敲击玻璃的声音",
        "灯突然 熄灭了"
    };

    /// <summary>
    /// Started by Go_Back_One case 2, and its 耀眼的白光 line triggers a sound plus a flicker. When it
    /// ends, Main_Line_3 case 3 opens panel 49.
    /// </summary>
    private string[] takeMain_3_3 =
   {
        "又是记忆的碎片",
        "...",
        "我究竟是怎么了",
        "  -耀眼的白光- ",
        "等我缓过神来",
        "我发现自己已经在工作间了",
        "我试着离开，但是门仍然无法打开",
        "落地窗外一片漆黑",
        "看不到任何东西",
        "突然出现一个电视  播放起了节目",
        "-广告时间-",
        "我看到电视机上开始播放起了广告",
        "我有些疑惑，却用慢慢懂了一些",
        "维持这座水箱的运转需要大量时间和精力",
        "如果可以的话我还是希望看广告支持一下的"
    };
    /// <summary>
    /// When this ends, Main_Line_3 case 4 shows the password board through Wait_Creat_Computer and
    /// sets Now_DianNao.
    /// </summary>
    private string[] takeMain_3_4 =
   {
        "我打开电脑"
    };
    /// <summary>
    /// The wrong-password reply. When it ends, Main_Line_3 case 5 returns to the office board.
    /// </summary>
    private string[] takeMain_3_5 =
   {
        "密码输入错误"
    };
    private string[] takeMain_3_6 =
    {
        "它一直在这",
        "是它一直在观察我吗？",
        "异常的明亮"
    };
    private string[] takeMain_3_7 =
    {
        "典型的办公桌",
        "上面有一台电脑和一部手机"
    };
    private string[] takeMain_3_8 =
    {
        "电量不足，请充电"
    };
    /// <summary>
    /// Played for 手机查电, which also sets phone and saves a checkpoint.
    /// </summary>
    private string[] takeMain_3_9 =
   {
        "正在充电..."
    };
    private string[] takeMain_3_10 =
   {
        "开机..."
    };
    /// <summary>
    /// Failed call, played for any unmatched phrase while Go_Phone is true.
    /// </summary>
    private string[] takeMain_3_11 =
  {
        "拨打中......",
        "...",
        "电流声",
        "....",
        "无法接通"
    };
    /// <summary>
    /// Played for exactly 拨打251. When it ends, Main_Line_3 case 12 opens panel 7.
    /// </summary>
    private string[] takeMain_3_12 =
   {
        "拨打中......",
        "...",
        "...",
        "....",
        "已接通",

    };
    /// <summary>
    /// When this ends, Main_Line_3 case 13 shows the desktop words 关, 回收站, 汇报 and 附件 and saves a
    /// checkpoint.
    /// </summary>
    private string[] takeMain_3_13 =
   {
        "我打开了电脑 ",
        "Load...",
        "我注意到下面弹出了一个提示",
        "天气：阴  寒潮即将来袭"
    };
    private string[] takeMain_3_14 =
   {
        "此文件夹为空"
    };
    private string[] takeMain_3_15 =
   {
        "产品批次 : 114  ",
        "测试结果：不稳定",
        "测试内容: ",
        "性能稳定性、位面转移成功率",
        "时间:2035.11.4"
    };
    private string[] takeMain_3_16 =
   {
        "- 情况汇报 -",
        "  我们似乎发现了一些不一样的东西 ",
        "  在测试中我们似乎进入了其他位面  ",
        " ----XXX 文件已损坏XX—— "
    };
    /// <summary>
    /// Played for 汇附回收站 or 回收站汇附, which are passed to Remind_Text with 汇附 replaced by 恢复.
    /// </summary>
    private string[] takeMain_3_17 =
   {
        "回收站被恢复了",
        "里面有一个文本",
        " --> 打开  注意.txt",
        " 如果在测试中遇到任何问题 ",
        "请立刻拨打 251 "
    };
    private string[] takeMain_3_18 =
   {
        "我望着窗外",
        " 我的记忆支离破碎 ",
        " 从黑夜中看不出任何东西 ",
        " 这狭小的空间无法逃离 ",
        " 但不知从何时开始 ",
        " 我的生活就已经被割裂成一间间水箱了 ",
        " 此刻在黑暗中，我竟有了一种归属感 ",
        " ... "
    };
    private string[] takeMain_3_19 =
   {
        "嗨~",
        "我可不会把密码设置的这么简单"
    };
    private string[] takeMain_3_20 =
   {
        "拨打中......",
        "...",
        "...",
        "已接通",
        "喂？",
        "你好，我是这个游戏的开发者",
        "很高兴你能玩到这 o_O ",
        " 感谢对游戏的支持哦 ",
        " 有什么问题联系我们就可以了哦 ",
        " 我们现在还是学生，很闲的 -_- ",
    };
    private string[] takeMain_3_21 =
    {
        "...",
        " 我又一次望向窗外",
        " 我发现这窗户覆盖了一整个墙体 ",
        " ... "
    };
    private string[] takeMain_3_22 =
    {
        " 。。。",
        " 我又一次望向窗外",
        " 我发现他并不是完美的... ",
        "  也许？.... "
    };
    private string[] takeMain_3_23 =
    {
        " 。。。",
        " 我又一次望向窗外",
        " 也许我能想办法撞开它！. "
    };
    /// <summary>
    /// Lines (3,24) to (3,29) are the first six window-ramming replies, chosen by ZhuangChuang.
    /// </summary>
    private string[] takeMain_3_24 =
    {
        " 我奋力向窗户撞去",
        " 但似乎并没有什么作用 "
    };

    private string[] takeMain_3_25 =
    {
        " 又一次！",
    };

    private string[] takeMain_3_26 =
    {
        " 又一次！！"
    };

    private string[] takeMain_3_27 =
    {
        " 又一次！！！"
    };
    private string[] takeMain_3_28 =
    {
        " 又一次！！！"
    };
    private string[] takeMain_3_29 =
    {
        " 又一次！！！",
        " 它出现了裂缝~ "
    };
    /// <summary>
    /// Played in Part 2 when Get_Obj_Pos_Mess reports Up for (我, 桌). Down plays takeMain_3_31
    /// instead.
    /// </summary>
    private string[] takeMain_3_30 =
    {
        "我站到桌子上",
        "希望能够碰到灯光",
        "但是不行，还不够高",
        "它很刺眼",
        "..."
    };
    private string[] takeMain_3_31 =
    {
        "桌子下面什么都没有"
    };
    private string[] takeMain_3_32 =
    {
        "我将电脑举起来",
        "想看看是什么牌子的",
        "只见下面写着“广告位预留”",
        "我有点想笑"
    };
    /// <summary>
    /// Played for exactly 拨打325. When it ends, Main_Line_3 case 33 opens panel 43.
    /// </summary>
    private string[] takeMain_3_33 =
    {
        "拨打中......",
        "...",
        "...",
        "....",
        "已接通"
    };
    /// <summary>
    /// Started by Go_Back_One case 11. When it ends, Main_Line_3 case 34 sets JT_C, shows the dial
    /// board and saves.
    /// </summary>
    private string[] takeMain_3_34 =
    {
        " 什么 ",
        " 难道刚刚的那是... ",
        " 也许我有个美满的家庭 ",
        " 也许...",
        "我想了很多"
    };
    private string[] takeMain_3_35 =
    {
        "等你干什么"
    };
    /// <summary>
    /// The version of the report shown once Read_JT_A is true.
    /// </summary>
    private string[] takeMain_3_36 =
    {
        "- 情况汇报 -",
        "  我们似乎发现了一些不一样的东西 ",
        "  在测试中我们似乎进入了其他位面  ",
        " ----XXX 文件已损坏XX—— ",
        "我突然注意到 在这下面还有个文件",
        "一张照片，和我在八音盒里看的的一样",
        "下面有个备注：电话325",
    };
    private string[] takeMain_3_37 =
    {
        "我关闭了电脑"
    };
    private string[] takeMain_3_38 =
    {
        "不,我不需要在看它了"
    };
    private string[] GG_Time_40 =
   {
        "随后电视上，两位制作者对你表示了感谢",
        "谢谢支持！",
        "有了你的支持我们会继续完善的！",
        "我内心激动万分",
        "也希望游戏越来越好",
        "随后我来到了工作间"
    };
    private string[] GG_Time41 =
    {
        "我将它关闭",
        "这并不意味着我对此毫不在意",
        "而是自己现在有更重要的事情要做",
        "开发者也理解",
        "我来到了工作间"
    };
    #endregion


    #region 通往过去

    /// <summary>
    /// Started by Go_Back_One case 3, and its lines with 这里到底发生了什么 and 嘈杂 trigger sound cues. When
    /// it ends, Main_Line_4 case 1 builds the first board of this stage.
    /// </summary>
    private string[] takeMain_4_1 =
   {
        "我不理解...",
        "这里到底发生了什么",
        " (震感) ",
        " 灯突然灭了，周围一片漆黑 ",
        " (剧烈晃动) ",
        " (摔倒) ",
        " ... ",
        " 当我从昏迷中醒来时 ",
        " 它又恢复的最初的样子 ",
        " 水箱中空无一物... ",
        " 我听到似乎玻璃箱外面很多嘈杂声 ",
    };

    private string[] takeMain_4_2 =
    {
        "我朝着声音的方向望去...",
        "突然我看到水箱外面",
        "燃起了熊熊大火",
        " 穿着白大褂的实验人员在往身后跑 ",
        " ... ",
        " 突然 一只手抓住了我 ",
        " . . ."
    };
    /// <summary>
    /// Started by Go_Back_One case 4. When it ends, Main_Line_4 case 3 builds the fire board and
    /// starts Creat_Fire.
    /// </summary>
    private string[] takeMain_4_3 =
    {
        " 火焰正在接近 ",
        "..."
    };

    /// <summary>
    /// Started through Start_Line, so it plays once. When it ends, Main_Line_4 case 4 adds the word
    /// 五.
    /// </summary>
    private string[] takeMain_4_4 =
    {
        " 这是一个巨大的铁门 ",
        "拥有完整的防火系统",
        "我发现门上有一个倒计时机器",
        "-[火灾自动防御系统]-",
        "开启倒计时:5 min ，请人员立刻离开",
        "开启后 门将彻底锁死",
    };
    private string[] takeMain_4_5 =
    {
        "火焰在慢慢逼近",
        "如果我没在他们充满房间内逃离..."
    };

    /// <summary>
    /// Played when the last 火 is removed. When it ends, Main_Line_4 case 6 shows 文件1, 文件2, 灰 and
    /// 照片.
    /// </summary>
    private string[] takeMain_4_6 =
              {
        "我终于将房间的火焰全部扑灭了",
        " 我明白这又是一场考验 ",
        " 这里究竟发生了什么 ",
        " 我走向灰烬旁边 ",
        " 我看到这里有些脏乱  ",
        " 我看到那里有烧毁的文件和设备 ",
        "..."
    };
    /// <summary>
    /// Played when Creat_Fire finds six 火, and its 然后灯亮了 line triggers a flicker. When it ends,
    /// Main_Line_4 case 7 opens panel 15.
    /// </summary>
    private string[] takeMain_4_7 =
    {
        "火焰向我逼近",
        " 我无法选择了 ",
        " 我习惯性的用手臂阻挡 ",
        " 但突然一切都没了 ",
        " 房间里异常灰暗  ",
        " 刚刚那是？这里究竟发生过什么 ",
        "...",
        " 滴滴滴~ ",
        " 我听到了 一阵铃声",
        "然后灯亮了",
        "我又回到了自己的家中",
        "只不过这里异常的混乱",
        "我看到挂着的电话在响",
        "我走过去接起了电话",
        "...."
    };


    /// <summary>
    /// (4,8) and (4,9) answer 查文件1 and 查文件2. When they end, they set lockA and LockB in
    /// Main_Line_4.
    /// </summary>
    private string[] takeMain_4_8 =
    {
        "代号 ：水箱",
        " 2035.12.1 测试",
        " 测试内容：全连接位面 --  ",
        "测试进展  -> 位面产生波动，十分不稳定",
        " 警告:已经有三名研究员在“水箱”位面消失 ",
        "他是个生命体吗？他在警告我们吗？",
        " --- 烧毁部分 --- "
    };
    private string[] takeMain_4_9 =
   {
        " 代号：“水箱”",
        "我们应该立刻停止对于水箱的位面研究",
        "它极其的不稳定",
        " 在封闭的实验室中曾出现过位面转移现象 ",
        " 我们现实世界的一部分空间正在受到它的干扰 ",
        " 测试完毕的研究员均表现出 精神状态不佳 ",
        " -- 烧毁部分 --"
    };

    /// <summary>
    /// Played when a fire is put out and others remain.
    /// </summary>
    private string[] takeMain_4_10 =
   {
        "我灭掉了一团火",
    };

    /// <summary>
    /// Its 滴滴滴... line triggers a sound and its 然后灯亮了起来 line a flicker. When it ends, Main_Line_4
    /// case 11 sets WenJian and opens panel 15.
    /// </summary>
    private string[] takeMain_4_11 =
   {
        " 我看完了这些文件 ",
        "觉得有些奇怪",
        "突然房间里的灯灭了",
        "我知道又要进入新的地方了",
        "房间里异常的灰暗",
        "滴滴滴...",
        "我听到了 一阵铃声",
        "然后灯亮了起来",
        "我又回到了自己的家中",
        "只不过这里异常的混乱",
        "我看到了挂着的电话在响",
        "我走过去接起了电话..."
    };

    /// <summary>
    /// Its 然后灯亮了 line triggers a flicker. 滴滴滴~ is not the cue text 滴滴滴..., so no sound plays for
    /// that line.
    /// </summary>
    private string[] takeMain_4_13 =
   {
        " 倒计时结束 ",
        "...门被彻底锁死了...",
        "  ",
        "火焰向我逼近",
        " 我无法选择了 ",
        " 我习惯性的用手臂阻挡 ",
        " 但突然一切都没了 ",
        " 房间里异常灰暗  ",
        " 刚刚那是？这里究竟发生过什么 ",
        "...",
        " 滴滴滴~ ",
        " 我听到了 一阵铃声",
        "然后灯亮了",
        "我又回到了自己的家中",
        "只不过这里异常的混乱",
        "我看到挂着的电话在响",
        "我走过去接起了电话",
        "...."
    };

    /// <summary>
    /// Answer to 查照片. When it ends, Main_Line_4 case 14 sets LockC.
    /// </summary>
    private string[] takeMain_4_14 =
   {
        "我从地上捡起了这张照片",
        "这是一张全家福",
        "画面中我们一家人对着照相机露出诡异的笑容",
        "...",
        "..."
    };
    private string[] takeMain_4_15 =
   {
        "灰烬"
    };




    #endregion

    #region 通往过去2
    /// <summary>
    /// Started by Go_Back_One case 5 after a save, and its 先是一段莫名的噪音 line triggers a sound cue.
    /// When it ends, Main_Line_5 case 1 calls Start_TV(0).
    /// </summary>
    private string[] takeMain_5_1 =
   {
        "我无奈的将电话放下",
        "重新看了这个房间",
        "脏乱不堪",
        "酒瓶散落一地，地面上有一些草稿",
        "电视机突然亮起了",
        "先是一段莫名的噪音",
        "随后电视屏幕上出现了画面"
    };
    private string[] takeMain_5_2 =
    {
        "这究竟是发生什么事了",
        "我觉得有些奇怪",
        "难道这一切的故事都与那场实验室的爆炸有关？",
        " 这里又是什么空间呢？ ",
        " 但我告诉自己必须要保持冷静，我重新看了一下这个房间 ",
        " 异常的混乱，我看到地面上散落的玩具，也许我有一个孩子？ ",
        " 也许这里发生了什么事故 "
    };
    /// <summary>
    /// Played for 查文件 in Part 4. When it ends, Main_Line_5 case 3 calls Start_File(false).
    /// </summary>
    private string[] takeMain5_3 =
   {
        "我看到地上散落的文件",
        "将他们捡起查阅"
    };
    private string[] takeMain5_4 =
   {
        "我看完这些稿件，也许一切都是有关联的"
    };

    private string[] takeMain5_5 =
    {
        " 我尝试打开他，但是他被锁上了 "
    };
    private string[] takeMain5_6 =
    {
        " 即使我将它重重摔下，也没有任何效果 "
    };
    /// <summary>
    /// The 查表 reply while file 2 is unread. When it ends, Main_Line_5 case 7 builds the first clock
    /// board.
    /// </summary>
    private string[] takeMain5_7 =
    {
        "我看向钟表",
        "我发现钟表上的时间被定格了"
    };
    private string[] takeMain5_8 =
    {
        "我看完这些稿件，也许一切都是有关联的",
        "我才发现身旁，有个时钟"
    };
    /// <summary>
    /// Cheak_Timeing plays line (5,9) with its own array built from the entered time, not with this
    /// text.
    /// </summary>
    private string[] takeMain5_9 =
{
        "我将时间调整到 ，然后放下了它"
    };
    private string[] takeMain5_10 =
    {
        "我看到这一张的日期，突然电话响起了",
        "我移动过去，拿起了电话"
    };
    /// <summary>
    /// Started by Go_Back_One case 6. When it ends, Main_Line_5 case 11 marks file 2 as read and
    /// clears takeTime.
    /// </summary>
    private string[] takeMain5_11 =
{
        "喂？",
        "电话在一阵吵杂声后结束了",
        "我不敢相信，难道我跟实验人员联系上了?"
    };
    /// <summary>
    /// The 查表 reply once file 2 is read. When it ends, Main_Line_5 case 12 builds the second clock
    /// board.
    /// </summary>
    private string[] takeMain5_12 =
{
        "我昏昏沉沉的看向钟表",
        "时间被定格了"
    };
    private string[] takeMain5_13 =
{
        " 电话响起了 ",
        "我走向那里",
        "接起了电话"
    };
    private string[] takeMain5_14 =
{
        " 挂壁上的电话响起了 ",
        "我走向那里",
        "接起了电话"
    };
    /// <summary>
    /// Started by Go_Back_One cases 7 and 8. When it ends, Main_Line_5 case 15 calls
    /// Start_File(true).
    /// </summary>
    private string[] takeMain5_15 =
{
        " 电话那头没有了声音 ",
        " ... ",
        "我无奈的将电话放下",
        "我捡起地上的文件"
    };
    /// <summary>
    /// Its 我听到有一阵急促的敲门声 and 直到我房间内的灯光再次闪烁 lines trigger a sound and a flicker. When it ends,
    /// Main_Line_5 case 16 calls Start_TV(5) and saves.
    /// </summary>
    private string[] takeMain5_16 =
{
        "...",
        "可我看向这里",
        "却愈发的无法理解真实和虚幻的界限",
        "事件和事件之间也许是有关联的",
        "又或许没有",
        "就像多年以前...就像每个独立的水箱....",
        "我感觉自己心里一沉，难道...",
        "难道一切只是一切循环中的一环",
        "我感觉我头顶的灯光异常明亮",
        "像一只眼睛，在观察我的一举一动",
        "我听到有一阵急促的敲门声",
        "我走向门前，我知道我无法打开这门",
        "什么都没有",
        "...",
        "直到我房间内的灯光再次闪烁",
        "房间内电视也开始相应频率的闪烁起来",
        "突然灯灭了，只有电视还有亮光",
        "..."
    };
    /// <summary>
    /// When this ends, Main_Line_5 case 17 sets Part to 5 and builds the 我, 移动 and 查看 board.
    /// </summary>
    private string[] takeMain5_17 =
{
        "...",
        "我感觉身体开始下沉",
        "巨大的水压让我无法呼吸",
        "我试图抓住上面的亮光",
        "我感觉有只手抓住了我向下拖",
        "我感觉视野开始变得模糊",
        "...",
        "不知过了多久我才醒来",
        "四周一片漆黑"
    };
    #endregion

    #region 世界的终结

    private string[] takeMain6_1 =
{
        "我试图在这里看到什么",
        "但漆黑一片，我什么都看不到",
        "我不知道它什么时候才会亮起"
    };
    private string[] takeMain6_2 =
    {
        "我慢慢的在这里摸索"
    };
    /// <summary>
    /// Started by the second and later 移动 in Part 5. When it ends, Main_Line_6 case 3 adds 手电筒.
    /// </summary>
    private string[] takeMain6_3 =
    {
        " 我继续摸索着 ",
        "突然我感觉触碰到了一个东西"
    };
    private string[] takeMain6_4 =
   {
        "我将手电打开",
        "慢慢的照向周围",
        "我看到中间的地方有个巨大的水箱"
    };
    /// <summary>
    /// Its 头顶的灯突然亮起了 and 耀眼的白光 lines trigger flicker and sound cues. When it ends, Main_Line_6 case
    /// 5 builds the sealed-room board, sets is_House and saves.
    /// </summary>
    private string[] takeMain6_5 =
   {
        "我慢慢的靠近它",
        "透明的规则的矩形水箱",
        "水中有一条溺水的鱼，沉在水底...",
        "...",
        "头顶的灯突然亮起了",
        "耀眼的白光，瞬间盖住了手电筒的光芒",
        "我尝试慢慢睁开双眼"
    };

    private string[] takeMain6_6 =
    {
        "我什么都看不见 "
    };

    private string[] takeMain6_7 =
   {
        "一个封闭的小房间，周围刷的白色的墙面",
        "有一扇门位于正前方",
        "除此之外什么都没有"
    };
    /// <summary>
    /// Played for 查看门, which also sets Move_Men.
    /// </summary>
    private string[] takeMain6_8 =
   {
        "我走到门前-",
        "完好的木质门，我注意到上面有个小窗户"
    };

    /// <summary>
    /// When this ends, Main_Line_6 case 9 lays out 十, 八, 大 and 可 and sets Look_wall.
    /// </summary>
    private string[] takeMain6_9 =
   {
        "乳白色的墙面",
        "上面有些不规则的划痕"
    };

    private string[] takeMain6_10 =
{
        "杂乱无章"
    };
    /// <summary>
    /// (6,11) plays when both stackings are correct and (6,12) when only 十 over 八 is. Main_Line_6
    /// cases 11 and 12 then add 椅 or 木 to later boards.
    /// </summary>
    private string[] takeMain6_11 =
    {
        "我注意到划痕组合起来是个 “椅”字"
    };
    private string[] takeMain6_12 =
    {
        "我注意到这些划痕 组合起来有个 “木” 字"
    };
    private string[] takeMain6_13 =
    {
        "我站到椅子上",
        "视野变得更加开阔了"
    };

    /// <summary>
    /// Chair reply after the door has been inspected. When it ends, Main_Line_6 case 14 adds 敲击
    /// once.
    /// </summary>
    private string[] takeMain6_14 =
 {
        "我站到椅子上",
        "透过门上的窗户",
        "我看到了外面",
        "那边是 另一间房间",
        "与这里不同的是，那里没有任何光亮",
        "也许我该去那边看看",
        "我该找点东西敲击玻璃"
    };

    /// <summary>
    /// Played for the 木敲击 phrases. When it ends, Main_Line_6 case 15 shows 查看 and 四周 and saves.
    /// </summary>
    private string[] takeMain6_15 =
   {
        "我奋力的敲开了玻璃",
        "清理完周边的碎渣",
        "我决定爬进去看看",
        "...",
        "...",
        "我终于翻了进来",
        "这里似乎是个“庇护所”",
        "它没有在这里",
        "窗户部分照射进了一部分余光"
    };

    private string[] takeMain6_16 =
    {
        "与之前房间完全不同的是",
        "四周是质灰色的墙壁",
        "这里的门显得有些老旧，上面画满了符号",
        "我发现在黑暗的墙角堆放了一些东西"
    };

    private string[] takeMain6_17 =
    {
        "我走向墙角，查看这些物品",
        "一张旧报纸",
        "一本书",
        "几张照片"
    };
    /// <summary>
    /// The reply when 敲击 is used without 木.
    /// </summary>
    private string[] takeMain6_18 =
    {
        "这行不通",
        "我需要点工具"
    };
    private string[] takeMain6_19 =
    {
        "这是一本 鱼类饲养指南",
        "书面有些泛黄",
        "我注意到出版日期是11月4日"
    };
    private string[] takeMain6_20 =
    {
        "一张我与其他实验人员的合影",
        "...",
        "我这时才发现，实验室的灯光是如此明亮",
        "身后的白炽灯有些莫名的诡异",
        "我才发现，我的记忆中没有离开实验室",
        "..."
    };
    private string[] takeMain6_21 =
    {
        "一叠旧报纸"
    };
    private string[] takeMain6_22 =
    {
        "我感到一种莫名的恐惧",
        "就在这时我听到了一阵敲门声",
        "我走到门前..."
    };

    /// <summary>
    /// One string rather than an array, played by Go_Back_One case 9 as long text 1. Long_Take_Over
    /// case 1 follows it with take_2.
    /// </summary>
    private string takeMain6_23 =
        "我打开了门\n " +
        "我看到房间里的灯如此的刺眼 \n " +
        "房间开始渗水 \n" +
        "直到浸没了整个房间  \n" +
        " ... \n" +
        " 我感到我在下沉,奇怪的是我感觉自己可以呼吸 \n" +
        " 我看到在水面上有个刺眼的白灯 \n" +
        " 一股寒意侵占了我 ";
    private string[] takeMain6_24 =
   {
        "我感觉有些难以置信,音乐盒从我的口袋中滑落",
        "响起了静谧的音乐...",
        "...",
        "伴随而来的是一阵急促的敲门声",
        "我走到门前..."
    };
    private string[] takeMain6_26 =
   {
        "我继续向上爬",
        "我已经来到了这，再也不会退缩了",
        "...",
        "...",
        "我从未离它如此的近",
        "它仍然散发的刺眼的光芒",
        "我明白它是一切的起源",
        "关于水箱，关于这个位面的一切"
    };
    private string[] takeMain6_27 =
   {
        "我奋力将自己的拳头砸向他",
        "一拳",
        "两拳.",
        "三拳...",
        "我已经顾不上痛疼了",
        "这一切太诡异了",
        "而当一切的“元凶”摆在你眼前，你当然会愤怒",
        "我感觉到裂纹了",
        "...",
        "直到那最后的一拳",
        "灯塔陷入一片死寂中",
        "我的手隐隐作痛",
        "我想尽力让自己恢复平静",
        "但我的手颤抖的无法抓住任何东西",
        "我感觉身体开始向后倾",
        "直到开始下坠",
        "...",
        "我明白这个高度下去...",
        "我开始奋力的抓住身旁的东西",
        "但什么都没有",
        "...",
        "直到我感觉自己坠入了水中",
        "巨大的水压让我无法呼吸",
        "我什么都看不到",
        "这一次我没有挣扎",
        "我闭上双眼",
        "像一条溺死的鱼",
        "沉入水箱的最底部...",
        "..."
    };

    private string[] takeMain6_28 =
    {
        "把你知道的都告诉我们 ",
        "你们从何时开始的这个实验",
        "发生火灾时，你在哪",
        "我脑子有些混乱",
        "我已经好久没有听到如此真实的声音了",
        "水箱会把你逼疯，我想到",
        "我全然不顾这些问题",
        "我听到一声拨动开关的咔咔声",
        "随后刺眼的灯光开始亮起",
        "它是如此的明亮，如此的刺眼",
        "我感到一阵寒意",
        "我开始打量自己的环境",
        "毫无疑问我在一间审讯室内",
        "我对面的就是审讯官？",
        "可那台灯太刺眼了，我看不到他的脸,只有一个黑暗的背影",
        "我努力让自己恢复神智",
        "我的双手被牢牢拷住",
        "我听到一阵微弱的声音",
        "“寒潮仍未退去，他将再次来袭”",
        "现在我离它那么的近",
        "可我的双手被牢牢拷住",
        "我发现现在周围出奇的安静",
        "刚刚是谁在审问我",
        "是我面前这个一动不动的人，还是这刺眼的白光？",
        "我感到绝望",
        "...",
        "却再也无力挣扎",
        "...",
        "刺眼的白光...",
        "不！不！不"
    };

    /// <summary>
    /// Main_Line_6 case 29 marks the newspaper as read and calls Cheak_Look one second later.
    /// </summary>
    private string[] takeMain6_29 =
{
        "我看完了报纸，将它放下",
    };

    /// <summary>
    /// When this ends, Main_Line_6 case 30 builds the lighthouse board, starts the 180 s
    /// Wait_Do_End timer and saves.
    /// </summary>
    private string[] takeMain6_30 =
    {
        "  "
    };
    private string[] takeMain6_31 =
{
        "周围一片漆黑，只有上面的灯光照亮了这里",
    };
    private string[] takeMain6_32 =
{
        "他附着着墙壁，螺旋上升",
    };
    private string[] takeMain6_33 =
{
        "墙壁没有任何可供攀岩的地方",
    };
    private string[] takeMain6_40 =
{
        "方方正正的椅子",
        "也许我应该站上去"
    };
    private string[] takeMain6_41 =
{
        "一根木棍"
    };

    #endregion



    #region 第二次位面

    /// <summary>
    /// Same text as take0_8, so the same flicker cue fires. When it ends, S_Set case 1 restores the
    /// box board.
    /// </summary>
    private string[] take10_1 =
    {
        "我移动到那里，什么都没有",
        "透过玻璃罩什么都看不到",
        "只有无尽的黑暗",
        "...",
        "头顶的灯光突然闪了一下",
        "随后身后砰的一声，出现了一个大箱子"
    };
    private string[] take10_2 =
    {
        "我走向客厅"
    };
    private string[] take10_3 =
    {
        "我在办公间"
    };
    #endregion

    #region 现实世界
    /// <summary>
    /// Ending-6 narration. Wait_Loading passes it to End_part2_Chuli_Set_Mess when the letter was
    /// never read.
    /// </summary>
    private string[] jieju_6 =
    {
        "现在我感觉周围一片漆黑，这是什么",
        "我并没有看那封信，却完成了这些",
        "这是来自过去的记忆吗？",
        "是出于本能做出的选择吗?",
        "...",
        "我感觉眼睛好酸，当我慢慢的睁开时",
        "有一盏台灯正在身旁，他的光异常的明亮",
        "我感觉有些奇怪，我正趴在书桌前",
        "手里攥着笔，写着那些信的内容",
        "1.将信封放在桌子上保持不动 2.站在客厅与卧室的交界处...",
        "这些信足足写了八页之多",
        "...",
        "我感觉有些不可思议，这是现实吗？",
        "刚刚那是梦境吗？为什么我会在这",
        "为什么我会写下这封信",
        "......",
        "我望向窗外  一片漆黑",
        "...",
    };

    private string[] jieju2 =
    {
        " 砰！  ",
        " 玻璃罩被撞开了，我随着碎片一起掉落了下去 ",
        "...",
        "...",
        "不知过了过久我才恢复了意识",
        "我不知道自己究竟掉落了多高，但是周围一片漆黑",
        " 我起身向前摸索着 ",
        " 突然感觉前面有个东西 ",
        " 这有些熟悉 ",
        "  我使劲贴近试图看清里面发生了什么 ",
        "  我看见了！是水箱！这不可能！里面的人居然是我自己 ",
        " 他正在解锁着锁 ",
        "   我猛烈的敲击着墙壁，试图提醒他，或者是提醒我自己 ",
        "他似乎发现了什么，正在像我靠近..",
        " 突然一切都消失了，只剩下无尽了虚无和黑暗",
        "难道这个空间包含着一切的时间和空间位面。",
        "我越想越感觉到恐惧",
        "突然上面有一颗无比闪亮的灯亮起，这不可能！",
        "我又回到了一个巨大的空箱中",
        "角落里又出现了那把熟悉的钥匙",
        "..."
    };

    private string[] jieju_3 =
    {
        "我脑子有些混乱",
        "八音盒从我的口袋中滑落下来",
        "响起了 静妙的音乐",
        "我听着这音乐陷入了思考中",
        "或许，或许",
        "或许我来这里是因为...",
        "恍惚中...",
        " 我看到前面有个人 ",
        " 我站了起来，几乎是本能的走向他 ",
        " “爸爸，你来了” ",
        " 我身后一阵发凉 ",
        " 为什么他会在这 ",
        " 他突然牵住我的手 ",
        " ”我们再也不会分开了“ ",
        " 我看到了一阵烈火 ",
        " 有一个鱼形玩偶在被烧毁 ",
        " 它熄灭了 ",
        " 我再也不会离开这里了 ",
        " ... ",
        "我要陪我的孩子留在这",
        "..."
    };
    #endregion

    #region 结局
    /// <summary>
    /// From here on the texts are single strings with \n breaks for Take_Ctrl.Take_Long_Text.
    /// take_2 and take_3 run as long texts 2 and 3 after takeMain6_23.
    /// </summary>
    private string take_2 = "\n 这次我没有放弃 \n 我拼命的往上游\n" +
        "我感觉我离亮光越来越近了...\n" +
        "不知道游了多久\n" +
        "我终于游了出来\n" +
        "我发现我在大海上\n" +
        "我看到那个亮光了";
    private string take_3 = "\n我拼命的游上岸\n" +
        "现在我十分确定，那个亮光就在灯塔上\n" +
        "越来越接近真相了，我心想\n" +
        "我从未离他如此的近\n" +
        "我走进了灯塔\n" +
        "灯光照耀在每一处，回旋式的阶梯指向它\n" +
        "我快接近真相了";
    /// <summary>
    /// Started by SS after 爬楼梯 as long text 4. Long_Take_Over cases 4 and 5 follow it with take_5
    /// and take_6.
    /// </summary>
    private string take_4 = "我开始向上爬 \n 我想起了自己的实验室 \n" +
        " 我们四个人确实做过一些东西\n" +
        "可这是从什么时候开始的呢\n" +
        "实验室早已成为他的“领地”\n" +
        "那一切的源头在哪呢? 又或许没有\n" +
        "或许是他想让我们成为什么\n" +
        "我的心中升起了一阵寒意,灯塔的周围雾气环绕，寒潮来了";
    private string take_5 = "可现实终究没有选择的余地 \n" +
        "它会走向一个固定的桎梏的结局\n" +
        "我从未离它如此的近\n" +
        "它仍然散发的刺眼的光芒\n" +
        "我明白它是一切的起源\n" +
        "关于水箱，关于这个位面的一切\n";
    private string take_6 =
        "现在我靠近它了\n" +
        "...\n" +
        "我该怎么做呢";
    /// <summary>
    /// TakeLong_index(7) starts this as long text 7. Long_Take_Over continues with take_8, take_9
    /// and take_10, then picks a panel.
    /// </summary>
    private string take_7 =
        "我奋力将自己的拳头砸向他\n" +
        "一拳  两拳   三拳... \n" +
        "我已经顾不上痛疼了 \n" +
        "这一切太诡异了 \n" +
        "而当一切的“元凶”摆在你眼前，你当然会愤怒 \n" +
        "我听到了破碎的声音，几乎是一瞬间灯塔陷入一片死寂中";
    private string take_8 = "\n我的手隐隐作痛  \n 我想尽力让自己恢复平静 \n" +
        "但我的手颤抖的无法抓住任何东西 \n" +
        " 我感觉身体开始向后倾  直到开始下坠";
    private string take_9 = "\n我开始奋力的抓住身旁的东西 \n" +
        "但什么都没有 \n" +
        "... \n" +
        "直到我感觉自己坠入了水中 \n巨大的水压让我无法呼吸 \n" +
        "我什么都看不到";
    private string take_10 = "\n这一次我没有挣扎 \n" +
        "我闭上双眼 \n" +
        "像一条溺死的鱼 \n" +
        "沉入水箱的最底部...\n" +
        "...";
    /// <summary>
    /// Go_Back_One case 10 starts this as long text 11. It continues through take_12 and take_13 to
    /// take_14, and Long_Take_Over case 14 shows ending 8.
    /// </summary>
    private string take_11 =
        "我脑子有些混乱\n我已经好久没有听到如此真实的声音了  \n" +
        "水箱会把你逼疯，我想到 \n" +
        "这里什么灯光都没有\n" +
        "但我似乎听到了一阵电视的声音\n" +
        "“寒潮仍未退去”";
    private string take_12 =
        "我发现我的双手被束缚  \n" +
        " 这是一间审讯室吗？\n" +
        "我感觉到在我对面有个人 \n" +
        "“够了” \n" +
        "我听到 拨动开关的咔嚓声";
    private string take_13 =
        "白光，刺眼的灯光 \n" +
        " 我的眼神里充满了恐惧 \n" +
        "我努力的想看清楚面前的人\n" +
        "但我看不到他的脸，只有黑影 \n" +
        " ...";
    private string take_14 =
        "“你永远属于水箱”";
    private string take_15 =
        "我看着它\n如此的明亮";
    /// <summary>
    /// Go_Back_One case 13 starts this as long text 16. It continues through take_17 to take_18,
    /// and Long_Take_Over case 18 shows ending 1.
    /// </summary>
    private string take_16 =
       "好刺眼的灯光  我慢慢的睁开了双眼  \n" +
       "”你终于醒了，没事的\n" +
       "你现在安全了，我们在实验室的废墟中发现的你“ \n" +
       "我感觉双眼有些迷糊 \n" +
       "我努力的想睁开双眼看到医生，但什么都看不到 \n" +
       "这灯光太耀眼了 ";
    private string take_17 =
       " 我感觉有个人在旁边哭泣，我不确定  \n" +
       "“他现在没有完全恢复” \n" +
       "这太不真实了...\n" +
       "水箱会把你逼疯, 我将头侧向一边 \n" +
       "我看到了\n看到了一个水箱，一条鱼水中 \n“寒潮仍未退去”";
    private string take_18 =
       "而你永远属于水箱";

    /// <summary>
    /// Wait_Do_End starts this as long text 19 if the player never climbs. It continues through
    /// take_20 to take_22, and Long_Take_Over case 22 shows ending 2.
    /// </summary>
    private string take_19 =
        "我放弃了，也许，也许并没有真相\n" +
        "也许这一切只是我自己的梦境\n" +
        "一场怪异的梦而已\n..." +
        "\n就此结束了，我绝不会再向上走了 \n" +
        "这一切太不真实了";

    private string take_20 =
        "我听到外面海浪拍打的声音\n" +
        "我望向窗外，漆黑一片\n" +
        "这只是一个无法逃离的梦 \n" +
        "这只是一个怪异的梦 \n" +
        "...\n" +
        "我安慰自己\n" +
        "现在我该停下脚步了,再此停下";

    private string take_21 = "我听到一搜货轮的汽笛\n越来越近"
        + "\n...\n"
        + "又渐渐远去\n...\n"
        + "直到我从沙发上醒来"
        + "，一场怪异的梦\n"
        + "我走向门廊，外面漆黑一片"
        + "\n我转动了把手";

    private string take_22 =
        "门开了...";

    private string take_23 =
        "现在我到它面前了 \n" +
        "我的内心充满了疑惑，我本能的想摧毁它\n" +
        "但我没有，我绝对是疯了" +
        "\n这一切太不真实了" +
        "\n它如此的明亮，白热的灯光让我感觉到诡异" +
        "\n我听到外面传来一声海鸥的鸣叫" +
        "\n越来越远....";

    /// <summary>
    /// TakeLong_index(9) starts this as long text 24. Long_Take_Over case 24 follows with take_31,
    /// and case 31 shows ending 9.
    /// </summary>
    private string take_24 = "除此之外还有什么呢？\n" +
        "我看着它，如此的明亮\n" +
        "甚至有一刻我感觉它不再刺眼\n" +
        "...\n" +
        "我不知道我看了多久" +
        "\n我内心激动万分\n" +
        "我伸手去抚摸它\n" +
        "如此的美妙";

    private string take_31 = "此刻我竟有一种想法\n" +
        "水箱会告诉你一切\n水箱就是你的一切" +
        "\n...我听到那只渐行渐远的海鸥" +
        "\n坠入的海中" +
        "\n像...像一条溺水的鱼\n....";

    /// <summary>
    /// The take_30 chain reaches this as long text 25. It continues through take_26, take_27 and
    /// take_28 to take_29, and Long_Take_Over case 29 shows ending 10.
    /// </summary>
    private string take_25 = "我打开了门\n" +
        " “你会没事的”\n" +
        "我看到一个医生对我说\n" +
        "我脑子有点晕" +
        "\n我只感觉到走廊的灯好刺眼、好刺眼" +
        "\n“这里是哪，我怎么了”我几乎是脱口而出" +
        " \n“重度臆想症”\n“你已经在这住了好几个月的院了";

    private string take_26 =
        "臆想症？？难道这一切都是幻觉" +
        " \n我看到走廊尽头好黑\n透过那里我什么都看不出来" +
        "\n此后医生说的云云，我都没有去听\n我只是觉得这一切太不真实";

    private string take_27 =
        "我看到走廊尽头的黑暗中出现了两个人\n我看出来了，那是一对母子" +
        "\n...\n他们在向我走来" +
        "\n或是...\n我不能完全分辨，或许他们在离我越来越远" +
        "\n直到他们消失在黑暗中";

    private string take_28 =
       "我感觉一个巨大的手将我的身体向后推\n我只是在混乱中，听到了“治疗时间”" +
       "\n我又被推进了房间中" +
       "\n然后门被重重的关上" +
       "\n上面的灯异常明亮";
    private string take_29 =
        "...";
    /// <summary>
    /// Cheak_Look plays this as long text 30 when JT_C is set and all three items have been read.
    /// </summary>
    private string take_30 =
       "我感觉有些难以置信\n" +
       "音乐盒从我的口袋中滑落\n" +
       "响起了静谧的音乐...\n" +
       "...\n" +
       "伴随而来的是一阵急促的敲门声\n" +
       "我走到门前...";
    /// <summary>
    /// Go_Back_One case 12 starts this as long text 40. It continues through take_41 and take_42 to
    /// take_43, and Long_Take_Over case 43 shows ending 7.
    /// </summary>
    private string take_40 =
        "我最终开始放弃了" +
        "\n我没有理会门的另一边" +
        "\n也许这就是结局\n...\n我累了\n" +
        "好累好累";
    private string take_41 =
        "我发现房间变得愈发昏暗\n似乎随时可能陷入无尽的黑暗"
        + "\n这一切太难以置信了\n水箱会把你逼疯，我想到"
        + "\n直到一切陷入了死寂";
    private string take_42 =
       "什么都没有了\n它终于还是熄灭了"
        + "\n我感觉到有些寒意"
        + "\n在黑暗中我似乎看到一个巨大的水箱"
        + "\n水箱底部有条溺死的鱼"
        + "\n不\n那条鱼是我";
    private string take_43 =
      "...";
    /// <summary>
    /// Long text 141, started by Jieju_Line(4) or the 设备查垫 phrases. Ids 142 to 144 follow it, and
    /// case 144 shows ending 4.
    /// </summary>
    private string jieju4_1 =
        "我将棱镜设备接上电" +
        "\n-开机- " +
        "\n 这次终于开机成功了" +
        "\nLoad...\n-连接一切-\n注意事项：\n请在完全黑暗的情况下游玩本产品" +
        "\n如在游玩过程中产生任何不适请立刻关闭设备";
    private string jieju4_2 =
        " - Start - " +
        "\n当加载完成，我感觉眼前一片漆黑\n我有些不理解\n我在游戏中慢慢的向前移动" +
        "\n突然似乎是触碰到了什么";
    private string jieju4_3 =
        "----  游戏开始  ---" +
        "\n随后头顶的灯开始亮起，四周是玻璃罩...." +
        "\n我有些震惊，我环顾四周，确信这就是我醒来的地方" +
        "\n“它究竟干了些什么...”" +
        "\n 我把设备从头上摘下来" +
        "\n这是哪？我不禁感觉背后发凉";
    private string jieju4_4 =
        "我疯狂的想打开那扇门，但绝望侵袭了我" +
        "\n这里不是我所存在的世界" +
        "\n也许在这之外" +
        "\n还有一个人曾经带上头显" +
        "\n进入这个位面的人...\n...";


    /// <summary>
    /// Long text 151, started by the seventh 撞窗. Ids 152 to 155 follow it, and case 155 shows
    /// ending 3.
    /// </summary>
    private string jieju151 =
        " 砰！ \n !!!\n 玻璃罩被撞开了\n我随着碎片一起掉落了下去 \n...\n...";
    private string jieju152 =
        "...\n不知过了过久我才恢复了意识\n我不知道自己究竟掉落了多高\n但是周围一片漆黑" +
        "\n 我起身向前摸索着 \n 突然感觉前面有个东西 \n 这有些熟悉 " +
        "\n  我使劲贴近试图看清里面发生了什么  ";
    private string jieju153 =
        " 我看见了！是水箱！\n这不可能！\n里面的人居然是我自己 " +
        "\n 他正在解锁着锁 \n我猛烈的敲击着墙壁\n试图提醒他，或者是提醒我自己 " +
        "\n他似乎发现了什么\n正在像我靠近..";
    private string jieju154 =
        "突然一切都消失了\n只剩下无尽了虚无和黑暗\n难道这个空间包含着一切的时间和空间位面\n我越想越感觉到恐惧\n突然上面有一颗无比闪亮的灯亮起\n这不可能！";
    private string jieju155 =
        "我又回到了一个巨大的玻璃箱中\n我听到“叮当”一声\n角落里出现了一把钥匙...\n...";
    /// <summary>
    /// Long text 161, started by Main_Line_4 case 14 when JT_C is set. Ids 162 to 164 follow it,
    /// and case 164 shows ending 5.
    /// </summary>
    private string jieju161 =
        "我脑子有些混乱\n八音盒从我的口袋中滑落下来\n响起了 静妙的音乐" +
        "\n我听着这音乐陷入了思考中\n...\n...";
    private string jieju162 =
       "或许\n或许\n或许我来这里是因为...\n恍惚中...\n我看到前面有个人" +
       "\n 我站了起来\n几乎是本能的走向他 \n...";

    private string jieju163 =
        "“爸爸，你来了” \n 我身后一阵发凉 \n 为什么他会在这 \n 他突然牵住我的手 \n”我们再也不会分开了“ " +
        "\n 我看到了一阵烈火 \n 有一个鱼形玩偶在被烧毁 \n 它熄灭了\n... ";
    private string jieju164 =
        "我再也不会离开这里了 " +
        "\n ... " +
        "\n我要陪我的孩子留在这 \n...";
    #endregion

    public int Init;

    /// <summary>
    /// Awake runs before any Start, so the singleton and the lookup table exist by the time this
    /// class's Start or another script's Start asks for a line.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        Init_Take();
    }
    /// <summary>
    /// The one narration coroutine shared by the Start_Set_Mess overloads and
    /// End_part2_Chuli_Set_Mess, so a new reply cuts off an unfinished one. Only_Take and
    /// Go_Back_One case 1 start Set_Mess without storing it here.
    /// </summary>
    private Coroutine coroutine;

    /// <summary>
    /// Trigth and Auto are written by Run_Story_Line: Trigth takes the chosen set's trigger string
    /// and Auto becomes true.
    /// </summary>
    public string Trigth;

    public bool Auto;

    #region 普通对话
    /// <summary>
    /// 根据传入的文本数据，开始显示
    /// </summary>
    public void Start_Set_Mess(Line line)
    {
        // The previous narration is stopped first so two coroutines never clear and retype the
        // same text. The lines then come from Get_Line_Take for this pair.
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        string[] take = Get_Line_Take(line);
        coroutine = StartCoroutine(Set_Mess(take, line));
    }

    public void Start_Set_Mess(Line line, string[] take)
    {
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        // takeTime keeps the first line, so the array must have at least one element or take[0]
        // throws. Cheak_Timeing relies on this to record the time it narrates.
        takeTime = take[0];
        coroutine = StartCoroutine(Set_Mess(take, line));
    }

    /// <summary>
    /// Starts End_TEshu_Mess in the shared slot, which narrates and then shows ending 6.
    /// Wait_Loading uses it for jieju_6.
    /// </summary>
    public void End_part2_Chuli_Set_Mess(string[] takes)
    {
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        coroutine = StartCoroutine(End_TEshu_Mess(takes));
    }


    /// <summary>
    /// 通过传入的Line类型获取文本数据
    /// </summary>
    public string[] Get_Line_Take(Line line)
    {
        // Linear scan that returns the array of the first entry matching both numbers. It returns
        // null when no entry matches.
        for (int i = 0; i < All_Take_List.Count; i++)
        {
            if (All_Take_List[i].Main_Or_The == line.Main_Or_The && All_Take_List[i].index == line.index)
            {
                return All_Take_List[i].take;
            }
        }
        return null;
    }

    /// <summary>
    /// 显示文字的携程
    /// </summary>
    private IEnumerator Set_Mess(string[] takes, Line line)
    {
        // The pair is recorded before any line is typed, so Part_0_Set's index test already sees
        // the reply that is playing.
        Main_Other = line.Main_Or_The;
        index = line.index;
        Takeing = true;
        // canNext is captured by the tween callbacks below. Each line's tween ends at 0.7 s,
        // before the loop moves on at 1.5 s, so only the last line's callback sees it as true.
        bool canNext = false;

        for (int i = 0; i < takes.Length; i++)
        {
            text.text = "";
            // Only the last element sets canNext. A one-line array sets it on its first and only
            // pass.
            if (i >= takes.Length - 1)
            {
                canNext = true;
            }
            // Each line is checked with Contains against fixed phrases before it is typed, and a
            // match fires a camera flicker or a MusicCtrl clip. The cues depend on the exact
            // wording of the arrays above. 闪烁 is limited to line (3,1) because other arrays also
            // contain that word.
            if (line.Main_Or_The == 3 && line.index == 1 && takes[i].Contains("闪烁"))
            {
                Camera_Ctrl.Instance.Change_Shansuo();
            }
            if (takes[i].Contains("头顶的灯光突然闪了一下"))
            {
                Camera_Ctrl.Instance.Change_Shansuo();
            }
            if (takes[i].Contains("头顶的灯突然亮起了"))
            {
                Camera_Ctrl.Instance.Change_Shansuo(1.2f);
            }
            if (takes[i].Contains("突然我感觉眼前刺眼的明亮"))
            {
                MusicCtrl.Instance.Play_Audio(17, 1.2f);
                Camera_Ctrl.Instance.Change_Shansuo(1.2f);

            }

            if (takes[i].Contains("这里到底发生了什么"))
            {
                MusicCtrl.Instance.Play_Audio(23, 7f);
            }
            if (takes[i].Contains("然后灯亮了"))
            {
                Camera_Ctrl.Instance.Change_Shansuo(1.2f);
            }
            if (takes[i].Contains("嘈杂"))
            {
                MusicCtrl.Instance.Play_Audio(24);
            }
            if (takes[i].Contains("直到我房间内的灯光再次闪烁"))
            {
                Camera_Ctrl.Instance.Change_Shansuo();
            }
            if (takes[i].Contains("先是一段莫名的噪音"))
            {
                MusicCtrl.Instance.Play_Audio(13, 3f);
            }
            if (takes[i].Contains("咚咚咚"))
            {
                MusicCtrl.Instance.Play_Audio(2);
            }
            if (takes[i].Contains("突然我听到了一声敲击玻璃的声音"))
            {
                MusicCtrl.Instance.Play_Audio(2, 2f);
            }
            if (takes[i].Contains("耀眼的白光"))
            {
                MusicCtrl.Instance.Play_Audio(17, 1.2f);
                Camera_Ctrl.Instance.Change_Shansuo(1.2f);
            }
            if (takes[i].Contains("我突然听到了一声敲击玻璃的声音"))
            {
                MusicCtrl.Instance.Play_Audio(19);
            }
            // The substring must be exactly 滴滴滴..., so takeMain_4_11 fires this but the 滴滴滴~ lines
            // of takeMain_4_7 and takeMain_4_13 do not.
            if (takes[i].Contains("滴滴滴..."))
            {
                MusicCtrl.Instance.Play_Audio(7, 4f);
            }
            if (takes[i].Contains("它响起了音乐"))
            {
                MusicCtrl.Instance.Play_Audio(15, 4f);
            }
            if (takes[i].Contains("我听到有一阵急促的敲门声"))
            {
                MusicCtrl.Instance.Play_Audio(2);
            }


            // Every line except those of the stock reply (1,1) is appended to StroyLine_Obj_UI's
            // list.
            if (line.index != 1 || line.Main_Or_The != 1)
            {
                StroyLine_Obj_UI.Instance.list.Add(takes[i]);
            }
            // DOText types the line over 0.7 s, and the 1.5 s wait keeps it fully shown for 0.8 s
            // before the next line clears it. An 8-line array such as take0_1 therefore runs 12 s.
            text.DOText(takes[i], 0.7f).OnComplete(() =>
            {//文本打印完毕之后的操作
                // Outside the opening, the story moves on the moment the last line finishes
                // typing. During the opening, init blocks this call and the one after the loop is
                // used instead.
                if (canNext && !init)
                {
                    Get_Line_Next(line);
                }
            });
            yield return new WaitForSeconds(1.5f);

        }
        Takeing = false;
        // With init set, the next step starts 1.5 s after the last line began rather than when its
        // tween ended. Main_Line case 1 then clears init for all later lines.
        if (init)
        {
            Get_Line_Next(line);
        }
    }


    /// <summary>
    /// 显示文字的携程
    /// </summary>
    private IEnumerator Set_Mess(string[] takes)
    {
        // Same timing as the Line overload, but with no cues, no log and no index update. The last
        // completion runs Add_Need on Need_story_Line_Set, and every completion calls
        // Hide_Dont_move_Every.
        bool canNext = false;

        for (int i = 0; i < takes.Length; i++)
        {
            text.text = "";
            if (i >= takes.Length - 1)
            {
                canNext = true;
            }


            text.DOText(takes[i], 0.7f).OnComplete(() =>
            {//文本打印完毕之后的操作
                if (canNext && !init)
                {
                    Add_Need(Need_story_Line_Set);
                }
                Game_manger.Instance.Hide_Dont_move_Every();
            });
            yield return new WaitForSeconds(1.5f);

        }
    }


    /// <summary>
    /// Narrates like the string[] Set_Mess overload, waits one more 1.5 s, then records and shows
    /// ending 6. A 4-line array, for example, loops for 6 s and shows the ending at 7.5 s.
    /// </summary>
    private IEnumerator End_TEshu_Mess(string[] takes)
    {
        bool canNext = false;

        for (int i = 0; i < takes.Length; i++)
        {
            text.text = "";
            if (i >= takes.Length - 1)
            {
                canNext = true;
            }


            text.DOText(takes[i], 0.7f).OnComplete(() =>
            {//文本打印完毕之后的操作
                if (canNext && !init)
                {
                    Add_Need(Need_story_Line_Set);
                }
                Game_manger.Instance.Hide_Dont_move_Every();
            });
            yield return new WaitForSeconds(1.5f);

        }

        yield return new WaitForSeconds(1.5f);
        Add_Part_Line(0, 0, 6);
        Show_Jieju("结局  6", "现实中的现实", "我写下了那些信封", 6);
    }



    /// <summary>
    /// 获取下一次对话
    /// </summary>
    public void Get_Line_Next(Line line)
    {

        // Routes the finished pair to its group handler. Groups 0 and 2 to 4 also copy the index,
        // and unlisted groups, including the stock replies of group 1, go to The_Line. The closing
        // Hide_Dont_move_Every pairs with the Dont_move_Every call at the start of Go_Next.
        if (line.Main_Or_The == 0)
        {
            index = line.index;
            Main_Line(line.index);
        }
        else if (line.Main_Or_The == 2)
        {
            index = line.index;
            Main_Line_2(line.index);
        }
        else if (line.Main_Or_The == 3)
        {
            index = line.index;
            Main_Line_3(line.index);
        }
        else if (line.Main_Or_The == 4)
        {
            index = line.index;
            Main_Line_4(line.index);
        }
        else if (line.Main_Or_The == 5)
        {
            Main_Line_5(line.index);
        }
        else if (line.Main_Or_The == 6)
        {
            Main_Line_6(line.index);
        }
        else if (line.Main_Or_The == 9)
        {
            Jieju_Line(line.index);
        }
        else if (line.Main_Or_The == 10)
        {
            S_Set(line.index);
        }
        else
        {
            The_Line(line.index);
        }
        Game_manger.Instance.Hide_Dont_move_Every();
    }
    #endregion

    public void S_Set(int index)
    {
        // Each case clears animations with Init_GO_Am and recreates a stage's starting words
        // through Wait_Creat_Obj after 0.8 s. Case 1 also sets Main_Steps to 2, so a later 我移动
        // answers with (0,19).
        switch (index)
        {
            case 1:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                two1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "查看");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "箱");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "移动");
                Game_manger.Instance.TiShi = 5;
                list.Add(one1);
                list.Add(two1);
                list.Add(four1);
                list.Add(three1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Main_Steps = 2;
                break;
            case 2:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "卧");
                two1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "查");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "移动");
                Wait_Craet_Obj four = new Wait_Craet_Obj(Text_Type.Single, "信");
                list.Add(one1);
                list.Add(two1);
                Game_manger.Instance.TiShi = 6;
                list.Add(four1);
                list.Add(three1);
                list.Add(four);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
            case 3:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                two1 = new Wait_Craet_Obj(Text_Type.Single, "查");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "灯");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "电脑");
                Wait_Craet_Obj five = new Wait_Craet_Obj(Text_Type.Single, "窗");
                Wait_Craet_Obj six = new Wait_Craet_Obj(Text_Type.Double_horizontal, "手机");
                list.Add(one1);
                list.Add(two1);
                Game_manger.Instance.TiShi = 7;
                list.Add(four1);
                list.Add(three1);
                list.Add(five);
                list.Add(six);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
        }
    }

    /// <summary>
    /// Target for groups Get_Line_Next does not list. With its empty body, those replies end
    /// without changing the board.
    /// </summary>
    public void The_Line(int index)
    {

    }

    public void Run_Story_Line(int index)
    {
        // Selects by position, not by line pair, and copies the set's trigger into Trigth.
        Need_story_Line_Set = story_line_list[index];
        Trigth = Need_story_Line_Set.trigger;
        Auto = true;
    }

    /// <summary>
    /// 根据传入的文本数据，开始显示
    /// </summary>
    public void Start_Set_Mess(string[] take)
    {
        // Same stop-then-start rule as the Line overload, but it uses the string[] Set_Mess, which
        // continues through Add_Need.
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }

        coroutine = StartCoroutine(Set_Mess(take));
    }

    /// <summary>
    /// 根据传入的文本数据，开始显示
    /// </summary>
    public void Start_Set_Mess(string take)
    {
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        // Wraps the string as a one-line array, so canNext is already true on the first pass.
        coroutine = StartCoroutine(Set_Mess(new string[] { take }));
    }

    public void Add_Need(Story_Line_Set line_set)
    {
        // Applies the set's word changes, adding each add_text_Types entry as a new board word and
        // removing each remove_text_obj name. It then advances by position, so a set with index 3
        // leads to story_line_list[4]. The next index is taken from Need_story_Line_Set, not from
        // the argument.
        Text_Obj[] add = line_set.add_text_Types;
        if (add.Length != 0)
        {
            foreach (var item in add)
            {
                Game_manger.Instance.Add_New_Text_Pos(item.Type, item.mess);

            }
        }

        if (line_set.remove_text_obj.Length != 0)
        {
            foreach (var item in line_set.remove_text_obj)
            {
                Game_manger.Instance.Remove_Text_allName(item.mess);
            }
        }


        Run_Story_Line(Need_story_Line_Set.index + 1);

    }

    /// <summary>
    /// 通过传入的故事线类型，返回该故事线类型
    /// </summary>
    public Story_Line_Set Get_Stroy(Line line)
    {
        // Compares with ==, so whether a match is found depends on how Line defines equality. When
        // nothing matches it returns a new empty set rather than null.
        foreach (var item in story_line_list)
        {
            if (item.line == line)
            {
                return item;
            }
        }
        return new Story_Line_Set();
    }

    public void Init_Story()
    {
        // Builds one set keyed to line (0,2) with trigger 我移动. It adds the word 角落 and appends the
        // set to story_line_list.
        story_Line_Set = new Story_Line_Set();
        story_Line_Set.line = new Line(0, 2);
        story_Line_Set.index = 0;
        story_Line_Set.Lock = false;
        story_Line_Set.take = take0_3;
        Text_Obj obj = new Text_Obj();
        obj.mess = "角落";
        obj.Type = Text_Type.Double_horizontal;
        story_Line_Set.remove_text_obj = null;
        story_Line_Set.add_text_Types = new Text_Obj[] { obj };
        story_Line_Set.unlock_type = 0;
        story_Line_Set.trigger = "我移动";
        story_line_list.Add(story_Line_Set);
    }

    #region 阶段角色逻辑
    public void Main_Line(int index)
    {
        // Group-0 handler. Each case runs after the matching narration ends and prepares the next
        // Part 0 board. Cases 14 and 15 handle the two headset outcomes and both switch Part to 1.
        switch (index)
        {
            case 1:
                // Clearing init here makes Set_Mess continue from the tween callback for every
                // later line.
                init = false;
                Game_manger.Instance.TiShi = 0;
                Shape_Set.Instance.init_Am();
                Run_This.Instance.Creat_am();
                Take_Ctrl.Instance.Show_Tx();
                Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "我");
                Game_manger.Instance.Add_Text_Pos(Text_Type.Double_horizontal, "移动");
                Teach.Instance.Show_Teach(0);
                Add_Part_Line(0, 1, 0);
                break;
            case 3:
                Teach.Instance.Show_Teach(1);
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "角落");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "查看");
                Game_manger.Instance.TiShi = 1;
                break;
            case 4:
                Take_Ctrl.Instance.Set_Image(2);
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "钥匙");
                Game_manger.Instance.Remove_Text_allName("角落");
                Teach.Instance.Show_Teach(2);
                Game_manger.Instance.TiShi = 2;
                break;
            case 5:
                Take_Ctrl.Instance.Set_Image(3);
                Game_manger.Instance.TiShi = 4;
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "锁");
                break;
            case 7:
                Take_Ctrl.Instance.Set_Image(0);
                Game_manger.Instance.Remove_Text_allName("锁");
                Game_manger.Instance.Remove_Text_allName("钥匙");
                Main_Steps = 1;
                break;
            case 8:
                Take_Ctrl.Instance.Set_Image(4);
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "箱");
                Teach.Instance.Show_Teach(5);
                Main_Steps = 2;
                MusicCtrl.Instance.Play_Audio(0, 3f);
                Game_manger.Instance.TiShi = 5;
                Add_Part_Line(1, 1, 0);
                // Special checkpoint at line (0,8). Save_Story_Line is written right after it.
                Save.Save_Data_Node(new Save_Node { Main = 0, index = 8, Special = true, Special_index = 1, isShow_Guochang = true });
                Save.Save_Story_Line();
                break;
            case 9:
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "标签");
                break;
            case 11:
                Take_Ctrl.Instance.Set_Image(0);
                Game_manger.Instance.Remove_Text_allName("标签");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "木");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "示");
                break;
            case 12:
                Take_Ctrl.Instance.Set_Image(0);
                Game_manger.Instance.Remove_Text_allName("箱");
                Game_manger.Instance.Remove_Text_allName("标签");
                Game_manger.Instance.Remove_Text_allName("移动");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "设备");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "带上");
                No_Damage_Shebei = false;
                Add_Part_Line(1, 1, 0);
                break;
            case 13:
                Take_Ctrl.Instance.Set_Image(0);
                Game_manger.Instance.Remove_Text_allName("箱");
                Game_manger.Instance.Remove_Text_allName("示");
                Game_manger.Instance.Remove_Text_allName("移动");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "带上");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "设备");
                No_Damage_Shebei = true;
                Time_Line_UI.Instance.Show("1-2");
                Add_Part_Line(1, 2, 0);
                break;
            case 14:
                // Board setup runs after Wait_Creat_M's 0.8 s delay, and the checkpoint is written
                // one second later through Wait_Save_Node. Cases 14 and 15 both record Main 0,
                // index 15.
                Init_GO_Am();
                Part = 1;
                StartCoroutine(Wait_Creat_M());
                Node = new Save_Node();
                Node.Part = 1;
                Node.index = 15;
                Node.Main = 0;
                Node.isShow_Guochang = true;
                StartCoroutine(Wait_Save_Node(1f, Node));
                break;
            case 15:
                Part = 1;
                Init_GO_Am();
                StartCoroutine(Wait_Creat_M());
                Node = new Save_Node();
                Node.Part = 1;
                Node.index = 15;
                Node.Main = 0;
                Node.isShow_Guochang = true;
                StartCoroutine(Wait_Save_Node(1f, Node));
                Game_manger.Instance.TiShi = 6;
                break;
        }
    }

    public void Main_Line_2(int index)
    {
        // Group-2 handler for the dream home. Most cases rebuild the room and write a Part 1
        // checkpoint. Case 17 leaves for Part 2.
        switch (index)
        {
            case 1:
                Node = new Save_Node();
                Node.Part = 1;
                Node.isShow_Guochang = true;
                Node.Main = 2;
                Node.index = 1;
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                Add_Part_Line(2, 1, 0);
                // Only the first arrival opens panel 0. Later arrivals rebuild the living-room
                // board after a delay.
                if (!Chufa_Juqing)
                {
                    Show_Guochang();
                    Start_TakePanel(0);
                    Chufa_Juqing = true;
                }
                else
                {
                    Init_GO_Am();
                    StartCoroutine(Wait_Creat_Keting());
                }
                Game_manger.Instance.TiShi = 6;
                break;
            case 2:
                Init_GO_Am();
                StartCoroutine(Wait_Creat_Woshi());
                Node = new Save_Node();
                Node.Part = 1;
                Node.isShow_Guochang = true;
                Node.Main = 2;
                Node.index = 2;
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                Game_manger.Instance.TiShi = 6;
                break;
            case 3:
                Open_GuiZi = true;
                Init_GO_Am();
                // The five colour words are only offered until Can_Taideng is set. After that the
                // wardrobe shows 台灯 instead.
                if (!Can_Taideng)
                {
                    Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "白");
                    Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "黑");
                    Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "白");
                    Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "黑");
                    Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "黑");
                }
                else
                {
                    Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "台灯");
                }
                Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "我", 1, 0, true);
                Game_manger.Instance.Add_Text_Pos(Text_Type.Double_horizontal, "关闭", 1, 2, true);
                Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "柜", 1, 4, true);
                Game_manger.Instance.TiShi = 6;
                Node = new Save_Node();
                Node.Part = 1;
                Node.isShow_Guochang = true;
                Node.Main = 2;
                Node.index = 3;
                Save.Save_Data_Node(Node);
                break;
            case 4:
                Init_GO_Am();
                StartCoroutine(Wait_Creat_Woshi());
                Open_GuiZi = false;
                Game_manger.Instance.TiShi = 6;
                break;
            case 5:
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "台灯");
                // One removal call for each copy added in case 3: three 黑 and two 白.
                Game_manger.Instance.Remove_Text_allName("黑");
                Game_manger.Instance.Remove_Text_allName("黑");
                Game_manger.Instance.Remove_Text_allName("黑");
                Game_manger.Instance.Remove_Text_allName("白");
                Game_manger.Instance.Remove_Text_allName("白");
                Game_manger.Instance.TiShi = 6;
                Can_Taideng = true;
                break;
            case 6:
                Init_GO_Am();
                Deng = false;
                StartCoroutine(Wait_Creat_Woshi());
                Open_GuiZi = false;
                Game_manger.Instance.TiShi = 6;
                break;
            case 7:
                Woshi = true;
                // If the lamp was already switched off, carrying out the wardrobe ends the dream
                // at once. Otherwise the later room rebuilds check both flags.
                if (!Deng)
                {
                    End_part_2();
                }
                Game_manger.Instance.TiShi = 6;
                break;
            case 14:
                // Without the key from under the table, the box found under the bed stays shut.
                if (Part_1_Yaoshi)
                {
                    Show_Guochang();
                    Start_Set_Mess(new Line(2, 22));
                }
                Game_manger.Instance.TiShi = 6;
                break;
            case 15:
                if (No_Damage_Shebei)
                {
                    Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "垫");
                }
                Game_manger.Instance.Remove_Text_allName("桌");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "信");
                Game_manger.Instance.TiShi = 6;
                break;
            case 16:
                Show_Image(0);
                Cheak_Mess = true;
                Node = new Save_Node();
                Node.Part = 1;
                Node.isShow_Guochang = true;
                Node.Main = 2;
                Node.index = 1;
                // Records Special_index 2 at (2,1) once the letter is read.
                Node.Special = true;
                Node.Special_index = 2;
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                Game_manger.Instance.TiShi = 6;
                break;
            case 17:
                // Moves to Part 2 and writes its first office checkpoint at Main 2, index 17.
                Part = 2;
                Init_GO_Am();
                List<Wait_Craet_Obj> office_List = new List<Wait_Craet_Obj>();
                office_List.Add(new Wait_Craet_Obj(Text_Type.Single, "我"));
                office_List.Add(new Wait_Craet_Obj(Text_Type.Double_horizontal, "移动"));
                StartCoroutine(Wait_Creat_Obj(office_List, 0.8f));
                Time_Line_UI.Instance.Show("2-1");
                Add_Part_Line(3, 1, 0);
                Node = new Save_Node();
                Node.Part = 2;
                Node.isShow_Guochang = true;
                Node.Main = 2;
                Node.index = 17;
                Game_manger.Instance.TiShi = 7;
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 21:
                Part_1_Yaoshi = true;
                break;
            case 22:
                Init_GO_Am();
                StartCoroutine(Wait_Creat_Woshi());
                Read_JT_A = true;
                Time_Line_UI.Instance.Show("2-2");
                Add_Part_Line(2, 2, 0);
                Game_manger.Instance.TiShi = 6;
                Node = new Save_Node();
                Node.Part = 1;
                Node.isShow_Guochang = true;
                Node.Main = 2;
                Node.index = 2;
                Save.Save_Data_Node(Node);
                break;
        }
    }


    /// <summary>
    /// Holds its own reference to node, so replacing the Node field in the meantime does not change
    /// what is saved.
    /// </summary>
    private IEnumerator Wait_Save_Node(float time, Save_Node node)
    {
        yield return new WaitForSeconds(time);
        Save.Save_Data_Node(node);
    }

    public void Jieju_Line(int index)
    {
        // Only index 4 is handled here. Cheak_Obj_pos calls this directly for either stacking of 垫
        // and 设备.
        switch (index)
        {
            // The headset on the cushion: the same narration as the phrase 设备查垫, into ending 4.
            case 4:
                Show_Guochang();
                MusicCtrl.Instance.Play_Audio(16, 2f);
                Take_Ctrl.Instance.Take_Long_Text(141, jieju4_1, 8f);
                break;
        }
    }

    /// <summary>
    /// 显示结局
    /// </summary>
    public void Show_Jieju(string jieju_index, string jieju_Title, string jieju_Text, int Index)
    {
        // The panel is activated before Set_Jieju runs, so its Show_End component is live when it
        // receives the texts.
        JieJu_Panel.SetActive(true);
        JieJu_Panel.GetComponent<Show_End>().Set_Jieju(jieju_index, jieju_Title, jieju_Text, Index);
    }

    /// <summary>
    /// Go_Back_One case 1 starts this alongside a five-line narration that lasts 7.5 s. The
    /// living-room board is rebuilt at 2 s, while that text is still running.
    /// </summary>
    private IEnumerator Back()
    {
        yield return new WaitForSeconds(2f);
        Instance.Init_GO_Am();
        StartCoroutine(Instance.Wait_Creat_Keting());
    }


    /// <summary>
    /// 记录闯关过程线
    /// </summary>
    public void Add_Part_Line(int part, int index, int end)
    {
        // end is 0 for chapter markers and the ending number for endings, as in Add_Part_Line(0,
        // 0, 6). The whole list is saved on every call.
        Part_Line PL = new Part_Line();
        PL.Parte = part;
        PL.index = index;
        PL.end = end;
        Part_Line_List.Add(PL);
        Save.Save_Data_Part_Line();
    }
    #endregion



    #region 存储与初始化
    private void Start()
    {
        // Without a chapter pick, the game starts fresh when no save exists and otherwise loads
        // the node after 0.3 s. With a chapter pick of (0, 0) it also starts fresh, and any other
        // pick jumps to that line after 0.3 s.
        if (!Game_manger.Load_Part)
        {
            if (!Save.Load_Data_Exits())
            {
                Init_Game();
            }
            else
            {
                Normal();
            }
            // The saved record is assigned after the first narration starts. This is safe because
            // the first Add_Part_Line only runs when that narration ends.
            Part_Line_List = Save.Load_Data_PartLine();
        }
        else
        {
            if (Game_manger.Load_Part_Main == 0 && Game_manger.Load_Part_Index == 0)
            {
                Init_Game();
            }
            else
            {
                StartCoroutine(Wait_Load_this_part());
            }
            Part_Line_List = Save.Load_Data_PartLine();
        }
    }

    private void Update()
    {
    }

    private IEnumerator Wait_Load_this_part()
    {
        yield return new WaitForSeconds(0.3f);
        Load_Part();
    }
    /// <summary>
    /// Jumps to the chosen line through Start_Line, which locks it, then restores Part so Go_Next
    /// routes input to the right handler.
    /// </summary>
    public void Load_Part()
    {
        Start_Line(new Line(Game_manger.Load_Part_Main, Game_manger.Load_Part_Index));
        Part = Game_manger.Load_Part_Part;
    }

    public void Load_Level(int level_Num)
    {
        // Only level 1 adds words: 箱, 我, 移动 and 查看. Any other number adds nothing.
        if (level_Num == 1)
        {
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "箱");
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "我");
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "移动");
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "查看");
        }
    }

    #endregion

    public void Normal()
    {
        StartCoroutine(Wait_Load_this());
    }

    /// <summary>
    /// After the delay, shows Take_Obj and starts its sequence 0.
    /// </summary>
    private IEnumerator Wait_Craet_DuiHua_Wt(float time)
    {

        yield return new WaitForSeconds(time);

        Take_Obj.gameObject.SetActive(true);
        Take_Obj.gameObject.GetComponent<Set_Change_Text>().Start_Takeing(0);
    }


    public void Start_Line(Line line)
    {
        // The first call plays the line and locks it. A repeat plays the entry's lock_line if it
        // has one, otherwise the stock reply (1,9). For example, a second 我移动 while Main_Steps is
        // still 0 answers 已经这样做过了.
        if (Get_Line_Lock(line))
        {
            if (Get_lock_Line(line) == null)
            {
                Start_Set_Mess(new Line(1, 9));
            }
            else
            {
                Start_Set_Mess(Get_lock_Line(line));
            }
        }
        else
        {
            Start_Set_Mess(line);
            Set_Line_lock(line);
        }
    }

    /// <summary>
    /// Activates the panel before starting so Set_Change_Text runs on an active object.
    /// </summary>
    public void Start_TakePanel(int index)
    {
        Take_Obj.gameObject.SetActive(true);
        Take_Obj.GetComponent<Set_Change_Text>().Start_Takeing(index);
    }

    public void Go_Next(string content)
    {
        // Called with the phrase the player built. The Dont_move_Every call here is paired with
        // Hide_Dont_move_Every after the reply ends.
        Game_manger.Instance.Dont_move_Every();
        if (Part == 0)
        {
            Part_0_Set(content);
        }
        else if (Part == 1)
        {
            Part_1_Set(content);
        }
        else if (Part == 2)
        {
            Part_2_Set(content);
        }
        else if (Part == 3)
        {
            Part_3_Set(content);
        }
        else if (Part == 4)
        {
            Part_4_Set(content);
        }
        else if (Part == 5)
        {
            Part_5_Set(content);
        }
    }

    public void Cheak_Guizi(string pailie, string next)
    {
        // Only the exact arrangement 黑白白黑黑 opens line (2,5). Any other arrangement is handled as
        // the ordinary phrase next.
        if (pailie.Equals("黑白白黑黑"))
        {
            Start_Line(new Line(2, 5));
        }
        else
        {
            Go_Next(next);
        }
    }

    public void Cheak_Timeing(string time_Text)
    {
        // Clears the board and narrates the entered time as line (5,9). Because the array is
        // passed in, Start_Set_Mess also stores it in takeTime, and when it ends Main_Line_5 case
        // 9 rebuilds the room.
        Show_Guochang();
        string[] takes = new string[] { "我将时间调整到 " + time_Text };
        MusicCtrl.Instance.Play_Audio(10);
        Start_Set_Mess(new Line(5, 9), takes);
    }

    public void Start_TeXiao()
    {

    }

    /// <summary>
    /// Returns the first matching entry's lock_line, or null when no entry matches.
    /// </summary>
    private Line Get_lock_Line(Line line)
    {
        foreach (var item in All_Take_List)
        {
            if (item.Main_Or_The == line.Main_Or_The && item.index == line.index)
            {
                return item.lock_line;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the first matching entry's Lock. An unregistered pair counts as unlocked.
    /// </summary>
    private bool Get_Line_Lock(Line line)
    {
        foreach (var item in All_Take_List)
        {
            if (item.Main_Or_The == line.Main_Or_The && item.index == line.index)
            {
                if (item.Lock)
                {
                    return true;
                }
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Marks every entry with this pair as locked, so the line plays only once through Start_Line.
    /// </summary>
    private void Set_Line_lock(Line line)
    {
        foreach (var item in All_Take_List)
        {
            if (item.Main_Or_The == line.Main_Or_The && item.index == line.index)
            {
                item.Lock = true;
            }
        }
    }

    public void Show_Image(int index)
    {
        Take_Ctrl.Instance.Set_Image(index);
    }

    /// <summary>
    /// Builds the first dream-home board after 0.8 s, then saves general and story data.
    /// </summary>
    private IEnumerator Wait_Creat_M()
    {
        yield return new WaitForSeconds(0.8f);
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "客");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "卧");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "移动");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "我");
        Set_Bottom.Instance.Show();
        Save.Save_Data();
        Save.Save_Story_Line();
    }

    /// <summary>
    /// The living-room board offers 柜 only after the wardrobe has been carried in, and 设备 only if
    /// it was not broken. With the lamp off and the wardrobe moved it goes straight to End_part_2.
    /// </summary>
    public IEnumerator Wait_Creat_Keting()
    {
        yield return new WaitForSeconds(0.8f);
        if (Woshi)
        {
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "柜");
        }
        if (No_Damage_Shebei)
        {
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "设备");
        }
        Dic_Dir = true;
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "卧");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "移动");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "桌");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "我");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "查");

        Set_Bottom.Instance.Show();

        if (!Deng && Woshi)
        {
            End_part_2();
        }
    }


    /// <summary>
    /// The 0.8 s delay gives the Init_GO_Am reset a moment before words are placed. Words are
    /// created in list order.
    /// </summary>
    private IEnumerator Wait_Creat_Obj(List<Wait_Craet_Obj> list, float time)
    {
        yield return new WaitForSeconds(time);
        foreach (var item in list)
        {
            Game_manger.Instance.Add_New_Text_Pos(item.type, item.name);
        }
        Set_Bottom.Instance.Show();
    }
    private IEnumerator Wait_Creat_Woshi()
    {
        yield return new WaitForSeconds(0.8f);
        Dic_Dir = false;
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "客");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "移动");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "我");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "查");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "柜");
        Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "床");
        if (!Deng)
        {
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "台灯");
        }
        Set_Bottom.Instance.Show();

        if (!Deng && Woshi)
        {
            End_part_2();
        }
    }



    /// <summary>
    /// Adds nothing once Computer_Lock is false, so the password board appears only while it is
    /// true.
    /// </summary>
    private IEnumerator Wait_Creat_Computer()
    {
        yield return new WaitForSeconds(0.8f);
        if (Computer_Lock)
        {
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "电脑");
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "需");
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "输入");
            Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "密码");
            Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "1", 1, 0, true);
            Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "2", 1, 1, true);
            Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "3", 1, 2, true);
            Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "4", 1, 3, true);
            Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "5", 1, 4, true);
        }
    }

    /// <summary>
    /// Resets the animations and shows the text again. Every board rebuild calls this first.
    /// </summary>
    public void Init_GO_Am()
    {
        Shape_Set.Instance.init_Am();
        Run_This.Instance.Creat_am();
        Take_Ctrl.Instance.Show_Tx();
    }

    /// <summary>
    /// Hides the bottom bar, animations and text, destroys all board shapes and replaces Text_List
    /// with an empty list, so nothing from the old board survives.
    /// </summary>
    public void Show_Guochang()
    {
        Set_Bottom.Instance.Hide();
        Shape_Set.Instance.Hide_Am();
        Run_This.Instance.Hide_am();
        Take_Ctrl.Instance.Hide_Tx();
        Game_manger.Instance.Destroy_All_Shape();
        Game_manger.Instance.Text_List = new List<Text_Obj>();
    }
    private IEnumerator Wait_Dest()
    {
        yield return new WaitForSeconds(1f);
        Game_manger.Instance.Destroy_All_Shape();
    }

    /// <summary>
    /// Waits 0.3 s before asking Game_manger to load the saved node.
    /// </summary>
    private IEnumerator Wait_Load_this()
    {
        yield return new WaitForSeconds(0.3f);
        Game_manger.Instance.Load_Node();
    }

    public void Init_Game()
    {
        // init is set right after the coroutine starts. Its first line is already typing, and
        // every callback sees init as true, so this order works.
        Start_Set_Mess(new Line(0, 1));
        init = true;

    }

    #region 通用

    /// <summary>
    /// Despite the name, this tests exact equality against each candidate. For example, 拨打123 does
    /// not match 拨打12345.
    /// </summary>
    public bool Get_Contain_This(string all, params string[] str)
    {
        foreach (var item in str)
        {
            if (all.Equals(item))
            {
                return true;
            }
        }
        return false;
    }
    #endregion


    #region 第0阶段
    /// <summary>
    /// Branch order matters. The two 我移动 checks at the top catch Main_Steps 0 and 2, so the later
    /// generic 移动 branch only sees 我移动 when Main_Steps is 1.
    /// </summary>
    public void Part_0_Set(string content)
    {
        if (content.Equals("我移动") && Main_Steps == 0)
        {
            Game_manger.Instance.Remind_Text(content);
            Start_Line(new Line(0, 3));//开始对话
            MusicCtrl.Instance.Play_Audio(1, 2f);
        }
        else if (content.Equals("我移动") && Main_Steps == 2)
        {
            Start_Set_Mess(new Line(0, 19));
        }
        else if (Get_Contain_This(content, "我移动角落", "移动角落"))
        {
            Start_Line(new Line(0, 4));//开始对话
        }
        else if (content.Contains("查看角落") && !content.Contains("移动"))
        {
            Game_manger.Instance.Remind_Text(content);
            Take_Ctrl.Instance.Set_Image(1);
            // index is the last reply started. After (0,3) it is 3, so this plays (1,6); that sets
            // index to 6, and a second 查看角落 gets (1,7).
            if (index < 4)
            {
                Start_Set_Mess(new Line(1, 6));
            }
            else
            {
                Start_Set_Mess(new Line(1, 7));
            }
        }
        else if (content.Equals("我查看钥匙") || content.Equals("查看钥匙"))
        {
            Game_manger.Instance.Remind_Text(content);
            Start_Line(new Line(0, 5));//开始对话
        }
        else if (content.Equals("我动查钥匙") || content.Equals("动查钥匙"))
        {
            Game_manger.Instance.Remind_Text(content);
            // The phrase is passed to Remind_Text twice, the second time with 动查 replaced by 洞察.
            Game_manger.Instance.Remind_Text(content.Replace("动查", "洞察"));
            Start_Set_Mess(new Line(0, 18));
        }
        else if (content.Equals("我移动钥匙锁") || content.Equals("移动钥匙锁") ||
            content.Equals("钥匙移动锁") || content.Equals("我钥匙移动锁") ||
            content.Equals("钥匙查锁") || content.Equals("我钥匙查锁") || content.Equals("钥匙查锁"))
        {
            MusicCtrl.Instance.Play_Audio(3, 2f);
            Game_manger.Instance.Remind_Text(content);
            Start_Line(new Line(0, 7));//开始对话
        }
        else if (content.Contains("我锁") && !content.Contains("我锁动匙"))
        {
            Game_manger.Instance.Remind_Text(content);
            Game_manger.Instance.Remind_Text(content.Replace("锁", "说"));
            Start_Line(new Line(1, 10));
        }
        else if (content.Contains("我锁动匙"))
        {
            Game_manger.Instance.Remind_Text(content.Replace("锁", "说").Replace("匙", "视"));
            Start_Line(new Line(1, 10));
        }
        else if (content.Equals("我移动") || content.Equals("我移动查看") || content.Equals("移动") || content.Equals("移动查看"))
        {
            // With Main_Steps 0 or 2 the branches above already answered 我移动. Other 移动 forms fall
            // back to the position test and then to (1,1).
            if (Main_Steps == 1)
            {
                Game_manger.Instance.Remind_Text(content);
                Start_Line(new Line(0, 8));
            }
            else if (!Cheak_Obj_pos())
            {
                Start_Set_Mess(new Line(1, 1));
            }
        }
        else if (Get_Contain_This(content, "移动箱", "我移动箱", "查看箱", "我查看箱"))
        {
            Game_manger.Instance.Remind_Text(content);
            Start_Line(new Line(0, 9));
        }
        else if (Get_Contain_This(content, "我木移动箱", "木移动箱"))
        {
            Start_Set_Mess(new Line(0, 21));
        }
        else if (Get_Contain_This(content, "查看标签", "我查看标签"))
        {
            Game_manger.Instance.Remind_Text(content);
            Start_Set_Mess(new Line(0, 10));
        }
        else if (Get_Contain_This(content, "标签移动箱", "我标签移动箱"))
        {
            Game_manger.Instance.Remind_Text(content);
            Start_Set_Mess(new Line(0, 11));
        }
        else if (Get_Contain_This(content, "我木查箱", "木查箱", "我木查移动箱", "木查移动箱"))
        {
            // Marks chapter 1-2 before starting line (0,13).
            Show_Image(5);
            Game_manger.Instance.Remind_Text(content);
            Time_Line_UI.Instance.Show("1-2");
            Add_Part_Line(1, 2, 0);
            Start_Line(new Line(0, 13));
        }
        else if (Get_Contain_This(content, "查看设备", "我查看设备"))
        {
            Game_manger.Instance.Remind_Text(content);
            Start_Set_Mess(new Line(1, 12));
        }
        else if (Get_Contain_This(content, "带上设备", "我带上设备"))
        {

            // The intact or broken headset chooses between line (0,15) and (0,14). The board is
            // cleared right after the line starts.
            if (No_Damage_Shebei)
            {
                Start_Line(new Line(0, 15));
            }
            else
            {
                Start_Line(new Line(0, 14));
            }
            Show_Guochang();
            Show_Image(0);
        }
        else if (Get_Contain_This(content, "我移动钥匙", "移动钥匙"))
        {
            Start_Line(new Line(0, 16));
        }
        else if (Get_Contain_This(content, "我查看锁", "查看锁"))
        {
            Start_Line(new Line(0, 17));
        }
        else if (Get_Contain_This(content, "移动标签", "我移动标签"))
        {
            Start_Set_Mess(new Line(0, 20));
        }

        else if (!Cheak_Obj_pos())
        {
            // Fallback: the position test runs first, and only if nothing matches does the stock
            // reply play.
            Start_Set_Mess(new Line(1, 1));
        }
    }

    #endregion

    #region 第一阶段
    public void End_part_2()
    {
        StartCoroutine(Wait_Loading());
    }

    /// <summary>
    /// Continues the dream if the letter was read, otherwise plays ending 6. Two seconds later it
    /// sets every board word to 不, 0.3 s apart, then clears the board. With 5 words that takes 2 +
    /// 1.5 + 2 = 5.5 s.
    /// </summary>
    private IEnumerator Wait_Loading()
    {
        if (Game_manger.Instance.Qua)
        {
            Game_manger.Instance.Start_TeXiao();
        }
        if (Cheak_Mess)
        {
            Start_Line(new Line(2, 17));
        }
        else
        {
            End_part2_Chuli_Set_Mess(jieju_6);
        }

        yield return new WaitForSeconds(2f);
        foreach (Text_Obj item in Game_manger.Instance.Text_List)
        {
            if (item.Obj.GetComponent<Set_Text>() != null)
            {
                item.Obj.GetComponent<Set_Text>().Set_Text_Mess("不");
            }
            yield return new WaitForSeconds(0.3f);
        }
        yield return new WaitForSeconds(2f);
        Show_Guochang();
    }
    #endregion


    /// <summary>
    /// Continuation points, selected by index, that start the next scene. Case 3 also switches Part
    /// to 3, case 5 saves first, and cases 7 and 8 mark different File_Set entries as read.
    /// </summary>
    public void Go_Back_One(int index)
    {
        switch (index)
        {
            case 1:
                // Runs the string[] Set_Mess overload directly, outside the shared slot, so a
                // later Start_Set_Mess does not stop it.
                StartCoroutine(Set_Mess(new string[] {
                " 刚刚那是? 我脑子里闪过一些画面 ",
                "...",
                "我慢慢走向客厅",
                "我发现有一条鱼在水箱里",
                "..."
            }));
                StartCoroutine(Back());
                break;
            case 2:
                Start_Line(new Line(3, 3));
                break;
            case 3:
                Start_Line(new Line(4, 1));
                Part = 3;
                break;
            case 4:
                Start_Line(new Line(4, 3));
                break;
            case 5:
                Save.Save_Data();
                Start_Line(new Line(5, 1));
                break;
            case 6:
                text.gameObject.SetActive(true);
                Start_Line(new Line(5, 11));
                break;
            case 7:
                text.gameObject.SetActive(true);
                Start_Line(new Line(5, 15));
                File_Set.Instance.Set_Read(0);
                File_Set.Instance.Set_Read(3);
                break;
            case 8:
                File_Set.Instance.Set_Read(1);
                File_Set.Instance.Set_Read(3);
                text.gameObject.SetActive(true);
                Start_Line(new Line(5, 15));
                break;
            case 9:
                Take_Ctrl.Instance.Take_Long_Text(1, takeMain6_23, 10f);
                break;
            case 10:
                Show_Guochang();
                Take_Ctrl.Instance.Take_Long_Text(11, take_11, 8f);
                break;
            case 11:
                text.gameObject.SetActive(true);
                Start_Set_Mess(new Line(3, 34));
                break;
            case 12:
                Take_Ctrl.Instance.Take_Long_Text(40, take_40, 6f);
                break;
            case 13:
                Take_Ctrl.Instance.Take_Long_Text(16, take_16, 8f);
                break;
            case 21:
                Start_Set_Mess(new Line(3, 41));
                break;
            case 20:
                Start_Set_Mess(new Line(3, 40));
                break;
        }
    }

    /// <summary>
    /// Each case takes the id of the long text just finished and starts the next one. For example,
    /// 141 starts 142, which starts 143, then 144 shows ending 4. Cases that show an ending record
    /// it and update Time_Line_UI first. There are no cases 3, 6 or 23.
    /// </summary>
    public void Long_Take_Over(int index)
    {
        switch (index)
        {
            case 1:
                Take_Ctrl.Instance.Take_Long_Text(2, take_2, 10f);
                break;
            case 2:
                Take_Ctrl.Instance.Take_Long_Text(3, take_3, 10f);

                break;
            case 4:
                Take_Ctrl.Instance.Take_Long_Text(5, take_5, 10f);

                break;
            case 5:
                Take_Ctrl.Instance.Take_Long_Text(6, take_6, 4f);

                break;
            case 7:
                Take_Ctrl.Instance.Take_Long_Text(8, take_8, 7f);
                break;
            case 8:
                Take_Ctrl.Instance.Take_Long_Text(9, take_9, 8f);
                break;
            case 9:
                Take_Ctrl.Instance.Take_Long_Text(10, take_10, 8f);
                break;
            case 10:
                // End of the take_10 chain: Answer_Results picks panel 40 or 47 after the long
                // text is hidden.
                if (!Answer_Results)
                {
                    Take_Ctrl.Instance.Hide_Long();
                    Start_TakePanel(47);
                }
                else
                {
                    Take_Ctrl.Instance.Hide_Long();
                    Start_TakePanel(40);
                }
                break;
            case 11:
                Take_Ctrl.Instance.Take_Long_Text(12, take_12, 8f);
                break;
            case 12:
                Take_Ctrl.Instance.Take_Long_Text(13, take_13, 8f);
                break;
            case 13:
                Take_Ctrl.Instance.Take_Long_Text(14, take_14, 5f);
                break;
            case 14:
                Add_Part_Line(0, 0, 8);
                Time_Line_UI.Instance.Show_End("结局8:寒潮来了");
                Show_Jieju("结局  8", "寒潮来了", "寒潮还未退去", 8);
                break;
            case 16:
                Take_Ctrl.Instance.Take_Long_Text(17, take_17, 8f);
                break;
            case 17:
                Take_Ctrl.Instance.Take_Long_Text(18, take_18, 4f);
                break;
            case 18:
                Add_Part_Line(0, 0, 1);
                Time_Line_UI.Instance.Show_End("结局1:溺亡的鱼");
                Show_Jieju("结局  1", "溺亡的鱼", "我沉入水箱底部，像一条溺亡的鱼", 1);
                break;
            case 19:
                Take_Ctrl.Instance.Take_Long_Text(20, take_20, 8f);
                break;
            case 20:
                Take_Ctrl.Instance.Take_Long_Text(21, take_21, 8f);
                break;
            case 21:
                Take_Ctrl.Instance.Take_Long_Text(22, take_22, 2f);
                break;
            case 22:
                Add_Part_Line(0, 0, 2);
                Time_Line_UI.Instance.Show_End("结局2:怪异的梦");
                Show_Jieju("结局  2", "怪异的梦", "我做了一个奇怪的梦", 2);
                break;
            case 24:
                Take_Ctrl.Instance.Take_Long_Text(31, take_31, 8f);
                break;
            case 25:
                Take_Ctrl.Instance.Take_Long_Text(26, take_26, 8f);
                break;
            case 26:
                Take_Ctrl.Instance.Take_Long_Text(27, take_27, 8f);
                break;
            case 27:
                Take_Ctrl.Instance.Take_Long_Text(28, take_28, 8f);
                break;
            case 28:
                Take_Ctrl.Instance.Take_Long_Text(29, take_29, 2f);
                break;
            case 29:
                Add_Part_Line(0, 0, 10);
                Time_Line_UI.Instance.Show_End("结局10:病房");
                Show_Jieju("结局  10", "病房", "难道一切都是我的幻想？", 10);
                break;
            case 30:
                Take_Ctrl.Instance.Take_Long_Text(25, take_25, 8f);
                break;
            case 31:
                Add_Part_Line(0, 0, 9);
                Time_Line_UI.Instance.Show_End("结局9:溺水的海鸥");
                Show_Jieju("结局  9", "溺水的海鸥", "我听到那只海鸥的叫声...越来越远...", 9);
                break;
            case 40:
                Take_Ctrl.Instance.Take_Long_Text(41, take_41, 8f);
                break;
            case 41:
                Take_Ctrl.Instance.Take_Long_Text(42, take_42, 8f);
                break;
            case 42:
                Take_Ctrl.Instance.Take_Long_Text(43, take_43, 2f);
                break;
            case 43:
                Add_Part_Line(0, 0, 7);
                Time_Line_UI.Instance.Show_End("结局7:被束缚的鱼");
                Show_Jieju("结局  7", "被束缚的鱼", "这次我终于看清了，那条鱼就是我", 7);
                break;
            case 141:
                Take_Ctrl.Instance.Take_Long_Text(142, jieju4_2, 10f);
                break;
            case 142:
                Take_Ctrl.Instance.Take_Long_Text(143, jieju4_3, 8f);
                break;
            case 143:
                Take_Ctrl.Instance.Take_Long_Text(144, jieju4_4, 10f);
                break;
            case 144:
                Add_Part_Line(0, 0, 4);
                Time_Line_UI.Instance.Show_End("结局4:循环循环");
                Show_Jieju("结局  4", "循环循环", "难道这一切只是循环中的一环", 4);
                break;
            case 151:
                Take_Ctrl.Instance.Take_Long_Text(152, jieju152, 8f);
                break;
            case 152:
                Take_Ctrl.Instance.Take_Long_Text(153, jieju153, 8f);
                break;
            case 153:
                Take_Ctrl.Instance.Take_Long_Text(154, jieju154, 8f);
                break;
            case 154:
                Take_Ctrl.Instance.Take_Long_Text(155, jieju155, 5f);
                break;
            case 155:
                Add_Part_Line(0, 0, 3);
                Time_Line_UI.Instance.Show_End("结局3:破碎的水箱");
                Show_Jieju("结局  3", "破碎的水箱", "我再一次回到了这里", 3);
                break;
            case 161:
                Take_Ctrl.Instance.Take_Long_Text(162, jieju162, 8f);
                break;
            case 162:
                Take_Ctrl.Instance.Take_Long_Text(163, jieju163, 8f);
                break;
            case 163:
                Take_Ctrl.Instance.Take_Long_Text(164, jieju164, 5f);
                break;
            case 164:
                Add_Part_Line(0, 0, 5);
                Time_Line_UI.Instance.Show_End("结局5:不再离开");
                Show_Jieju("结局  5", "不再离开", "我永远的留在了这里", 5);
                break;
        }
    }

    /// <summary>
    /// Starts the three long-text branches numbered 7, 8 and 9. Branch 7 continues through
    /// Long_Take_Over to the Answer_Results choice, and branch 9 reaches ending 9 through id 24 and
    /// 31.
    /// </summary>
    public void TakeLong_index(int type)
    {
        switch (type)
        {
            case 7:
                Take_Ctrl.Instance.Take_Long_Text(7, take_7, 10f);
                break;
            case 8:
                Take_Ctrl.Instance.Take_Long_Text(23, take_23, 10f);
                break;
            case 9:
                Take_Ctrl.Instance.Take_Long_Text(24, take_24, 8f);
                break;
        }
    }



    #region 办公楼

    /// <summary>
    /// Group-3 handler for the office. Cases after narration rebuild boards, open panels and write
    /// Part 2 checkpoints.
    /// </summary>
    public void Main_Line_3(int index)
    {
        switch (index)
        {
            case 1:
                Game_manger.Instance.TiShi = 7;
                Save.Save_Story_Line();
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "文件");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "查看");
                Show_Image(9);
                break;
            case 2:
                Start_TakePanel(3);
                break;
            case 3:
                Start_TakePanel(49);
                break;
            case 4:
                Init_GO_Am();
                StartCoroutine(Wait_Creat_Computer());
                Now_DianNao = true;
                Game_manger.Instance.TiShi = 7;
                break;
            case 5:
                Init_GO_Am();
                Now_DianNao = false;
                Go_Back_main_part_3();
                Show_Image(0);
                MusicCtrl.Instance.Play_Audio(20);
                Game_manger.Instance.TiShi = 7;
                break;
            case 7:
                See_Zuozi = true;
                Game_manger.Instance.Remove_Text_allName("桌");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "电脑");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "手机");
                Game_manger.Instance.TiShi = 7;
                Node = new Save_Node();
                Node.Part = 2;
                Node.isShow_Guochang = true;
                Node.Main = 3;
                Node.index = 7;
                Node.Special = true;
                Node.Special_index = 3;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 10:
                Init_GO_Am();
                Game_manger.Instance.TiShi = 7;
                list = new List<Wait_Craet_Obj>();
                Now_DianNao = false;
                Wait_Craet_Obj four = new Wait_Craet_Obj(Text_Type.Double_horizontal, "拨打");
                Wait_Craet_Obj five = new Wait_Craet_Obj(Text_Type.Single, "1");
                Wait_Craet_Obj six = new Wait_Craet_Obj(Text_Type.Single, "2");
                Wait_Craet_Obj seven = new Wait_Craet_Obj(Text_Type.Single, "3");
                Wait_Craet_Obj eight = new Wait_Craet_Obj(Text_Type.Single, "4");
                Wait_Craet_Obj nine = new Wait_Craet_Obj(Text_Type.Single, "5");
                list.Add(four);
                list.Add(five);
                list.Add(six);
                list.Add(seven);
                list.Add(eight);
                list.Add(nine);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
            case 11:
                Init_GO_Am();
                Go_Back_main_part_3();
                Game_manger.Instance.TiShi = 7;
                Go_Phone = false;
                break;
            case 12:
                Start_TakePanel(7);
                Game_manger.Instance.TiShi = 7;
                break;
            case 13:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                Wait_Craet_Obj seven1 = new Wait_Craet_Obj(Text_Type.Single, "关");
                Wait_Craet_Obj eight1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "回收站");
                Wait_Craet_Obj nine1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "汇报");
                Wait_Craet_Obj eight2 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "附件");
                list.Add(seven1);
                list.Add(eight1);
                list.Add(nine1);
                list.Add(eight2);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Game_manger.Instance.TiShi = 7;
                Now_DianNao = true;

                Node = new Save_Node();
                Node.Part = 2;
                Node.isShow_Guochang = true;
                Node.Main = 3;
                Node.index = 13;
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 23:
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "撞");
                Game_manger.Instance.TiShi = 7;
                break;
            case 33:
                Start_TakePanel(43);
                break;
            case 34:
                JT_C = true;
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                Now_DianNao = false;
                Wait_Craet_Obj four1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "拨打");
                Wait_Craet_Obj five1 = new Wait_Craet_Obj(Text_Type.Single, "1");
                Wait_Craet_Obj six1 = new Wait_Craet_Obj(Text_Type.Single, "2");
                Wait_Craet_Obj seven2 = new Wait_Craet_Obj(Text_Type.Single, "3");
                Wait_Craet_Obj eight3 = new Wait_Craet_Obj(Text_Type.Single, "4");
                Wait_Craet_Obj nine2 = new Wait_Craet_Obj(Text_Type.Single, "5");
                list.Add(four1);
                list.Add(five1);
                list.Add(six1);
                list.Add(seven2);
                list.Add(eight3);
                list.Add(nine2);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Game_manger.Instance.TiShi = 7;


                Time_Line_UI.Instance.Show("2-3");
                Add_Part_Line(2, 3, 0);

                // The checkpoint records index 10, the dial-board case, rather than 34, with
                // Special_index 3.
                Node = new Save_Node();
                Node.Part = 2;
                Node.isShow_Guochang = true;
                Node.Main = 3;
                Node.index = 10;
                Node.Special = true;
                Node.Special_index = 3;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 37:
                Init_GO_Am();
                Now_DianNao = false;
                Go_Back_main_part_3();
                Show_Image(0);
                MusicCtrl.Instance.Play_Audio(20);
                break;
            case 40:
                Init_GO_Am();
                Game_manger.Instance.TiShi = 7;
                // Cases 40 and 41 both record index 3. The board shows 桌, or 电脑 and 手机 once the
                // desk has been inspected.
                Node = new Save_Node();
                Node.Part = 2;
                Node.isShow_Guochang = true;
                Node.Main = 3;
                Node.index = 3;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                list = new List<Wait_Craet_Obj>();
                Wait_Craet_Obj two4 = new Wait_Craet_Obj(Text_Type.Single, "我");
                Wait_Craet_Obj three4 = new Wait_Craet_Obj(Text_Type.Single, "查");
                if (!See_Zuozi)
                {
                    Wait_Craet_Obj ten = new Wait_Craet_Obj(Text_Type.Single, "桌");
                    list.Add(ten);
                }
                else
                {
                    Wait_Craet_Obj ten1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "电脑");
                    list.Add(ten1);
                    Wait_Craet_Obj ten2 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "手机");
                    list.Add(ten2);
                }
                Wait_Craet_Obj five4 = new Wait_Craet_Obj(Text_Type.Single, "灯");
                Wait_Craet_Obj six4 = new Wait_Craet_Obj(Text_Type.Single, "窗");
                list.Add(two4);
                list.Add(three4);
                list.Add(five4);
                list.Add(six4);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
            case 41:
                Init_GO_Am();
                Game_manger.Instance.TiShi = 7;
                Node = new Save_Node();
                Node.Part = 2;
                Node.isShow_Guochang = true;
                Node.Main = 3;
                Node.index = 3;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                list = new List<Wait_Craet_Obj>();
                Wait_Craet_Obj two5 = new Wait_Craet_Obj(Text_Type.Single, "我");
                Wait_Craet_Obj three5 = new Wait_Craet_Obj(Text_Type.Single, "查");
                if (!See_Zuozi)
                {
                    Wait_Craet_Obj ten = new Wait_Craet_Obj(Text_Type.Single, "桌");
                    list.Add(ten);
                }
                else
                {
                    Wait_Craet_Obj ten1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "电脑");
                    list.Add(ten1);
                    Wait_Craet_Obj ten2 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "手机");
                    list.Add(ten2);
                }
                Wait_Craet_Obj five5 = new Wait_Craet_Obj(Text_Type.Single, "灯");
                Wait_Craet_Obj six5 = new Wait_Craet_Obj(Text_Type.Single, "窗");
                list.Add(two5);
                list.Add(three5);
                list.Add(five5);
                list.Add(six5);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
        }
    }

    /// <summary>
    /// Common office board for returning from the computer or phone. It swaps 桌 for 电脑 and 手机 once
    /// See_Zuozi is set.
    /// </summary>
    public void Go_Back_main_part_3()
    {
        list = new List<Wait_Craet_Obj>();
        Wait_Craet_Obj two7 = new Wait_Craet_Obj(Text_Type.Single, "我");
        Wait_Craet_Obj three7 = new Wait_Craet_Obj(Text_Type.Single, "查");
        if (See_Zuozi)
        {
            Wait_Craet_Obj eight7 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "电脑");
            Wait_Craet_Obj nine7 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "手机");
            list.Add(eight7);
            list.Add(nine7);
        }
        else
        {
            Wait_Craet_Obj eight3 = new Wait_Craet_Obj(Text_Type.Single, "桌");
            list.Add(eight3);
        }
        Wait_Craet_Obj five7 = new Wait_Craet_Obj(Text_Type.Single, "灯");
        Wait_Craet_Obj six7 = new Wait_Craet_Obj(Text_Type.Single, "窗");
        list.Add(six7);
        list.Add(two7);
        list.Add(three7);
        list.Add(five7);
        StartCoroutine(Wait_Creat_Obj(list, 0.8f));
    }

    /// <summary>
    /// Group-4 handler for the fire scene. Cases after narration rebuild boards, track which
    /// documents are read, and write Part 3 checkpoints.
    /// </summary>
    public void Main_Line_4(int index)
    {
        switch (index)
        {
            case 1:
                Game_manger.Instance.TiShi = 8;
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                Wait_Craet_Obj two21 = new Wait_Craet_Obj(Text_Type.Single, "我");
                Wait_Craet_Obj three21 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "移动");
                list.Add(two21);
                list.Add(three21);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                // Wait_Save runs a second save one second later, after the 0.8 s board creation
                // has finished, on top of the immediate node save below.
                Invoke("Wait_Save", 1f);
                Node = new Save_Node();
                Node.Part = 3;
                Node.isShow_Guochang = true;
                Node.Main = 4;
                Node.index = 1;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();

                Add_Part_Line(4, 1, 0);
                break;
            case 2:
                Start_TakePanel(11);
                break;
            case 3:
                Game_manger.Instance.TiShi = 8;
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                Wait_Craet_Obj two22 = new Wait_Craet_Obj(Text_Type.Single, "我");
                Wait_Craet_Obj three22 = new Wait_Craet_Obj(Text_Type.Single, "门");
                Wait_Craet_Obj four22 = new Wait_Craet_Obj(Text_Type.Single, "查");
                Wait_Craet_Obj five22 = new Wait_Craet_Obj(Text_Type.Single, "火");
                list.Add(two22);
                list.Add(three22);
                list.Add(five22);
                list.Add(four22);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                // The spawner is started fresh each time this case runs, and the list above
                // already places the first 火.
                Fire_Run = true;
                if (craet_Fire != null)
                {
                    StopCoroutine(craet_Fire);
                }
                craet_Fire = StartCoroutine(Creat_Fire());
                Invoke("Wait_Save", 1f);
                Node = new Save_Node();
                Node.Part = 3;
                Node.isShow_Guochang = true;
                Node.Main = 4;
                Node.index = 3;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 4:
                Daojishi_obj = Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "五");
                Can_daojishi = true;
                Game_manger.Instance.TiShi = 8;
                break;
            case 6:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                Wait_Craet_Obj two26 = new Wait_Craet_Obj(Text_Type.Single, "查");
                Wait_Craet_Obj three26 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "文件1");
                Wait_Craet_Obj four26 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "文件2");
                Wait_Craet_Obj five26 = new Wait_Craet_Obj(Text_Type.Single, "灰");
                Wait_Craet_Obj six26 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "照片");
                list.Add(two26);
                list.Add(three26);
                list.Add(five26);
                list.Add(four26);
                list.Add(six26);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Game_manger.Instance.TiShi = 8;
                Node = new Save_Node();
                Node.Part = 3;
                Node.isShow_Guochang = true;
                Node.Main = 4;
                Node.index = 6;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 7:
                Node = new Save_Node();
                Node.Part = 3;
                Node.isShow_Guochang = true;
                Node.Main = 4;
                Node.index = 7;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                Game_manger.Instance.TiShi = 8;
                Show_Guochang();
                Start_TakePanel(15);
                break;
            case 8:
                lockA = true;
                Game_manger.Instance.TiShi = 8;
                // Any order of reading works. For example, reading 文件2, then 照片, then 文件1 lets
                // this third read see LockB and LockC and move on to (4,11).
                if (LockB && LockC)
                {
                    Show_Guochang();
                    Start_Line(new Line(4, 11));
                }
                break;
            case 9:
                LockB = true;
                if (lockA && LockC)
                {
                    Show_Guochang();
                    Start_Line(new Line(4, 11));
                }
                Game_manger.Instance.TiShi = 8;
                break;
            case 11:
                WenJian = true;
                Show_Guochang();
                Start_TakePanel(15);
                Node = new Save_Node();
                Node.Part = 3;
                Node.isShow_Guochang = true;
                Node.Main = 4;
                Node.index = 11;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                Game_manger.Instance.TiShi = 8;
                break;
            case 13:
                Show_Guochang();
                Start_TakePanel(15);
                Node = new Save_Node();
                Node.Part = 3;
                Node.isShow_Guochang = true;
                Node.Main = 4;
                Node.index = 13;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                Game_manger.Instance.TiShi = 8;
                break;
            case 14:
                LockC = true;
                // With JT_C set, the normal (4,11) step is skipped and the photo starts the
                // ending-5 chain, whatever the other flags are.
                if (lockA && LockB && !JT_C)
                {
                    Show_Guochang();
                    Start_Line(new Line(4, 11));
                }
                if (JT_C)
                {
                    MusicCtrl.Instance.Play_Audio(15);
                    Show_Guochang();
                    Take_Ctrl.Instance.Take_Long_Text(161, jieju161, 5f);
                }
                break;
        }
    }


    /// <summary>
    /// Invoked by name one second after the fire-stage boards are built.
    /// </summary>
    public void Wait_Save()
    {
        Save.Save_Data();
        Save.Save_Story_Line();
    }

    /// <summary>
    /// Five rounds of 10 s, then maybe a new 火, then 10 s, for 100 s in total. Six 火 can only exist
    /// if none was put out, since the first extinguish clears Fire_Run: 1 placed plus 5 spawned.
    /// That count sends the player to (4,7).
    /// </summary>
    public IEnumerator Creat_Fire()
    {
        for (int i = 0; i < 5; i++)
        {
            yield return new WaitForSeconds(10f);
            if (Fire_Run)
            {
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "火");
            }
            yield return new WaitForSeconds(10f);
        }
        if (Game_manger.Instance.Get_Obj_Name_Num("火") == 6)
        {
            Show_Guochang();
            Start_Line(new Line(4, 7));
        }
    }

    #endregion

    #region 废墟
    /// <summary>
    /// Group-6 handler for the last stage. Cases after narration rebuild the sealed room, the
    /// shelter and the lighthouse, track what has been read, and write Part 5 checkpoints.
    /// </summary>
    public void Main_Line_6(int index)
    {
        switch (index)
        {
            case 3:
                Game_manger.Instance.TiShi = 15;
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "手电筒");
                break;
            case 4:
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "水箱");
                Game_manger.Instance.TiShi = 15;
                break;
            case 5:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                Wait_Craet_Obj two32 = new Wait_Craet_Obj(Text_Type.Single, "我");
                Wait_Craet_Obj three32 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "查看");
                list.Add(two32);
                list.Add(three32);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Set_Bottom.Instance.Set_Font(Text_Font_Type.Num);
                is_House = true;
                Game_manger.Instance.TiShi = 16;
                Node = new Save_Node();
                Node.Part = 5;
                Node.isShow_Guochang = true;
                Node.Main = 6;
                Node.index = 5;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 7:
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "门");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "墙");
                break;
            case 9:
                Q = false;
                Look_wall = true;
                Init_GO_Am();
                Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "十", 1, 0, true);
                Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "八", 0, 5, true);
                Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "大", 1, 6, true);
                Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "可", 1, 4, true);
                Game_manger.Instance.TiShi = 16;
                break;
            case 10:
                Look_wall = false;
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                two1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "查看");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "门");
                three1 = new Wait_Craet_Obj(Text_Type.Single, "墙");
                // Cases 10, 11 and 12 rebuild the same room. Extra words appear for each clue
                // already found: yi adds 椅, mu adds 木 and qiaoji adds 敲击.
                if (yi)
                {
                    Wait_Craet_Obj four = new Wait_Craet_Obj(Text_Type.Single, "椅");
                    list.Add(four);
                }
                if (mu)
                {
                    Wait_Craet_Obj five = new Wait_Craet_Obj(Text_Type.Single, "木");
                    list.Add(five);
                }
                if (qiaoji)
                {
                    Wait_Craet_Obj seven = new Wait_Craet_Obj(Text_Type.Double_horizontal, "敲击");
                    list.Add(seven);
                }
                list.Add(one1);
                list.Add(two1);
                list.Add(three1);
                list.Add(four1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
            case 11:
                Look_wall = false;
                yi = true;
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                two1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "查看");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "门");
                three1 = new Wait_Craet_Obj(Text_Type.Single, "墙");
                if (yi)
                {
                    Wait_Craet_Obj four = new Wait_Craet_Obj(Text_Type.Single, "椅");
                    list.Add(four);
                }
                if (mu)
                {
                    Wait_Craet_Obj five = new Wait_Craet_Obj(Text_Type.Single, "木");
                    list.Add(five);
                }
                if (qiaoji)
                {
                    Wait_Craet_Obj seven = new Wait_Craet_Obj(Text_Type.Double_horizontal, "敲击");
                    list.Add(seven);
                }
                list.Add(one1);
                list.Add(two1);
                list.Add(three1);
                list.Add(four1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
            case 12:
                Look_wall = false;
                mu = true;
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                two1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "查看");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "门");
                three1 = new Wait_Craet_Obj(Text_Type.Single, "墙");
                if (yi)
                {
                    Wait_Craet_Obj four = new Wait_Craet_Obj(Text_Type.Single, "椅");
                    list.Add(four);
                }
                if (mu)
                {
                    Wait_Craet_Obj five = new Wait_Craet_Obj(Text_Type.Single, "木");
                    list.Add(five);
                }
                if (qiaoji)
                {
                    Wait_Craet_Obj seven = new Wait_Craet_Obj(Text_Type.Double_horizontal, "敲击");
                    list.Add(seven);
                }
                list.Add(one1);
                list.Add(two1);
                list.Add(three1);
                list.Add(four1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
            case 14:
                if (!qiaoji)
                {
                    Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "敲击");
                }
                Q = true;
                qiaoji = true;
                break;
            case 15:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                two1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "查看");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "四周");
                list.Add(two1);
                list.Add(three1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Node = new Save_Node();
                Node.Part = 5;
                Node.isShow_Guochang = true;
                Node.Main = 6;
                Node.index = 15;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                Game_manger.Instance.TiShi = 16;
                break;
            case 16:
                Game_manger.Instance.Add_Text_Pos(Text_Type.Single, "物", 1, 6, true);
                break;
            case 17:
                Game_manger.Instance.Remove_Text_allName("物");
                Game_manger.Instance.Remove_Text_allName("四周");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "报纸");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Single, "书");
                Game_manger.Instance.Add_New_Text_Pos(Text_Type.Double_horizontal, "照片");
                Game_manger.Instance.TiShi = 16;
                break;
            case 19:
                look_Shu = true;
                Cheak_Look();
                break;
            case 20:
                look_ZaoPian = true;
                Cheak_Look();
                break;
            case 29:
                look_Baozhi = true;
                Init_GO_Am();
                // Cheak_Look runs one second later rather than at once, after the board rebuild
                // below has started.
                Invoke("Cheak_Look", 1f);
                list = new List<Wait_Craet_Obj>();
                two1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "查看");
                one1 = new Wait_Craet_Obj(Text_Type.Single, "书");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "报纸");
                four1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "照片");
                list.Add(one1);
                list.Add(four1);
                list.Add(two1);
                list.Add(three1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
            case 30:
                Can_End = true;
                // Starts the 180 s timer that plays take_19 if the player never climbs the stairs.
                coroutine_end = StartCoroutine(Wait_Do_End());
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                two1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "查看");
                one1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "灯塔");
                three1 = new Wait_Craet_Obj(Text_Type.Single, "爬");
                four1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "楼梯");
                list.Add(one1);
                list.Add(four1);
                list.Add(two1);
                list.Add(three1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));


                Add_Part_Line(7, 1, 0);
                Game_manger.Instance.TiShi = 17;
                Node = new Save_Node();
                Node.Part = 5;
                Node.isShow_Guochang = true;
                Node.Main = 6;
                Node.index = 30;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
        }
    }

    /// <summary>
    /// Runs only once the book, photo and newspaper have all been read. JT_C chooses between the
    /// take_30 chain (ending 10) and panel 39 with a sound cue.
    /// </summary>
    public void Cheak_Look()
    {
        if (look_ZaoPian && look_Shu && look_Baozhi)
        {
            if (JT_C)
            {
                Show_Guochang();
                Take_Ctrl.Instance.Take_Long_Text(30, take_30, 8f);
            }
            else
            {
                Show_Guochang();
                Start_TakePanel(39);
                MusicCtrl.Instance.Play_Audio(2);
            }
        }
    }

    private IEnumerator Wait_Do_End()
    {
        // Three minutes after the lighthouse board appears, take_19 plays unless 爬楼梯 has cleared
        // Can_End.
        yield return new WaitForSeconds(180f);
        if (Can_End)
        {
            Show_Guochang();
            Take_Ctrl.Instance.Take_Long_Text(19, take_19, 8f);
        }
    }
    #endregion

    #region 过去

    /// <summary>
    /// Group-5 handler for the past home. Cases rebuild the room, switch on the TV or file views,
    /// and write Part 4 checkpoints. Case 16 writes a Part 5 checkpoint, and case 17 switches Part
    /// to 5.
    /// </summary>
    public void Main_Line_5(int index)
    {
        switch (index)
        {
            case 1:
                Game_manger.Instance.Start_TV(0);
                Game_manger.Instance.TiShi = 9;
                Node = new Save_Node();
                Node.Part = 4;
                Node.isShow_Guochang = true;
                Node.Main = 5;
                Node.index = 1;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                Add_Part_Line(5, 1, 0);
                break;
            case 2:
                Game_manger.Instance.Is_TV_ing = false;
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "查");
                two1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "箱");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "文件");
                Game_manger.Instance.TiShi = 13;
                list.Add(one1);
                list.Add(two1);
                list.Add(three1);
                list.Add(four1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Node = new Save_Node();
                Node.Part = 4;
                Node.isShow_Guochang = true;
                Node.Main = 5;
                Node.index = 2;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 3:
                Game_manger.Instance.Start_File(false);
                Game_manger.Instance.TiShi = 13;
                break;
            case 4:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "查");
                two1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "箱");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "文件");
                Wait_Craet_Obj four = new Wait_Craet_Obj(Text_Type.Single, "表");
                list.Add(one1);
                list.Add(two1);
                list.Add(three1);
                list.Add(four1);
                list.Add(four);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Game_manger.Instance.TiShi = 13;
                break;
            case 7:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                Is_Timeing = true;
                Open_GuiZi = false;
                // Builds the clock board in word order 5, 月, 2, 日, 10 :, 3, 5 using the Num font.
                // Cheak_Timeing later receives the time the player forms from them.
                Wait_Craet_Obj five = new Wait_Craet_Obj(Text_Type.Single, "5");
                Wait_Craet_Obj six = new Wait_Craet_Obj(Text_Type.Single, "月");
                Wait_Craet_Obj seven = new Wait_Craet_Obj(Text_Type.Single, "2");
                Wait_Craet_Obj eight = new Wait_Craet_Obj(Text_Type.Single, "日");
                Wait_Craet_Obj ten = new Wait_Craet_Obj(Text_Type.Single, "10 :");
                Wait_Craet_Obj nine = new Wait_Craet_Obj(Text_Type.Single, "3");
                Wait_Craet_Obj eleven = new Wait_Craet_Obj(Text_Type.Single, "5");
                Game_manger.Instance.TiShi = 13;
                list.Add(five);
                list.Add(six);
                list.Add(seven);
                list.Add(eight);
                list.Add(ten);
                list.Add(nine);
                list.Add(eleven);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Set_Bottom.Instance.Set_Font(Text_Font_Type.Num);
                Node = new Save_Node();
                Node.Part = 4;
                Node.isShow_Guochang = true;
                Node.Main = 5;
                Node.index = 7;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 8:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "查");
                two1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "箱");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "文件");
                Wait_Craet_Obj eight1 = new Wait_Craet_Obj(Text_Type.Single, "表");
                list.Add(one1);
                list.Add(two1);
                list.Add(three1);
                list.Add(four1);
                list.Add(eight1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Node = new Save_Node();
                Node.Part = 4;
                Node.isShow_Guochang = true;
                Node.Main = 5;
                Node.index = 8;
                Game_manger.Instance.TiShi = 13;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 9:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "查");
                two1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "箱");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "文件");
                Wait_Craet_Obj eight2 = new Wait_Craet_Obj(Text_Type.Single, "表");
                Game_manger.Instance.TiShi = 13;
                list.Add(one1);
                list.Add(two1);
                list.Add(three1);
                list.Add(four1);
                list.Add(eight2);
                Is_Timeing = false;
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                break;
            case 10:
                Show_Guochang();
                Start_TakePanel(23);
                break;
            case 11:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                one1 = new Wait_Craet_Obj(Text_Type.Single, "查");
                two1 = new Wait_Craet_Obj(Text_Type.Single, "我");
                four1 = new Wait_Craet_Obj(Text_Type.Single, "箱");
                three1 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "文件");
                Wait_Craet_Obj eight3 = new Wait_Craet_Obj(Text_Type.Single, "表");
                list.Add(one1);
                list.Add(two1);
                list.Add(three1);
                list.Add(four1);
                list.Add(eight3);
                Is_Timeing = false;
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                takeTime = "";
                File_Set.Instance.Set_Read(2);
                Game_manger.Instance.TiShi = 13;
                break;
            case 12:
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                Is_Timeing = true;
                Open_GuiZi = false;
                Wait_Craet_Obj five1 = new Wait_Craet_Obj(Text_Type.Single, "1");
                Wait_Craet_Obj six1 = new Wait_Craet_Obj(Text_Type.Single, "月");
                Wait_Craet_Obj seven1 = new Wait_Craet_Obj(Text_Type.Single, "4");
                Wait_Craet_Obj eight4 = new Wait_Craet_Obj(Text_Type.Single, "日");
                Wait_Craet_Obj ten1 = new Wait_Craet_Obj(Text_Type.Single, "10 :");
                Wait_Craet_Obj nine1 = new Wait_Craet_Obj(Text_Type.Single, "1");
                Wait_Craet_Obj eleven1 = new Wait_Craet_Obj(Text_Type.Single, "2");
                list.Add(five1);
                list.Add(six1);
                list.Add(seven1);
                list.Add(eight4);
                list.Add(ten1);
                list.Add(nine1);
                list.Add(eleven1);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Set_Bottom.Instance.Set_Font(Text_Font_Type.Num);
                Node = new Save_Node();
                Node.Part = 4;
                Node.isShow_Guochang = true;
                Node.Main = 5;
                Node.index = 12;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                Game_manger.Instance.TiShi = 13;
                break;
            case 13:
                Show_Guochang();
                Start_TakePanel(31);
                break;
            case 14:
                Show_Guochang();
                Start_TakePanel(37);

                Add_Part_Line(5, 2, 0);
                break;
            case 15:
                Game_manger.Instance.Start_File(true);
                break;
            case 16:
                Game_manger.Instance.Start_TV(5);
                Node = new Save_Node();
                Node.Part = 5;
                Node.isShow_Guochang = true;
                Node.Main = 5;
                Node.index = 16;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();
                break;
            case 17:
                Part = 5;
                Is_Timeing = false;
                Init_GO_Am();
                list = new List<Wait_Craet_Obj>();
                Wait_Craet_Obj two = new Wait_Craet_Obj(Text_Type.Single, "我");
                Wait_Craet_Obj three = new Wait_Craet_Obj(Text_Type.Double_horizontal, "移动");
                Wait_Craet_Obj four2 = new Wait_Craet_Obj(Text_Type.Double_horizontal, "查看");
                list.Add(two);
                list.Add(three);
                list.Add(four2);
                StartCoroutine(Wait_Creat_Obj(list, 0.8f));
                Set_Bottom.Instance.Set_Font(Text_Font_Type.Num);
                Game_manger.Instance.TiShi = 15;
                Node = new Save_Node();
                Node.Part = 5;
                Node.isShow_Guochang = true;
                Node.Main = 5;
                Node.index = 17;
                Show_Image(0);
                Save.Save_Data_Node(Node);
                Save.Save_Story_Line();

                Add_Part_Line(6, 1, 0);
                break;
        }
    }
    #endregion

    #region 逻辑
    /// <summary>
    /// Narrates through the string[] Set_Mess overload outside the shared slot, so Start_Set_Mess
    /// cannot stop it.
    /// </summary>
    public void Only_Take(string[] taks)
    {
        StartCoroutine(Set_Mess(taks));
    }
    #endregion

    #region 过去世界逻辑
    /// <summary>
    /// Part 1 phrases for the dream home. Exact matches are tried in order, and the last two
    /// branches fall back to the position tests.
    /// </summary>
    public void Part_1_Set(string content)
    {
        if (Get_Contain_This(content, "我移动客", "移动客"))
        {
            MusicCtrl.Instance.Play_Audio(1, 2f);
            Start_Set_Mess(new Line(2, 1));
            Show_Guochang();
        }
        else if (Get_Contain_This(content, "我移动卧", "移动卧"))
        {
            MusicCtrl.Instance.Play_Audio(1, 2f);
            Start_Set_Mess(new Line(2, 2));
            Show_Guochang();
        }
        else if (Get_Contain_This(content, "我查客", "查客"))
        {
            Start_Set_Mess(new Line(2, 19));
        }
        else if (Get_Contain_This(content, "我查卧", "查卧"))
        {
            Start_Set_Mess(new Line(2, 18));
        }
        else if (Get_Contain_This(content, "我移动桌", "移动桌"))
        {
            Start_Set_Mess(new Line(2, 20));
        }
        else if (Get_Contain_This(content, "我查柜"))
        {
            MusicCtrl.Instance.Play_Audio(12, 2f);
            Show_Image(6);
            Show_Guochang();
            Start_Set_Mess(new Line(2, 3));

        }
        else if (Get_Contain_This(content, "我关闭柜"))
        {
            MusicCtrl.Instance.Play_Audio(11, 2f);
            Show_Image(0);
            Start_Set_Mess(new Line(2, 4));
            Show_Guochang();
        }
        else if (Get_Contain_This(content, "我关闭灯", "我关灯", "我关闭台灯", "关闭台灯"))
        {
            MusicCtrl.Instance.Play_Audio(14);
            Show_Image(0);
            Show_Guochang();
            Start_Set_Mess(new Line(2, 6));
        }
        else if (Get_Contain_This(content, "我台动柜", "台动柜", "我台柜"))
        {
            // Passes the phrase to Remind_Text with 台 replaced by 抬 before starting the wardrobe
            // line.
            Game_manger.Instance.Remind_Text(content.Replace("台", "抬"));
            Start_Line(new Line(2, 7));
        }
        else if (Get_Contain_This(content, "我查床", "查床"))
        {
            Start_Set_Mess(new Line(2, 8));
        }
        else if (Get_Contain_This(content, "我移动床", "移动床", "我台动床", "台动床"))
        {
            Start_Set_Mess(new Line(2, 9));
        }
        else if (Get_Contain_This(content, "我移动柜", "移动柜"))
        {
            Start_Set_Mess(new Line(2, 12));
        }
        else if (Get_Contain_This(content, "我查桌", "查桌"))
        {
            Start_Set_Mess(new Line(2, 15));
        }
        else if (Get_Contain_This(content, "设备查垫", "我设备查垫"))
        {
            Show_Guochang();
            MusicCtrl.Instance.Play_Audio(16, 2f);
            Take_Ctrl.Instance.Take_Long_Text(141, jieju4_1, 8f);
        }
        else if (Get_Contain_This(content, "我查信", "查信"))
        {
            Show_Image(7);
            Start_Set_Mess(new Line(2, 16));
        }
        else if (Get_Contain_This(content, "黑白白黑黑", "我黑白白黑黑"))
        {
            Start_Line(new Line(2, 5));
        }
        else if (Dic_Dir)
        {
            if (Run_This.Instance.Cheak_Myself_Pos() && !Deng)
            {
                End_part_2();
            }
            else if (!Cheak_Obj_pos())
            {
                Start_Set_Mess(new Line(1, 1));
            }
        }
        else if (!Cheak_Obj_pos())
        {
            Start_Set_Mess(new Line(1, 1));
        }
    }

    /// <summary>
    /// Appends each line to StroyLine_Obj_UI's list in order.
    /// </summary>
    public void To_StroyLine_AddList(string[] array)
    {
        foreach (var item in array)
        {
            StroyLine_Obj_UI.Instance.list.Add(item);
        }
    }

    /// <summary>
    /// Part 2 phrases for the office. Because matching is exact, the bare words 汇报, 回收站, 附件 and 关
    /// work only when used alone. The three branches before the final fallback treat unmatched
    /// input as a wrong password or a failed call.
    /// </summary>
    public void Part_2_Set(string content)
    {
        if (Get_Contain_This(content, "我移动", "移动"))
        {
            MusicCtrl.Instance.Play_Audio(1, 2f);
            Start_Line(new Line(3, 1));
        }
        else if (Get_Contain_This(content, "我查看文件", "查看文件"))
        {
            Show_Guochang();
            MusicCtrl.Instance.Play_Audio(18, 2f);
            Start_Line(new Line(3, 2));
        }
        else if (Get_Contain_This(content, "我查电脑", "查电脑"))
        {
            Show_Image(11);
            if (!unlock_Diannao)
            {
                Start_Set_Mess(new Line(3, 4));
            }
            else
            {
                Start_Set_Mess(new Line(3, 13));
            }
            Show_Guochang();
        }
        else if (Get_Contain_This(content, "我查灯", "查灯"))
        {
            Start_Set_Mess(new Line(3, 6));
        }
        else if (Get_Contain_This(content, "我查窗", "查窗"))
        {
            Show_Image(10);
            // The counter only rises, so after the fourth look every 查窗 plays (3,38).
            Cheak_Chuanghu++;
            if (Cheak_Chuanghu == 1)
            {
                Start_Set_Mess(new Line(3, 18));
            }
            else if (Cheak_Chuanghu == 2)
            {
                Start_Set_Mess(new Line(3, 21));
            }
            else if (Cheak_Chuanghu == 3)
            {
                Start_Set_Mess(new Line(3, 22));
            }
            else if (Cheak_Chuanghu == 4)
            {
                Start_Set_Mess(new Line(3, 23));
            }
            else
            {
                Start_Set_Mess(new Line(3, 38));
            }
        }
        else if (Get_Contain_This(content, "灯我"))
        {
            Start_Set_Mess(new Line(3, 35));
        }
        else if (Get_Contain_This(content, "我撞窗", "撞窗"))
        {
            // Attempts 1 to 6 play a sound and lines (3,24) to (3,29). The seventh clears the
            // board and starts the ending-3 chain at id 151.
            ZhuangChuang++;
            if (ZhuangChuang == 1)
            {
                MusicCtrl.Instance.Play_Audio(22);
                Start_Set_Mess(new Line(3, 24));
            }
            else if (ZhuangChuang == 2)
            {
                MusicCtrl.Instance.Play_Audio(22);
                Start_Set_Mess(new Line(3, 25));
            }
            else if (ZhuangChuang == 3)
            {
                MusicCtrl.Instance.Play_Audio(22);
                Start_Set_Mess(new Line(3, 26));
            }
            else if (ZhuangChuang == 4)
            {
                MusicCtrl.Instance.Play_Audio(22);
                Start_Set_Mess(new Line(3, 27));
            }
            else if (ZhuangChuang == 5)
            {
                MusicCtrl.Instance.Play_Audio(22);
                Start_Set_Mess(new Line(3, 28));
            }
            else if (ZhuangChuang == 6)
            {
                MusicCtrl.Instance.Play_Audio(22);
                Start_Set_Mess(new Line(3, 29));
            }
            else if (ZhuangChuang == 7)
            {
                Show_Guochang();
                Take_Ctrl.Instance.Take_Long_Text(151, jieju151, 5f);
                MusicCtrl.Instance.Play_Audio(21);
            }

        }
        else if (Get_Contain_This(content, "查桌", "我查桌"))
        {
            MusicCtrl.Instance.Play_Audio(1, 2f);
            Start_Line(new Line(3, 7));
        }
        else if (Get_Contain_This(content, "我查手机", "查手机"))
        {
            if (!phone)
            {
                Show_Image(13);
                Start_Set_Mess(new Line(3, 8));
            }
            else
            {
                Show_Image(12);
                Go_Phone = true;
                Start_Set_Mess(new Line(3, 10));
                Show_Guochang();
            }
        }
        else if (Get_Contain_This(content, "汇报"))
        {
            if (!Read_JT_A)
            {
                Start_Set_Mess(new Line(3, 15));
            }
            else
            {
                Start_Set_Mess(new Line(3, 36));

            }
        }
        else if (Get_Contain_This(content, "回收站"))
        {
            Start_Set_Mess(new Line(3, 14));
        }
        else if (Get_Contain_This(content, "附件"))
        {
            Start_Set_Mess(new Line(3, 16));
        }
        else if (Get_Contain_This(content, "汇附回收站", "回收站汇附"))
        {
            Game_manger.Instance.Remind_Text(content.Replace("汇附", "恢复"));
            Start_Set_Mess(new Line(3, 17));

        }
        else if (Get_Contain_This(content, "我手机查电", "手机查电"))
        {
            MusicCtrl.Instance.Play_Audio(16, 2f);
            phone = true;
            Start_Set_Mess(new Line(3, 9));
            Show_Image(14);
            Node = new Save_Node();
            Node.Part = 2;
            Node.isShow_Guochang = true;
            Node.Main = 3;
            Node.index = 7;
            Node.Special = true;
            Node.Special_index = 3;
            Show_Image(0);
            Save.Save_Data_Node(Node);
            Save.Save_Story_Line();
        }
        else if (Get_Contain_This(content, "电脑5密码", "电脑5需密码", "5密码", "5需密码", "5需输入密码"))
        {
            unlock_Diannao = true;
            Show_Guochang();
            Start_Set_Mess(new Line(3, 13));
        }
        else if (Get_Contain_This(content, "关"))
        {
            Show_Guochang();
            Now_DianNao = false;
            Start_Set_Mess(new Line(3, 37));
        }
        else if (Get_Contain_This(content, "拨打251"))
        {
            MusicCtrl.Instance.Play_Audio(4);
            Show_Guochang();
            Start_Set_Mess(new Line(3, 12));
        }
        else if (Get_Contain_This(content, "拨打12345"))
        {
            MusicCtrl.Instance.Play_Audio(4);
            Start_Set_Mess(new Line(3, 20));
        }
        else if (Get_Contain_This(content, "拨打123"))
        {
            MusicCtrl.Instance.Play_Audio(4);
            Start_Set_Mess(new Line(3, 19));
        }
        else if (Get_Contain_This(content, "拨打325"))
        {
            Show_Guochang();
            MusicCtrl.Instance.Play_Audio(4);
            Start_Set_Mess(new Line(3, 33));
        }
        else if (Now_DianNao && !unlock_Diannao)
        {
            Start_Set_Mess(new Line(3, 5));
            Show_Guochang();
        }
        else if (Go_Phone)
        {
            MusicCtrl.Instance.Play_Audio(4);
            Start_Set_Mess(new Line(3, 11));
            Show_Guochang();
        }
        else if (!Cheak_Obj_pos())
        {
            Start_Set_Mess(new Line(1, 1));
        }

    }

    /// <summary>
    /// Part 3 phrases for the fire stage. Putting out a fire is done by placing words, so
    /// Cheak_Obj_pos handles it in the fallback.
    /// </summary>
    public void Part_3_Set(string content)
    {
        if (Get_Contain_This(content, "我移动", "移动"))
        {
            MusicCtrl.Instance.Play_Audio(1, 2f);
            Show_Guochang();
            Start_Line(new Line(4, 2));
        }
        else if (Get_Contain_This(content, "我查火", "查火"))
        {
            Show_Image(15);
            MusicCtrl.Instance.Play_Audio(9);
            Start_Set_Mess(new Line(4, 5));
        }
        else if (Get_Contain_This(content, "查门", "我查门"))
        {
            Show_Image(16);
            Start_Line(new Line(4, 4));
        }
        else if (Get_Contain_This(content, "查文件1"))
        {
            Show_Image(9);
            Start_Set_Mess(new Line(4, 8));
        }
        else if (Get_Contain_This(content, "查文件2"))
        {
            Show_Image(9);
            Start_Set_Mess(new Line(4, 9));
        }
        else if (Get_Contain_This(content, "查照片"))
        {
            Start_Set_Mess(new Line(4, 14));
        }
        else if (Get_Contain_This(content, "查灰"))
        {
            Start_Set_Mess(new Line(4, 15));
        }
        else if (!Cheak_Obj_pos())
        {
            Start_Set_Mess(new Line(1, 1));
        }

    }

    /// <summary>
    /// Part 4 phrases. 查表 depends on File_Set entry 2 having been read, which Main_Line_5 case 11
    /// sets.
    /// </summary>
    public void Part_4_Set(string content)
    {
        if (Get_Contain_This(content, "我查文件", "查文件"))
        {
            Show_Guochang();
            Start_Set_Mess(new Line(5, 3));
        }
        else if (Get_Contain_This(content, "我查箱", "查箱"))
        {
            Start_Set_Mess(new Line(5, 5));
        }
        else if (Get_Contain_This(content, "我查表", "查表"))
        {
            Show_Guochang();
            if (!File_Set.Instance.Get_This_is_Read(2))
            {
                Start_Set_Mess(new Line(5, 7));
            }
            else
            {
                Start_Set_Mess(new Line(5, 12));
            }
        }
        else if (!Cheak_Obj_pos())
        {
            Start_Set_Mess(new Line(1, 1));
        }

    }

    /// <summary>
    /// Part 5 phrases. 查看 and 移动 change meaning with is_House and move, and the remaining phrases
    /// follow the room, the shelter and the lighthouse in turn.
    /// </summary>
    public void Part_5_Set(string content)
    {
        if (Get_Contain_This(content, "我查看", "查看"))
        {
            if (!is_House)
            {
                Start_Set_Mess(new Line(6, 1));
            }
            else
            {
                Start_Line(new Line(6, 7));
            }
        }
        else if (Get_Contain_This(content, "我移动", "移动"))
        {
            MusicCtrl.Instance.Play_Audio(1, 2f);
            // move is set after the check, so only the very first 移动 plays (6,2).
            if (!move)
            {
                Start_Set_Mess(new Line(6, 2));
            }
            else
            {
                Start_Line(new Line(6, 3));
            }
            move = true;
        }
        else if (Get_Contain_This(content, "我移动手电筒", "移动手电筒", "我手电筒查看", "我手电筒移动"))
        {
            Start_Line(new Line(6, 4));
        }
        else if (Get_Contain_This(content, "查看手电筒", "我查看手电筒"))
        {
            Start_Set_Mess(new Line(6, 6));
        }
        else if (Get_Contain_This(content, "我查看水箱", "我移动水箱", "查看水箱", "移动水箱"))
        {
            Show_Guochang();
            Start_Set_Mess(new Line(6, 5));
        }
        else if (Get_Contain_This(content, "我查看门", "查看门"))
        {
            MusicCtrl.Instance.Play_Audio(1, 3f);
            Show_Image(17);
            Move_Men = true;

            Start_Set_Mess(new Line(6, 8));
        }
        else if (Get_Contain_This(content, "我查看墙", "查看墙"))
        {
            Show_Guochang();
            Start_Set_Mess(new Line(6, 9));
        }
        else if (Get_Contain_This(content, "我查看椅", "查看椅"))
        {
            Start_Set_Mess(new Line(6, 40));
        }
        else if (Get_Contain_This(content, "我查看木", "查看木"))
        {
            Start_Set_Mess(new Line(6, 41));
        }
        else if (Get_Contain_This(content, "木敲击", "我木敲击", "我木敲击门", "木敲击门"))
        {
            MusicCtrl.Instance.Play_Audio(21);
            Show_Guochang();
            Start_Set_Mess(new Line(6, 15));
        }
        else if (Get_Contain_This(content, "敲击", "我敲击", "敲击门"))
        {
            Start_Set_Mess(new Line(6, 18));
        }
        else if (Get_Contain_This(content, "查看四周"))
        {
            Start_Line(new Line(6, 16));
        }
        else if (Get_Contain_This(content, "查看物"))
        {
            Start_Line(new Line(6, 17));
        }
        else if (Get_Contain_This(content, "查看书"))
        {
            Start_Set_Mess(new Line(6, 19));
        }
        else if (Get_Contain_This(content, "查看照片"))
        {
            Start_Set_Mess(new Line(6, 20));
        }
        else if (Get_Contain_This(content, "查看报纸"))
        {
            Show_Guochang();
            Game_manger.Instance.Open_NewSpaper();
        }
        else if (Get_Contain_This(content, "查看灯塔"))
        {
            Start_Set_Mess(new Line(6, 31));
        }
        else if (Get_Contain_This(content, "查看楼梯"))
        {
            Start_Set_Mess(new Line(6, 32));
        }
        else if (Get_Contain_This(content, "爬灯塔"))
        {
            Start_Set_Mess(new Line(6, 33));
        }
        else if (Get_Contain_This(content, "爬楼梯"))
        {
            // Climbing cancels the three-minute ending before the board clears. SS then starts
            // take_4 two seconds later.
            Can_End = false;
            if (coroutine_end != null)
            {
                StopCoroutine(coroutine_end);
            }
            Show_Guochang();
            Invoke("SS", 2f);
        }
        else if (!Cheak_Obj_pos())
        {
            Start_Set_Mess(new Line(1, 1));
        }
    }

    /// <summary>
    /// Invoked by name from the 爬楼梯 branch. It starts long text 4, which Long_Take_Over continues.
    /// </summary>
    public void SS()
    {
        Take_Ctrl.Instance.Take_Long_Text(4, take_4, 10f);
    }
    #endregion

    #region 终结逻辑

    /// <summary>
    /// 判断对象位置关系
    /// </summary>
    public bool Cheak_Obj_pos()
    {
        // Tests word placements in order and plays the first matching reply, returning true when
        // something plays. Only some tests check Part; the 床, 柜, 台灯, 垫, 电脑 and 一/火 tests apply
        // wherever those words exist.
        if (Run_This.Instance.Get_Obj_Pos_Mess("箱", "我") == Pos_Type.Up && Part == 0)
        {
            Time_Line_UI.Instance.Show("1-1");
            Start_Line(new Line(0, 12));//开始对话
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("箱", "我") == Pos_Type.Up && Part == 4)
        {
            Start_Set_Mess(new Line(5, 6));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("床", "我") == Pos_Type.Down)
        {
            Start_Set_Mess(new Line(2, 10));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("桌", "我") == Pos_Type.Up && Part == 1)
        {
            Start_Set_Mess(new Line(2, 21));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("我", "桌") == Pos_Type.Up && Part == 2)
        {
            Start_Set_Mess(new Line(3, 30));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("我", "桌") == Pos_Type.Down && Part == 2)
        {
            Start_Set_Mess(new Line(3, 31));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("柜", "我") == Pos_Type.Up)
        {
            Start_Set_Mess(new Line(2, 23));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("台灯", "床") == Pos_Type.Up)
        {
            Start_Set_Mess(new Line(2, 11));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("台灯", "我") == Pos_Type.Up)
        {
            Start_Set_Mess(new Line(2, 13));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("床", "我") == Pos_Type.Up)
        {
            Start_Set_Mess(new Line(2, 14));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("垫", "设备") == Pos_Type.Up)
        {
            Jieju_Line(4);
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("设备", "垫") == Pos_Type.Up)
        {
            Jieju_Line(4);
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("电脑", "我") == Pos_Type.Up)
        {
            Start_Set_Mess(new Line(3, 32));
            return true;
        }
        else if (Run_This.Instance.Get_Obj_Pos_Mess("一", "火") == Pos_Type.Up)
        {
            Fire_Run = false;
            Game_manger.Instance.Remind_Text("灭");
            if (Game_manger.Instance.Get_This_Obj_Pos(1, Game_manger.Instance.Get_Obj_Pos("一")[1]) != null &&
                Game_manger.Instance.Get_This_Obj_Pos(1, Game_manger.Instance.Get_Obj_Pos("一")[1]).mess == "火")
            {
                Game_manger.Instance.Remove_Text_allName(1, Game_manger.Instance.Get_Obj_Pos("一")[1]);
                if (Game_manger.Instance.Get_Obj_Name_Num("火") <= 0)
                {
                    Show_Guochang();
                    Start_Line(new Line(4, 6));
                }
                else
                {
                    Start_Line(new Line(4, 10));
                }

                return true;
            }
        }
        else
        {
            // Reached only when no test above matched. While the wall board is up, any placement
            // counts as an answer, and wrong stacking plays (6,10).
            if (Look_wall)
            {
                if (Run_This.Instance.Get_Obj_Pos_Mess("十", "八") == Pos_Type.Up)
                {
                    if (Run_This.Instance.Get_Obj_Pos_Mess("大", "可") == Pos_Type.Up)
                    {
                        Start_Set_Mess(new Line(6, 11));
                    }
                    else
                    {
                        Start_Set_Mess(new Line(6, 12));
                    }
                    Show_Guochang();
                    return true;
                }
                else
                {
                    Show_Guochang();
                    Start_Set_Mess(new Line(6, 10));
                    return true;
                }
            }
            else if (Run_This.Instance.Get_Obj_Pos_Mess("我", "椅") == Pos_Type.Up)
            {
                if (Move_Men)
                {
                    Start_Set_Mess(new Line(6, 14));
                }
                else
                {
                    Start_Set_Mess(new Line(6, 13));
                }
                return true;
            }
        }
        return false;
    }
    #endregion
}
