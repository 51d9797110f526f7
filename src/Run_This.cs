/*
 * Reads the tiles on the game board and turns them into strings that Stroy_Line checks. The run
 * button's click handler chooses which Stroy_Line check to call and passes it the text of row 1,
 * or of both rows. The text builders sort a copy of Game_manger.Instance.Text_List by column with
 * Sort_This. They then join tile text left to right, handling double tiles by their type. Other
 * helpers test how particular tiles sit next to each other on rows 0 and 1.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Run_This : MonoBehaviour
{
    public Button Run_Btn;

    /// <summary>
    /// Set in Awake so it is ready for code that runs in Start; a later Awake on another instance
    /// would overwrite it.
    /// </summary>
    public static Run_This Instance;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        // The checks run in a fixed order. A pending take makes the click do nothing, before the
        // control UI is touched. Otherwise the UI is hidden and the first matching state wins:
        // Open_GuiZi comes before Is_Timeing, and Go_Next is the fallback.
        Run_Btn.onClick.AddListener(() =>
        {
            //檢測領取狀態
            if (Stroy_Line.Instance.Takeing)
            {
                return;
            }
            Ctrl_This_Text.Instance.Hide_Ctrl_UI(); //隱藏控制UI
            if (Stroy_Line.Instance.Open_GuiZi)
            {
                // This check gets both rows: the row 0 text first, then the row 1 text.
                Stroy_Line.Instance.Cheak_Guizi(Get_One_Run_Text(), Get_Run_Text());
                return;
            }
            if (Stroy_Line.Instance.Is_Timeing)
            {
                Stroy_Line.Instance.Cheak_Timeing(Get_Run_Text());
                return;
            }
            Stroy_Line.Instance.Go_Next(Get_Run_Text());
        });

    }


    /// <summary>
    /// Fades the Image on the button's parent to full opacity over one second with DOTween; Hide_am
    /// fades it to zero the same way.
    /// </summary>
    public void Creat_am()
    {
        Run_Btn.transform.parent.gameObject.GetComponent<Image>().DOFade(1, 1);
    }

    public void Hide_am()
    {
        Run_Btn.transform.parent.gameObject.GetComponent<Image>().DOFade(0, 1);
    }

    /// <summary>
    /// Builds the row 1 text from left to right. Nomal tiles add their text as is, and
    /// Double_horizontal tiles add their text with spaces removed. Double_vertical tiles add only
    /// their second character, e.g. "A B" becomes "AB" and adds "B". Other types add nothing.
    /// </summary>
    public string Get_Run_Text()
    {
        Text_Obj[] sorted = Sort_This(Game_manger.Instance.Text_List);
        string messy = "";
        for (int i = 0; i < sorted.Length; i++)
        {
            if (sorted[i].y == 1)
            {
                if (sorted[i].Type == Text_Type.Nomal)
                {
                    messy += sorted[i].mess;
                }
                else if (sorted[i].Type == Text_Type.Double_horizontal)
                {
                    messy += sorted[i].mess.Replace(" ", "");
                }
                else if (sorted[i].Type == Text_Type.Double_vertical)
                {
                    string resoult = sorted[i].mess.Replace(" ", "");
                    // Substring(1, 1) throws when the tile has fewer than two non-space
                    // characters.
                    messy += resoult.Substring(1, 1);
                }
            }
        }
        return messy;
    }

    /// <summary>
    /// Uses the same rules as Get_Run_Text without the row filter, so both rows merge into one
    /// string ordered only by column. Tiles in the same column keep their Text_List order, and
    /// vertical doubles add their second character.
    /// </summary>
    public string Get_All_Run_Text()
    {
        Text_Obj[] sorted = Sort_This(Game_manger.Instance.Text_List);
        string messy = "";
        for (int i = 0; i < sorted.Length; i++)
        {
            if (sorted[i].Type == Text_Type.Nomal)
            {
                messy += sorted[i].mess;
            }
            else if (sorted[i].Type == Text_Type.Double_horizontal)
            {
                messy += sorted[i].mess.Replace(" ", "");
            }
            else if (sorted[i].Type == Text_Type.Double_vertical)
            {
                string resoult = sorted[i].mess.Replace(" ", "");
                messy += resoult.Substring(1, 1);
            }
        }
        return messy;
    }



    /// <summary>
    /// Row y == 0 version of Get_Run_Text; vertical double tiles add their first character here.
    /// </summary>
    public string Get_One_Run_Text()
    {
        Text_Obj[] sorted = Sort_This(Game_manger.Instance.Text_List);
        string messy = "";
        for (int i = 0; i < sorted.Length; i++)
        {
            if (sorted[i].y == 0)
            {
                if (sorted[i].Type == Text_Type.Nomal)
                {
                    messy += sorted[i].mess;
                }
                else if (sorted[i].Type == Text_Type.Double_horizontal)
                {
                    messy += sorted[i].mess.Replace(" ", "");
                }
                else if (sorted[i].Type == Text_Type.Double_vertical)
                {
                    string resoult = sorted[i].mess.Replace(" ", "");
                    messy += resoult.Substring(0, 1);
                }
            }
        }
        return messy;
    }



    /// <summary>
    /// Looks for a Nomal tile whose text equals obj1 and checks the other row for obj2. A match
    /// counts at the same column, or in a Double_horizontal tile one column to the left. Up means
    /// obj1 is on row 0 and obj2 on row 1; Down is the reverse. The first obj1 tile in list order
    /// that finds obj2 decides, and No is returned if none does.
    /// </summary>
    public Pos_Type Get_Obj_Pos_Mess(string obj1, string obj2)
    {
        List<Text_Obj> list = Game_manger.Instance.Text_List;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].mess.Equals(obj1) && list[i].Type == Text_Type.Nomal)
            {
                if (list[i].y == 0)
                {
                    // Get_This_Obj_Pos is called with the row first and the column second; this
                    // same-column check does not test the tile type.
                    if (Game_manger.Instance.Get_This_Obj_Pos(1, list[i].x) != null)
                    {
                        if (Game_manger.Instance.Get_This_Obj_Pos(1, list[i].x).mess.Equals(obj2)) 
                        {
                            return Pos_Type.Up;
                        }
                    }
                    // The x > 0 guard keeps the left-neighbour lookup at column 0 or above.
                    if (list[i].x > 0)
                    {
                        if (Game_manger.Instance.Get_This_Obj_Pos(1, list[i].x - 1) != null)
                        {
                            if (Game_manger.Instance.Get_This_Obj_Pos(1, list[i].x - 1).Type == Text_Type.Double_horizontal)
                            {
                                if (Game_manger.Instance.Get_This_Obj_Pos(1, list[i].x - 1).mess.Equals(obj2)) 
                                {
                                    return Pos_Type.Up;
                                }
                            }                          
                        }
                    }
                }
                else
                {
                    // Any row other than 0 is checked against row 0 and reports Down.
                    if (Game_manger.Instance.Get_This_Obj_Pos(0, list[i].x) != null)
                    {
                        if (Game_manger.Instance.Get_This_Obj_Pos(0, list[i].x).mess.Equals(obj2))
                        {
                            return Pos_Type.Down;
                        }
                    }
                    if (list[i].x > 0)
                    {
                        if (Game_manger.Instance.Get_This_Obj_Pos(0, list[i].x - 1) != null)
                        {
                            if (Game_manger.Instance.Get_This_Obj_Pos(0, list[i].x - 1).Type == Text_Type.Double_horizontal)
                            {
                                if (Game_manger.Instance.Get_This_Obj_Pos(0, list[i].x - 1).mess.Equals(obj2)) 
                                {
                                    return Pos_Type.Down;
                                }
                            }
                            
                        }
                    }
                }

            }
        }
        return Pos_Type.No;
    }


    /// <summary>
    /// Returns true when a tile reading "我" has "卧" on its left and "客" on its right in the same
    /// row, or the other way round, e.g. "卧我客" or "客我卧". Limiting x to 1 through 5 keeps both
    /// neighbour columns between 0 and 6.
    /// </summary>
    public bool Cheak_Myself_Pos()
    {
        List<Text_Obj> list = Game_manger.Instance.Text_List;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].mess.Equals("我") && list[i].x > 0 && list[i].x < 6)
            {
                if (Game_manger.Instance.Get_This_Obj_Pos(list[i].y, list[i].x - 1) != null &&
                    Game_manger.Instance.Get_This_Obj_Pos(list[i].y, list[i].x - 1).mess.Equals("卧"))
                {
                    if (Game_manger.Instance.Get_This_Obj_Pos(list[i].y, list[i].x + 1) != null &&
                    Game_manger.Instance.Get_This_Obj_Pos(list[i].y, list[i].x + 1).mess.Equals("客"))
                    {
                        return true;
                    }
                }
                if (Game_manger.Instance.Get_This_Obj_Pos(list[i].y, list[i].x - 1) != null &&
                   Game_manger.Instance.Get_This_Obj_Pos(list[i].y, list[i].x - 1).mess.Equals("客"))
                {
                    if (Game_manger.Instance.Get_This_Obj_Pos(list[i].y, list[i].x + 1) != null &&
                    Game_manger.Instance.Get_This_Obj_Pos(list[i].y, list[i].x + 1).mess.Equals("卧"))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }


    /// <summary>
    /// Bubble sort by ascending x on an array copy, so the caller's list keeps its order. Swapping
    /// only on a strictly greater x keeps tiles with equal x in list order. An empty or one-item
    /// list is returned unchanged because the outer loop bound is zero or less.
    /// </summary>
    public Text_Obj[] Sort_This(List<Text_Obj> list)
    {
        Text_Obj[] all = list.ToArray();
        Text_Obj temp = null;
        for (int i = 0; i < all.Length - 1; i++)
        {
            for (int j = 0; j < all.Length - 1 - i; j++)
            {
                if (all[j].x > all[j + 1].x)
                {
                    temp = all[j + 1];
                    all[j + 1] = all[j];
                    all[j] = temp;
                }
            }
        }
        return all;
    }


    /// <summary>
    /// Joins tile text in raw Text_List order, with no sorting, row filter or type handling.
    /// </summary>
    public string Get_Text()
    {
        List<Text_Obj> list = Game_manger.Instance.Text_List;
        string messy = "";
        for (int i = 0; i < list.Count; i++)
        {
            messy += list[i].mess;
        }
        return messy;
    }

    private void Update()
    {
    }
}
