/*
 * Keeps the scene's word tiles on a two-row, seven-column grid, or on a row of TV slots, and acts
 * as a static singleton that other scripts reach through Instance. Each tile is a pooled copy of
 * one of three prefabs (single, double vertical, double horizontal) and is tracked in Text_List
 * with its text, anchor transform and grid cell. Placement, move, flip, rename and removal methods
 * edit that list, and the occupancy checks read it back. Awake must run first: it binds prefabs to
 * types, fills the grid from the two inspector rows and loads the seen list. Load_This and
 * Load_Node copy saved progress into the story controller and restart its line.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Game_manger :MonoBehaviour {
    /// <summary>
    /// Copied into row 0 of Pos by Init_Pos, as tow_Pos is into row 1; Pos has 7 columns, so each
    /// array may hold at most 7 transforms.
    /// </summary>
    public Transform[] one_Pos;
    public Transform[] tow_Pos;
    /// <summary>
    /// Snapshot of Text_List, rebuilt before each layout pass so the layout walks the tiles in
    /// insertion order.
    /// </summary>
    public Text_Obj[] Text_Arrays;
    /// <summary>
    /// Set in Awake, so whichever manager wakes last is the one every caller reaches.
    /// </summary>
    public static Game_manger Instance;
    public GameObject error_UI;
    public GameObject Dont_Move_Everyting;
    public int TiShi;
    public bool Qua;
    /// <summary>
    /// These static fields belong to the class, not to this component, so they keep their values
    /// when the manager is recreated.
    /// </summary>
    public static bool Load_Part;
    public static int Load_Part_Part;
    public static int Load_Part_Main;
    public static int Load_Part_Index;
    public static int Load_Part_S;
    public bool TV_state;
    public GameObject newspaper_Obj;
    public GameObject Single_Perfet;
    public GameObject Double_vertical_Perfet;
    public GameObject Double_horizontal_Perfet;
    /// <summary>
    /// Read by Set_Size and SetNormal__Size to choose the smaller scales for single tiles while the
    /// TV is in use.
    /// </summary>
    public bool Is_TV_ing;
    /// <summary>
    /// Scratch holder reused by Init_This; a new Init_Obj is made for each slot so that the three
    /// slots never share one object.
    /// </summary>
    Init_Obj init_Obj;
    /// <summary>
    /// True from the start of a flip tween in Replace_Obj_H_or_V until its OnComplete has swapped
    /// in the new tile.
    /// </summary>
    public bool Flip_ing;
    string[] take0_8 = {"我移动到那里，什么都没有", "透过玻璃罩什么都看不到", "只有无尽的黑暗", "...", "头顶的灯光突然闪了一下", "随后身后砰的一声，出现了一个大箱子" };
    public GameObject TV_Obj;
    public GameObject File_Obj;
    public bool File_State;
    /* ==========生成物品类==========*/
    [SerializeField]
    public List<Text_Obj> Text_List = new List<Text_Obj>();
    [SerializeField]
    public Transform[,] Pos = new Transform[2, 7];
    [SerializeField]
    public Transform[] TV_Pos = new Transform[15];

    /// <summary>
    /// Init_This fills the first three slots, one per tile type, and Get_Obj searches the slots in
    /// order.
    /// </summary>
    public Init_Obj[] init_Objs = new Init_Obj[4];
    /* ==========生成物品类==========*/
    public int TV_Line_index;
    public Text remain_text;
    public Color Normal_Color;
    public Color Change_Color;
    /// <summary>
    /// Indices already viewed, loaded from Save in Awake and searched by Get_This_GG.
    /// </summary>
    public List<int> See_GG=new List<int>();
    private void Awake()
    {
        // Instance, prefab slots and grid are all set up here, before any Start runs, because
        // Add_* methods call Get_Obj and index Pos.
        Instance = this;
        Init_This();
        Init_Pos();
        See_GG = Save.Load_See_GG();
    }
    /// <summary>
    /// 判断本话是否查看（true=已经查看过  false=没有查看过）
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public bool Get_This_GG(int index) {
        // Linear scan: the first match returns true, duplicates make no difference, and an empty
        // list gives false.
        foreach (int seen in See_GG) {
            if (seen == index) {
                return true;
            }
        }
        return false;
    }

    public void Load_Story_Line(int Main_or_Other, int index)
    {
       
    }

    public void Open_NewSpaper() {
        // Activated before Start_Look is called, so the newspaper's component runs on an active
        // object.
        newspaper_Obj.SetActive(true);
        newspaper_Obj.GetComponent<New_Spaper>().Start_Look();
    }
    public void Dont_move_Every() {
        // Turning this object on is the only effect; Hide_Dont_move_Every turns it off again.
        Dont_Move_Everyting.SetActive(true);

    }
    public void Hide_Dont_move_Every() {
        Dont_Move_Everyting.SetActive(false);
    }

    /// <summary>
    /// 初始化Pos
    /// </summary>
    void Init_Pos() {

        // Cells beyond the end of a shorter inspector array stay null; an array longer than 7
        // throws here, because Pos has 7 columns.
        for (int h = 0; h < one_Pos.Length; h++) {
            Pos[0, h] = one_Pos[h];
        }
        for (int l = 0; l < tow_Pos.Length; l++) {
            Pos[1, l] = tow_Pos[l];
        }
    }



    private void Start()
    {
        Load_Story_Line(4, 1);


    }





    public void Show_error_UI()
    {
        // A refused move leaves the held tile where it was, so its cells count as taken again.
        No_pos_null();
        error_UI.SetActive(true);
    }







    public void Add_Text(Text_Type text_type , string mess) {
        // Get_Obj returns null for a type with no prefab slot, and .Obj would then throw before
        // anything is added.
        GameObject insobj=PoolManger.Release(Get_Obj(text_type).Obj);
        // This entry gets no trs or grid cell; its place is set only in screen units by
        // Update_Pos(array), so grid occupancy checks never see it.
        Text_Obj one_obj = new Text_Obj();
        one_obj.Obj = insobj;
        one_obj.mess = mess;
        one_obj.Type = text_type;
        insobj.GetComponent<Set_Text>().Start_Am();
        insobj.GetComponent<Set_Text>().Set_Text_Mess(mess);
        Text_List.Add(one_obj);
        // Rebuilt after the Add so the new tile is part of the layout pass.
        Text_Arrays = Text_List.ToArray();

        Update_Pos(Text_Arrays);

    }

    /// <summary>
    /// Lays the tiles left to right in screen units, starting at Get_Init_pos. The step before each
    /// tile depends on its type and the previous tile's type: to a single or vertical tile it is
    /// +125 after a horizontal one and +90 otherwise; to a horizontal tile it is +152 after a
    /// horizontal one and +120 otherwise. For example, [Single, Horizontal, Single] gives a span of
    /// 120+125=245, a start of 380, and x values 380, 500 and 625.
    /// </summary>
    public void Update_Pos(Text_Obj[] array) {

        float init_pos = Get_Init_pos();

        // Single and horizontal tiles share this height; vertical tiles sit higher, at double_y.
        float single_y = 155;
        float double_y = 185;
        for (int i =0; i < array.Length; i++) {

            if (array[i].Type == Text_Type.Single) {
                // The first tile gets no step, so it sits exactly at the start value.
                if (i > 0) {
                    if (array[i - 1].Type == Text_Type.Double_horizontal) {
                        init_pos = init_pos + 125;
                    } else {
                        init_pos = init_pos + 90;
                    }
                }
                array[i].Obj.GetComponent<RectTransform>().position= new Vector3(init_pos, single_y);
            }

            if (array[i].Type == Text_Type.Double_vertical) {
                if (i > 0) {
                    if (array[i - 1].Type == Text_Type.Double_horizontal) {
                        init_pos = init_pos + 125;
                    } else {
                        init_pos = init_pos + 90;
                    }       
                }
                array[i].Obj.GetComponent<RectTransform>().position = new Vector3(init_pos, double_y);
            }

            if (array[i].Type == Text_Type.Double_horizontal) {
                if (i > 0) {
                    if (array[i - 1].Type == Text_Type.Double_horizontal) {
                        init_pos = init_pos + 152;
                    } else {
                        init_pos = init_pos + 120;
                    }
                }
                array[i].Obj.GetComponent<RectTransform>().position = new Vector3(init_pos, single_y);
            }
        }
    }

    public void Init_This() {
        // Pairs each prefab with its Text_Type at slots 0, 1 and 2; Get_Obj relies on this
        // pairing.
        init_Obj = new Init_Obj();
        init_Obj.Obj = Single_Perfet;
        init_Obj.Type = Text_Type.Single;
        init_Objs[0] = init_Obj;

        init_Obj = new Init_Obj();
        init_Obj.Obj = Double_vertical_Perfet;
        init_Obj.Type = Text_Type.Double_vertical;
        init_Objs[1] = init_Obj;

        init_Obj = new Init_Obj();
        init_Obj.Obj = Double_horizontal_Perfet;
        init_Obj.Type = Text_Type.Double_horizontal;
        init_Objs[2] = init_Obj;
    }
    public Init_Obj Get_Obj(Text_Type type) {
        // The first slot whose Type matches wins; null is returned when none matches.
        foreach (Init_Obj init in init_Objs) {
            if (init.Type == type) {
                return init;
            }
        }
        return null;
    }

    public bool Replace_Obj_H_or_V(GameObject old_obj,int y,int x) {

        // The target type is the opposite of the current one; a single tile keeps the default,
        // horizontal. Get_Text_Objt returns null for an untracked object, and .Type would then
        // throw.
        Text_Type new_tye = Text_Type.Double_horizontal;
        if (Get_Text_Objt(old_obj).Type == Text_Type.Double_horizontal) {
            new_tye = Text_Type.Double_vertical;
        }else if (Get_Text_Objt(old_obj).Type == Text_Type.Double_vertical) {
            new_tye = Text_Type.Double_horizontal;
        }

        // When the space check fails, nothing moves and false is returned.
        if (How_Can_Replace_V(y,x, new_tye)) {
            //替换
            int how_type = 0;//0表示是横的改成竖的 ，1表示是竖的改成横的
            Text_Obj need_Ctrl=null;
            foreach (Text_Obj text in Text_List) {
                if (text.Obj == old_obj) {
                    // A horizontal match sets how_type 0. The else-if repeats the outer test, so
                    // any other matching type, a single tile included, takes how_type 1.
                    if (text.Type == Text_Type.Double_horizontal) {
                        need_Ctrl = text;
                        how_type = 0;
                    }else if (text.Obj == old_obj) {
                        need_Ctrl = text;
                        how_type = 1;
                    }
                }
            }

            if (need_Ctrl != null &&how_type==0) {
                Flip_ing = true;
                int rotate = 90;
                // The rotation sign depends on the target row: -90 degrees in row 0 and +90 in row
                // 1.
                if (y == 0) {
                    rotate = -90;
                } else {
                    rotate = 90;
                }
                //替换是横 --->竖
                need_Ctrl.Obj.transform.DOLocalRotate(new Vector3(0,0,rotate), 0.3f).OnComplete(() => {
                     // The rotated object is retired and a fresh vertical tile is built in its
                     // place, anchored at row 1, column x whatever y was, and with no intro
                     // animation.
                     Remove_Text(need_Ctrl.Obj);
                     Add_Text_Pos(Text_Type.Double_vertical, need_Ctrl.mess,1,x,false);
                    Flip_ing = false;

                }); 

            } else if (need_Ctrl != null && how_type == 1) {
                Flip_ing = true;
                // A vertical tile stored at column 6 turns +90 instead of -90.
                if (need_Ctrl.x != 6) {
                    need_Ctrl.Obj.transform.DOLocalRotate(new Vector3(0, 0, -90), 0.3f).OnComplete(() => {
                        Remove_Text(need_Ctrl.Obj);
                        // A horizontal tile covers column x and x+1, so a target at column 6 is
                        // shifted to column 5 to stay inside the 7-column grid.
                        if (x == 6) {
                            Add_Text_Pos(Text_Type.Double_horizontal, need_Ctrl.mess, y, x-1,false);
                        } else {
                            Add_Text_Pos(Text_Type.Double_horizontal, need_Ctrl.mess, y, x, false);
                        }
                       
                        Flip_ing = false;
                    });
                } else {
                    need_Ctrl.Obj.transform.DOLocalRotate(new Vector3(0, 0, 90), 0.3f).OnComplete(() => {
                        Remove_Text(need_Ctrl.Obj);
                        if (x == 6) {
                            Add_Text_Pos(Text_Type.Double_horizontal, need_Ctrl.mess, y, x-1, false);
                        } else {
                            Add_Text_Pos(Text_Type.Double_horizontal, need_Ctrl.mess, y, x, false);
                        }
                      
                        Flip_ing = false;
                    });
                }
            }

        } else {
            return false;
        }
      
        // True means only that the flip was started; the tile is swapped 0.3 s later, when
        // Flip_ing goes back to false.
        return true;
    }

    /// <summary>
    /// A vertical tile needs the cell in the other row to be empty, and no horizontal tile may
    /// start one column to the left there. A horizontal tile checks that column x+1 of its row y is
    /// free.
    /// </summary>
    public bool How_Can_Replace_V(int y, int x,Text_Type type) {
        // Both helpers treat a column outside 0..6 as free: Get_This_Pos returns false and
        // Get_This_Obj_Pos returns null. At column 0 the check on x-1 therefore never blocks.
        if (type == Text_Type.Double_vertical) {
            //替换竖
            if (y == 0) {
                // Tiles whose trs is null, such as one being held, are skipped by Get_This_Pos and
                // do not block.
                if (Get_This_Pos(1, x)) {
                    return false;
                }
                if (Get_This_Obj_Pos(1, x-1) != null&& Get_This_Obj_Pos(1, x - 1).Type==Text_Type.Double_horizontal) {
                    return false;
                }

            } else {
                if (Get_This_Pos(0, x)) {
                    return false;
                }
                if (Get_This_Obj_Pos(0, x-1) != null && Get_This_Obj_Pos(0, x-1).Type == Text_Type.Double_horizontal) {
                    return false;
                }

            }

            return true;
        } else {

            // Only column x+1 is tested. At x = 6 the lookup of column 7 returns null, so the flip
            // is allowed and Replace_Obj_H_or_V then anchors the tile at column 5.
            if (Get_This_Obj_Pos(y, x + 1) != null) {
                return false;
            }
        }
        return true;
       
    }

    public void Move_Do_This(GameObject gameObject, int y, int x)
    {
        // Hides the control panel, moves the tile, runs the countdown rule for the tile whose text
        // is "我", then clears the selection and resets every tile's scale.
        Ctrl_This_Text.Instance.Hide_Ctrl_UI();
        for (int i = 0; i < Text_List.Count; i++) {
            if (Text_List[i].Obj == gameObject) {
                // The tween runs over 0.2 s, and Set_Bottom refreshes only once it ends.
                Text_List[i].Obj.gameObject.transform.DOMove(Pos[y, x].position, 0.2f).OnComplete(()=> {
                    Set_Bottom.Instance.Update_This(); });
                // The cell data is written at once, before the tween ends, so occupancy checks
                // made during the animation already see the new cell.
                Text_List[i].trs = Pos[y, x];
                Text_List[i].y = y;
                Text_List[i].x = x;
            }
        }
        // The GetComponent check keeps objects without a Set_Text from throwing here.
        if (gameObject.GetComponent<Set_Text>() != null && gameObject.GetComponent<Set_Text>().Get_Text().Equals("我")) {
            if (Stroy_Line.Instance.Part == 3 && Stroy_Line.Instance.Can_daojishi)
            {
                MusicCtrl.Instance.Play_Audio(6,2.0f);
                // Each move of that tile lowers the counter and renames the tile showing the old
                // numeral to the new one; going from 3 to 2 turns the "三" tile into "二".
                Stroy_Line.Instance.Part_3_time--;
                // Change_TextName returns its new name, and GetChinese_Num gives its default
                // string below 0, so going from 0 to -1 ends the countdown, shows the transition
                // and starts line (4, 13).
                if (Change_TextName(GetChinese_Num(Stroy_Line.Instance.Part_3_time + 1), GetChinese_Num(Stroy_Line.Instance.Part_3_time)).Equals("无")) {
                    Stroy_Line.Instance.Fire_Run = false;
                    Stroy_Line.Instance.Show_Guochang();
                    Stroy_Line.Instance.Start_Line(new Line(4, 13));

                }
            }
        }
        // Clearing Ctrl_Obj ends the current selection; SetNormal__Size then drops the highlight
        // scale from all tiles.
        Shape_Set.Instance.Ctrl_Obj = null;
        SetNormal__Size();
    }
    public void Move_Do_TV_This(GameObject gameObject, int x)
    {
        // Same as Move_Do_This but targets a TV slot; row is fixed at 1, and there is no control
        // panel to hide and no countdown rule.
        for (int i = 0; i < Text_List.Count; i++) {
            if (Text_List[i].Obj == gameObject) {
                print("移动啊");
                Text_List[i].Obj.gameObject.transform.DOMove(TV_Pos[x].position, 0.2f).OnComplete(() => {
                    Set_Bottom.Instance.Update_This(); });
                Text_List[i].trs = TV_Pos[x];
                Text_List[i].y = 1;
                Text_List[i].x = x;
            }
        }
        Shape_Set.Instance.Ctrl_Obj = null;
        SetNormal__Size();
    }
    public string GetChinese_Num(int num) {
        // Maps 0..5 to numerals. Negative values and values above 5 fall to the default string,
        // which Move_Do_This treats as the end of its countdown.
        switch (num) {
            case 0:return "零";
            case 1: return "一";
            case 2: return "二";
            case 3: return "三";
            case 4: return "四";
            case 5: return "五";

            default:return "无";
        }
    }
    
    public void Start_TeXiao() {
        foreach (Text_Obj text in Text_List) {
            // Tiles without a Set_Text are skipped.
            if (text.Obj.GetComponent<Set_Text>() != null) {
                text.Obj.GetComponent<Set_Text>().Start_TeXiao();
            }
           
        }
    }


    /// <summary>
    /// Adds the tile, then recenters every tile on row 1 of the grid through Set_Pos.
    /// </summary>
    public void Add_Text_Pos(Text_Type text_type, string mess) {
        GameObject insobj = PoolManger.Release(Get_Obj(text_type).Obj);
        Text_Obj one_obj = new Text_Obj();
        one_obj.Obj = insobj;
        one_obj.mess = mess;
        one_obj.Type = text_type;
        insobj.GetComponent<Set_Text>().Start_Am();
        insobj.GetComponent<Set_Text>().Set_Text_Mess(mess);
        Text_List.Add(one_obj);
        // The width includes the new tile. (7 - width) / 2 is integer division before Mathf.Round
        // sees it: a width of 4 gives 3/2 = 1, so the row starts at column 1.
        int num = (int)Mathf.Round((7 - Get_Init_Lenth_N()) / 2);
        Text_Arrays = Text_List.ToArray();
        Set_Pos(num, Text_Arrays);
    }

    /// <summary>
    /// Places the tile directly at cell (y, x) without checking whether the cell is free. Am=false
    /// plays Defet_Am instead of the intro animation, which the flip path uses.
    /// </summary>
    public void Add_Text_Pos(Text_Type text_type, string mess, int y, int x,bool Am=true) {
        GameObject insobj = PoolManger.Release(Get_Obj(text_type).Obj);
        Text_Obj one_obj = new Text_Obj();
        one_obj.Obj = insobj;
        one_obj.mess = mess;
        one_obj.Type = text_type;
        one_obj.trs = Pos[y, x];
        one_obj.y = y;
        one_obj.x = x;
        if (Am) {
            insobj.GetComponent<Set_Text>().Start_Am();
        }else {
            insobj.GetComponent<Set_Text>().Defet_Am();
        }
        
        insobj.GetComponent<Set_Text>().Set_Text_Mess(mess);
        // Snaps into place with no tween, so Get_Obj_Xy can read this cell back at once.
        insobj.transform.position=Pos[y, x].position;
        Text_List.Add(one_obj);
    }

    public GameObject Add_New_Text_Pos(Text_Type text_type, string mess)
    {
        GameObject insobj = PoolManger.Release(Get_Obj(text_type).Obj);
        Text_Obj one_obj = new Text_Obj();
        one_obj.Obj = insobj;
        one_obj.mess = mess;
        one_obj.Type = text_type;
        int[] tmp_array = new int[2];
        // Single tiles take the first free cell; both double types look for two free cells side by
        // side in one row.
        try {
            if (text_type == Text_Type.Single) {
                tmp_array = Get_Empty_Pos();
            } else {
                tmp_array = Get_Empty_Two_Pos();
            }
        }catch { }
        
        int y = tmp_array[0];
        int x = tmp_array[1];
        one_obj.trs = Pos[y, x];
        one_obj.y = y;
        one_obj.x = x;
        insobj.GetComponent<Set_Text>().Start_Am();
        insobj.GetComponent<Set_Text>().Set_Text_Mess(mess);
        insobj.transform.position = Pos[y, x].position;
        Text_List.Add(one_obj);
        return insobj;
    }

    private void Update()
    {
        


    }


    public void Start_TV(int type=0)
    {
        // The flag is set and the object shown before TV_Set is started with 1 and then told which
        // type to take.
        TV_state = true;
        TV_Obj.gameObject.SetActive(true);
        TV_Obj.GetComponent<TV_Set>().Start_TV(1);
        TV_Obj.GetComponent<TV_Set>().Take_Tv(type);
       
    }
    public void Start_File(bool onlyread = false) {
        
        // Flag first, then activation, then Init_Dangan, so the File_Set component is active when
        // it initializes.
        File_State = true;
        File_Obj.gameObject.SetActive(true);
        File_Obj.gameObject.GetComponent<File_Set>().Init_Dangan(onlyread);

    }
    public GameObject Add_TV_New_Text_Pos(Text_Type text_type, string mess)
    {
        GameObject insobj = PoolManger.Release(Get_Obj(text_type).Obj);
        Text_Obj one_obj = new Text_Obj();
        one_obj.Obj = insobj;
        one_obj.mess = mess;
        one_obj.Type = text_type;
        // The slot index is the current tile count, so tiles fill TV_Pos in order 0, 1, 2 and so
        // on; a call made when the count already equals TV_Pos.Length throws.
        int tmp_x = Text_List.Count;
        one_obj.trs = TV_Pos[tmp_x];
        one_obj.y = 1;
        one_obj.x = tmp_x;
        insobj.GetComponent<Set_Text>().Start_Am();
        insobj.GetComponent<Set_Text>().Set_Text_Mess(mess);
        insobj.transform.position = TV_Pos[tmp_x].position;
        Text_List.Add(one_obj);
        return insobj;
    }
    public void Remove_Text(string name) {
        Text_Obj remv_obj =null ;
        print("初始长度=" + Text_List.Count);
        // The loop does not stop at the first match, so when several tiles share the text the last
        // one is removed.
        foreach (Text_Obj text in Text_List) {
            if (text.mess.Equals(name)) {
                remv_obj = text;
            }
        }

        if (remv_obj != null) {
            remv_obj.Obj.SetActive(false);
            print("找到需要移除的");
            Text_List.Remove(remv_obj);
        }
        
        // The row is recentered even when nothing matched.
        Update_Pos();
    }
    public void Remove_Text_allName(string name) {
        Text_Obj remv_obj = null;
        string change_Name = null;
        // The second name swaps only the first two characters: "AB" gives "BA", and "ABC" also
        // gives "BA". One-character names are matched as given.
        if (name.Length>1) {
          change_Name =name.Substring(1, 1)+name.Substring(0, 1);
        }
        print("传入的名字是"+name+"   重新设定是名字是"+change_Name);
        foreach (Text_Obj text in Text_List) {
            if (text.mess.Equals(name)) {
                remv_obj = text;
            }else if (change_Name!=null&&text.mess.Equals(change_Name)) {
                remv_obj = text;
            }
        }

        if (remv_obj != null) {
            // Retired through Set_Text.Destroy_obj rather than SetActive, and no relayout follows.
            remv_obj.Obj.GetComponent<Set_Text>().Destroy_obj();
        }
        if (remv_obj != null) {
            print("找到需要移除的");
            Text_List.Remove(remv_obj);
        }

    }

    /// <summary>
    /// Matches the stored y and x, not trs, so a tile whose trs was cleared by Set_pos_null is
    /// still found at its last cell; the last match wins.
    /// </summary>
    public void Remove_Text_allName(int y ,int x) {
        Text_Obj remv_obj = null;
        foreach (Text_Obj text in Text_List) {
            if (text.y == y&&text.x==x) {
                remv_obj = text;
            }
        }

        if (remv_obj != null) {

            remv_obj.Obj.GetComponent<Set_Text>().Destroy_obj();
        }
        if (remv_obj != null) {
            print("找到需要移除的");
            Text_List.Remove(remv_obj);
        }

    }

    public void Change_Text_Name(GameObject oneobj, string name) {
        foreach (Text_Obj text in Text_List) {
            if (text.Obj == oneobj) {
                text.mess = name;
                // Both the stored text and the visible label change, so name-based lookups and the
                // display stay in step.
                text.Obj.GetComponent<Set_Text>().Set_Text_Mess(name);
            }
        }
    }

    /// <summary>
    /// Renames every tile whose text equals oldName. It returns newName whether or not any tile
    /// matched, and Move_Do_This relies on that return value.
    /// </summary>
    public string Change_TextName(string oldName ,string newName ) {
        print("初始长度=" + Text_List.Count);
        print("传入的老名字"+ oldName+ " 新名字 "+ newName);
        foreach (Text_Obj text in Text_List) {
            if (text.mess.Equals(oldName)) {
                text.mess = newName;
                text.Obj.GetComponent<Set_Text>().Set_Text_Mess(newName);
            }
        }
        return newName;
    }

    public int[] Get_Obj_Pos(GameObject gameObject) {
        int[] tmp_array = new int[2];
        foreach (Text_Obj text in Text_List) {
            if (text.Obj == gameObject) {
                // Pos.Rank is 2 for this two-dimensional array, so i covers both rows. The cell is
                // found by transform identity, and {0, 0} comes back when the tile is missing or
                // its trs is null, which callers cannot tell apart from a real cell (0, 0).
                for (int i = 0; i < Pos.Rank; i++) {
                    for (int h = 0; h < 7; h++) {
                        if (Pos[i, h] == text.trs) {
                            return new int[] { i, h };
                        }
                    }
                }
            }
        }
        return tmp_array;
    }
    public int Get_Obj_TVPos_X(GameObject gameObject)
    {
        foreach (Text_Obj text in Text_List) {
            if (text.Obj == gameObject) {
                // Returns the slot whose transform is the tile's trs, or 0 when no slot matches.
                for (int h = 0; h < TV_Pos.Length; h++) {
                    if (TV_Pos[h] == text.trs) {
                        return h;
                    }
                }
            }
        }
        return 0;
    }

    public int[] Get_Obj_Pos(string name) {
        int[] tmp_array = new int[2];
        foreach (Text_Obj text in Text_List) {
            // String == compares by value; the first tile with this text decides the result.
            if (text.mess==name) {
                for (int i = 0; i < Pos.Rank; i++) {
                    for (int h = 0; h < 7; h++) {
                        if (Pos[i, h] == text.trs) {
                            return new int[] { i, h };
                        }
                    }
                }
            }
        }
        return tmp_array;
    }
    /// <summary>
    /// 获取物体数量
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public int Get_Obj_Name_Num(string name)
    {
        int num = 0;
        foreach (Text_Obj text in Text_List) {
            if (text.mess == name) {
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// 移除死掉的text
    /// </summary>
    /// <param name="dieobj"></param>
    public void Remove_Text(GameObject dieobj) {
        dieobj.GetComponent<Set_Text>().Die();
        Text_Obj remv_obj = null;
        foreach (Text_Obj text in Text_List) {
            if (text.Obj == dieobj) {
                remv_obj = text;
            }
        }
        if (remv_obj!= null) {
            remv_obj.Obj.SetActive(false);
            print("找到需要移除的");
            Text_List.Remove(remv_obj);
        }

    }

    /// <summary>
    /// 获取总列表长度
    /// </summary>
    /// <returns></returns>
    public int Get_Init_Lenth_N()
    {
        // Width in grid columns: a horizontal tile spans 2 columns, while single and vertical
        // tiles take 1. Get_Text_length instead counts cells, where a vertical tile counts 2.
        int length = 0;
        foreach (Text_Obj text in Text_List) {
            if (text.Type == Text_Type.Double_horizontal) {
                length = length + 2;
            } else {
                length = length + 1;
            }
        }
        return length;
    }

    public bool Get_This_Pos(int y, int x) {
        // Out-of-range columns count as empty. Callers pass x-1 and x+1 freely and rely on this.
        if (x<0|| x>6) {
            return false;
        }

        foreach (Text_Obj text in Text_List) {
            if (text.trs != null) {
                // Compares world x and y of the anchor against the cell with exact float equality,
                // not transform identity, so a tile anchored on another transform at the same spot
                // also counts.
                if (text.trs.position.x == Pos[y, x].position.x && text.trs.position.y == Pos[y, x].position.y) {
                    return true;
                }
            }
           
        }
        return false;
        
    }

    /// <summary>
    /// 获取任意一个空余位置
    /// </summary>
    public int[] Get_Empty_Pos() {
        // Row-major scan, row 0 first then row 1, from column 0; {0, 0} is the fallback when the
        // grid is full.
        for (int i = 0; i < 2; i++) {
            for (int h = 0; h < 7; h++) {
                if (Get_Empty_One_Pos(i, h)) {
                    return new int[] {i,h };
                }
            }
        }
        return new int[] {0,0};
    }
    /// <summary>
    /// 获取任意2个空余位置
    /// </summary>
    /// <returns></returns>
    public int[] Get_Empty_Two_Pos() {
        for (int i = 0; i < 2; i++) {
            for (int h = 0; h < 7; h++) {
                 // h stops at 5 so that h+1 stays within column 6. With row 0 columns 0..2 taken,
                 // the first pair found is {0, 3}.
                 if(h<=5){
                    if (Get_Empty_One_Pos(i, h)&&Get_Empty_One_Pos(i,h+1)) {
                        return new int[] { i, h };
                    }
                }            
            }
        }
        return new int[] { 0, 0 };
    }
    /// <summary>
    /// 获取任意一个空余位置是否可以替换
    /// </summary>
    /// <returns></returns>
    public bool Get_Empty_One_Pos(int y ,int x) {
        // A cell is taken if a tile is anchored there, if a horizontal tile is anchored one column
        // to the left, or if a vertical tile is anchored one row above. Matching uses transform
        // identity, and tiles with a null trs never block.
        foreach (Text_Obj text in Text_List) {
            if (text.trs==Pos[y, x] ) {
                return false;
            }
        }

        for (int h = 0; h < Text_List.Count; h++) {
            if (Text_List[h].trs == Pos[y, x]) {
                return false;
            }
            if (x>0) {
                if (Text_List[h].trs == Pos[y, x-1] && Text_List[h].Type==Text_Type.Double_horizontal) {
                    return false;
                }
            }else {
                // At column 0 or row 0 there is no neighbour to check, so these branches test the
                // cell itself, which the checks above already reject.
                if (Text_List[h].trs == Pos[y, x ] && Text_List[h].Type == Text_Type.Double_horizontal) {
                    return false;
                }
            }

            if (y>0) {
                if (Text_List[h].trs == Pos[y-1, x] && Text_List[h].Type == Text_Type.Double_vertical) {
                    return false;
                }
            }else {
                if (Text_List[h].trs == Pos[y, x] && Text_List[h].Type == Text_Type.Double_vertical) {
                    return false;
                }
            }

        }

        return true;
    }

    public Text_Obj Get_Text_Objt(GameObject gameObject) {
        foreach (Text_Obj text in Text_List) {
            // The first tile with this GameObject is returned, and null if none.
            if (text.Obj == gameObject) {
                return text;
            }
        
        }
        return null;
    }
    public void Set_pos_null(GameObject gameobj) {
        foreach (Text_Obj text in Text_List) {
            if (text.Obj == gameobj) {
                // Clearing trs frees the tile's cell for every occupancy check while y and x keep
                // its last cell; No_pos_null later restores trs from them.
                text.trs = null;
            }
        }
    }
    public void No_pos_null() {
        foreach (Text_Obj text in Text_List) {
            if (text.trs==null) {
                // Any tile left with a null trs is put back on the cell recorded in its y and x.
                text.trs = Pos[text.y, text.x];
            }
        }
    }
    public int[] Get_Obj_Xy(GameObject obj) {
        for (int i = 0; i < 2; i++) {
            for (int h = 0; h < 7; h++) {
                // Exact float match against each cell's world position, so this only finds a cell
                // once the tile sits exactly on it, for example after a snap or a finished tween;
                // otherwise it returns {0, 0}.
                if (obj.transform.position.x == Pos[i, h].position.x && obj.transform.position.y==Pos[i,h].position.y) {
                    return new int[] { i, h };
                }
            }
        }        
        return new int[] { 0, 0 };
    }
    public Text_Obj Get_This_Obj_Pos(int y, int x) {
        // Rows above 1 and columns outside 0..6 return null, which How_Can_Replace_V reads as no
        // tile.
        if (y > 1) {
            return null;
        }
        if (x < 0 || x > 6) {
            return null;
        }

        foreach (Text_Obj text in Text_List) {
            if (text.trs != null) {
                if (text.trs.position.x == Pos[y, x].position.x && text.trs.position.y == Pos[y, x].position.y) {
                    return text;
                }
            }
        }
        return null;

    }


    /// <summary>
    /// Places tiles on row 1 from column init_pos, each at init_pos + i. After a horizontal tile
    /// init_pos grows by one, pushing later tiles past its second column: starting at 1, [Single,
    /// Horizontal, Single] lands at 1, 2 (covering 2 and 3) and 4.
    /// </summary>
    public void Set_Pos( int init_pos ,Text_Obj[] text_array)
    {
        for (int i = 0; i < text_array.Length; i++) {
            if (text_array[i].Type == Text_Type.Double_horizontal) {
                text_array[i].Obj.GetComponent<RectTransform>().position = Pos[1, init_pos + i].position;
                // Writes to Text_List[i] by array index, so text_array must be a snapshot of
                // Text_List in the same order, as both callers pass.
                Text_List[i].trs = Pos[1, init_pos + i];
                Text_List[i].y = 1;
                Text_List[i].x = init_pos + i;
                init_pos = init_pos + 1;
            } else {

                text_array[i].Obj.GetComponent<RectTransform>().position = Pos[1, init_pos + i].position;
                Text_List[i].trs = Pos[1, init_pos + i];
                Text_List[i].y = 1;
                Text_List[i].x = init_pos + i;
            }
           
        }

    }
   

    public void Obj_Tr_Null() {
        
    }

    public void Update_Pos()
    {

        // Recenters using the same rule as Add_Text_Pos; a total width above 7 gives columns
        // outside 0..6, and indexing Pos then throws.
        int num = (int)Mathf.Round((7 - Get_Init_Lenth_N()) / 2);
        Text_Arrays = Text_List.ToArray();
        Set_Pos(num, Text_Arrays);
       
    }
    /// <summary>
    /// 销毁所有组合形状
    /// </summary>
    public void Destroy_All_Shape() {
        // Each tile with a Set_Text is retired, but Text_List itself is not cleared here.
        foreach (Text_Obj text in Text_List) {
            if (text.Obj.GetComponent<Set_Text>() != null) {
                
                text.Obj.GetComponent<Set_Text>().Destroy_obj();
            }

        }

    }

    // 获取初始化坐标
    public float Get_Init_pos() {
        int all_lenth = 0;
        foreach (Text_Obj text in Text_List) {
            all_lenth = all_lenth + Get_Text_length(text.Type);
        }
        float init_pos =0;
        float lenth  = 0;
        // The start depends on the span returned by Get_All_Total_Length. In effect: 0 to 120
        // gives 450, up to 180 gives 430, up to 270 gives 380, up to 360 gives 350, up to 400
        // gives 300, up to 430 gives 250, up to 500 gives 200, up to 600 gives 100, and larger
        // spans give 0.
        lenth = Get_All_Total_Length( Text_List.ToArray() );

        print("长度是" + lenth);
        if (lenth >= 0 && lenth <= 90) {
            init_pos = 450;
        } else if (lenth > 90 && lenth <= 120) {
            init_pos = 450;
        } else if (lenth > 120 && lenth <= 180) {
            init_pos = 430;
        } else if (lenth > 180 && lenth <= 270) {
            init_pos = 380;
        } else if (lenth > 170 && lenth <= 360) {
            init_pos = 350;
        } else if (lenth > 360 && lenth <= 400) {
            init_pos = 300;
        } else if (lenth > 400 && lenth <= 430) {
            init_pos = 250;
        } else if (lenth > 430 && lenth <= 500) {
            init_pos = 200;
        } else if (lenth > 500 && lenth <= 600) {
            init_pos = 100;
        }
       
        return init_pos;
    }
    /// <summary>
    /// 获取文本的长度
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public int Get_Text_length(Text_Type type) {

        // Counts cells covered: 1 for a single tile, 2 for either double type, and 0 for any other
        // value.
        if (type==Text_Type.Single) {
            return 1;
        }else if (type == Text_Type.Double_vertical) {
            return 2;
        }else if (type == Text_Type.Double_horizontal) {
            return 2;
        }
        return 0;

    }

    public bool Load_This() {

        // Returns false when there is no saved data and changes nothing in that case.
        Save_Data data = Save.Load_Data();
        if (data!=null) {
            Stroy_Line.Instance.index = data.index;
            Stroy_Line.Instance.Main_Other = data.Main_Or_Ohe;
            TV_Line_index = data.TV_Line_index;
            // Saved tiles are recreated at their saved cells with the intro animation and are
            // added to whatever Text_List already holds.
            foreach (Save_Obj obj in data.list) {
                Add_Text_Pos(obj.Type,obj.mess,obj.y,obj.x);
            }
            Stroy_Line.Instance.Part =data.part;
            Stroy_Line.Instance.No_Damage_Shebei = data.No_damage;
            Stroy_Line.Instance.Open_GuiZi = data.Open_Guizi;
            Stroy_Line.Instance.Woshi=data.Woshi;
            Stroy_Line.Instance.Dic_Dir = data.Dic_Dir;
            Stroy_Line.Instance.Cheak_Mess = data.Cheak_Mess;
            Stroy_Line.Instance.Can_Taideng = data.Can_Taideng;
            Stroy_Line.Instance.Deng = data.Deng;
            Stroy_Line.Instance.Answer_Results = data.As_Result;
            Stroy_Line.Instance.Read_JT_A = data.Read_JT_A;
            Stroy_Line.Instance.JT_C = data.JT_C;
            Stroy_Line.Instance.Main_Steps = data.Main_Step;
            Take_Ctrl.Instance.Set_Text_Do_Am(data.take);
            // Story part 3 at index 3 needs the fire coroutine running again after a load.
            if (Stroy_Line.Instance.Part==3&& Stroy_Line.Instance.index == 3) {
                Stroy_Line.Instance.Fire_Run = true;
                StartCoroutine( Stroy_Line.Instance.Creat_Fire());
            }

            return true;
        }
        return false;
    }

    public bool Load_Node()
    {
        // Restores the same story state as Load_This plus the computer and phone fields, but
        // recreates no tiles.
        Save_Node data = Save.Load_Data_Node();
        if (data != null) {
            Stroy_Line.Instance.index = data.index;
            Stroy_Line.Instance.Main_Other = data.Main;
            TV_Line_index = data.TV_Line_index;
            Stroy_Line.Instance.Part = data.Part;
            Stroy_Line.Instance.No_Damage_Shebei = data.No_damage;
            Stroy_Line.Instance.Open_GuiZi = data.Open_Guizi;
            Stroy_Line.Instance.Woshi = data.Woshi;
            Stroy_Line.Instance.Dic_Dir = data.Dic_Dir;
            Stroy_Line.Instance.Cheak_Mess = data.Cheak_Mess;
            Stroy_Line.Instance.Can_Taideng = data.Can_Taideng;
            Stroy_Line.Instance.Deng = data.Deng;
            Stroy_Line.Instance.Answer_Results = data.As_Result;
            Stroy_Line.Instance.Read_JT_A = data.Read_JT_A;
            Stroy_Line.Instance.JT_C = data.JT_C;
            Stroy_Line.Instance.unlock_Diannao = data.unlock_Diannao;
            Stroy_Line.Instance.phone = data.phone;
            Stroy_Line.Instance.Now_DianNao =data.Now_DianNao;
            Stroy_Line.Instance.Main_Steps = data.Main_Step;
            Take_Ctrl.Instance.Set_Text_Do_Am(data.take);
            if (Stroy_Line.Instance.Part == 3 && Stroy_Line.Instance.index == 3) {
                Stroy_Line.Instance.Fire_Run = true;
                // Any earlier fire coroutine is stopped before a new one starts and is stored, so
                // only one copy runs.
                if (Stroy_Line.Instance.craet_Fire != null) {
                    StopCoroutine(Stroy_Line.Instance.craet_Fire);
                }
                Stroy_Line.Instance.craet_Fire = StartCoroutine(Stroy_Line.Instance.Creat_Fire());
            }

            // A normal save either shows the transition or replays the intro animations, then
            // resumes line (Main, index). A save with Special set resumes line group 10 at
            // Special_index instead.
            if (data.Special==false)
            {
                if (data.isShow_Guochang)
                {
                    Stroy_Line.Instance.Show_Guochang();
                }
                else
                {
                    Shape_Set.Instance.init_Am();
                    Run_This.Instance.Creat_am();
                    Take_Ctrl.Instance.Show_Tx();
                }
                Stroy_Line.Instance.Start_Line(new Line(data.Main, data.index));
            }
            else //有special
            {
                Load_S_index(data.Special_index);

            }


            return true;
        }
        return false;
    }

    public void Load_S_index(int index)
    {
        // Shows the transition, then starts line group 10 at the given index.
        Stroy_Line.Instance.Show_Guochang();
        Stroy_Line.Instance.Start_Line(new Line(10, index));
    }
    
    /// <summary>
    /// Uses the same step rules as Update_Pos(array) without moving anything, so the result is the
    /// distance from the first tile's x to the last tile's x. [Single, Horizontal, Single] gives
    /// 120+125 = 245, and a single tile gives 0.
    /// </summary>
    public float Get_All_Total_Length(Text_Obj[] array ) {
        float init_pos = 0;
        for (int i = 0; i < array.Length; i++) {
            if (array[i].Type == Text_Type.Single) {
                if (i > 0) {
                    if (array[i - 1].Type == Text_Type.Double_horizontal) {
                        init_pos = init_pos + 125;
                    } else {
                        init_pos = init_pos + 90;
                    }
                }
               
            }

            if (array[i].Type == Text_Type.Double_vertical) {
                if (i > 0) {
                    if (array[i - 1].Type == Text_Type.Double_horizontal) {
                        init_pos = init_pos + 125;
                    } else {
                        init_pos = init_pos + 90;
                    }
                }
            }

            if (array[i].Type == Text_Type.Double_horizontal) {
                if (i > 0) {
                    if (array[i - 1].Type == Text_Type.Double_horizontal) {
                        init_pos = init_pos + 152;
                    } else {
                        init_pos = init_pos + 120;
                    }
                }
             
            }
        }
        return init_pos;
    }

    public void Remind_Text(string name) {
        remain_text.gameObject.SetActive(true);
        // Types the message over 0.5 s. The fade to full alpha takes 1.5 s, the fade from 1 to 1
        // acts as a 1 s pause, then a 1 s fade-out ends by hiding the text, about 3.5 s in all.
        remain_text.DOText(name, 0.5f);
        remain_text.DOFade(1f,1.5f).OnComplete(()=> {
            remain_text.DOFade(1f, 1).OnComplete(()=> {
                remain_text.DOFade(0f, 1).OnComplete(()=> { remain_text.gameObject.SetActive(false); });
            });
        });
       
    }

    public void Ctrl_Game_Obj_ShowUI(Button_Type type) {     
        // Highlights the object carried by the button type by enlarging it and returning every
        // other tile to its resting scale.
        Set_Size(type.Obj);

    }
    public void Set_Size(GameObject gameObject) {
        foreach (Text_Obj text in Text_List) {
            if (text.Obj == gameObject) {
                // The selected tile grows slightly: single tiles go to 0.8 (0.5 while the TV is in
                // use) against 0.75 (0.45), horizontal to 1.5 by 0.9 against 1.4 by 0.8, and
                // vertical to 0.9 by 1.5 against 0.8 by 1.4.
                if (text.Type == Text_Type.Single) {
                    if (!Instance.Is_TV_ing) {
                        text.Obj.transform.DOScale(new Vector3(0.8f, 0.8f, 0), 0.3f);
                    } else {
                        text.Obj.transform.DOScale(new Vector3(0.5f, 0.5f, 0), 0.3f);
                    }

                } else if (text.Type == Text_Type.Double_horizontal) {
                    text.Obj.transform.DOScale(new Vector3(1.5f, 0.9f, 0), 0.3f);

                }else if (text.Type == Text_Type.Double_vertical) {
                    text.Obj.transform.DOScale(new Vector3(0.9f, 1.5f, 0), 0.3f);
                }
            } else {

                // Every other tile goes to the same resting scale that SetNormal__Size uses.
                if (text.Type == Text_Type.Single) {
                    if (!Instance.Is_TV_ing) {
                        text.Obj.transform.DOScale(new Vector3(0.75f, 0.75f, 0), 0.3f);
                    } else {
                        text.Obj.transform.DOScale(new Vector3(0.45f, 0.45f, 0), 0.3f);
                    }

                } else if (text.Type == Text_Type.Double_horizontal) {
                    text.Obj.transform.DOScale(new Vector3(1.4f, 0.8f, 0), 0.3f);

                } else if (text.Type == Text_Type.Double_vertical) {
                    text.Obj.transform.DOScale(new Vector3(0.8f, 1.4f, 0), 0.3f);
                }
            }

        }
    }

    public void SetNormal__Size()
    {
        // Resting scales for every tile, matching the unselected branch of Set_Size; each scale
        // tween runs over 0.3 s.
        foreach (Text_Obj text in Text_List) {


            if (text.Type == Text_Type.Single) {
                if (!Instance.Is_TV_ing) {
                    text.Obj.transform.DOScale(new Vector3(0.75f, 0.75f, 0), 0.3f);
                } else {
                    text.Obj.transform.DOScale(new Vector3(0.45f, 0.45f, 0), 0.3f);
                }

            } else if (text.Type == Text_Type.Double_horizontal) {
                text.Obj.transform.DOScale(new Vector3(1.4f, 0.8f, 0), 0.3f);

            } else if (text.Type == Text_Type.Double_vertical) {
                text.Obj.transform.DOScale(new Vector3(0.8f, 1.4f, 0), 0.3f);
            }
            
        }
    }


}
