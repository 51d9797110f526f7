/*
 * Turns clicks on a grid of target buttons into moves of the currently selected text tile,
 * checking each target against the board before asking Game_manger to move it. Set_Text's click
 * handler stores the tile in Ctrl_Obj. OnClick then parses the clicked button's name into a
 * zero-based cell and runs placement checks that depend on whether the tile is single, double
 * horizontal or double vertical. It ends in either Move_Do_This or Show_error_UI. Change_H_or_V,
 * Exchange_Pos and Set_empty_Obj act on the same Ctrl_Obj, and the two coroutines stagger fade
 * tweens across the button images.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class Shape_Set : MonoBehaviour
{
    /// <summary>
    /// Grid target buttons: each name must be "row-column" with one-based numbers. Their order also
    /// drives the fade coroutines, where the first seven use a lighter alpha.
    /// </summary>
    public Button[] btns;
    /// <summary>
    /// Tile chosen by Set_Text's click handler; while it is null, grid clicks, flips and swaps do
    /// nothing.
    /// </summary>
    public GameObject Ctrl_Obj;
    public static Shape_Set Instance;
    void Awake()
    {
        Instance = this;    
    }
    void Start()
    {
        // Since C# 5 the foreach variable is a fresh variable on each iteration, so each lambda
        // passes its own button.
        foreach (var btn in btns)
        {
            btn.onClick.AddListener(()=>
            {
                OnClick(btn.gameObject);
            });
        }
    }
    public void OnClick(GameObject sender)
    {
        if(Ctrl_Obj == null)
        {
            return;
        }
        // Names are one-based "row-column" pairs, so "2-3" gives row 1, column 2; a name without a
        // dash or with non-numeric parts throws from the array index or int.Parse.
        string[] words = sender.name.Split('-');
        int row = int.Parse(words[0]);
        int column = int.Parse(words[1]);
        row = row - 1;
        column = column - 1;

        // A single tile needs the clicked cell free. It also must not land on the right half of a
        // horizontal tile anchored one column left, nor on the top cell of a vertical tile, which
        // these checks treat as anchored one row below.
        if(Ctrl_Obj.GetComponent<Set_Text>().text_Type == Text_Type.Single)
        {
            if(Game_manger.Instance.Get_This_Pos(row,column))
            {
                //不能移动
                Game_manger.Instance.Show_error_UI();
                return;
            }
            else
            {
                if(Game_manger.Instance.Get_This_Obj_Pos(row,column - 1) != null && Game_manger.Instance.Get_This_Obj_Pos(row,column - 1).Type == Text_Type.Double_horizontal)
                {
                    //不能移动
                    Game_manger.Instance.Show_error_UI();
                    return;
                }
                else if(Game_manger.Instance.Get_This_Obj_Pos(row + 1,column) != null && Game_manger.Instance.Get_This_Obj_Pos(row + 1,column).Type == Text_Type.Double_vertical )
                {
                    //不能移动
                    Game_manger.Instance.Show_error_UI();
                    return;
                }
                else
                {
                    //可以移动
                    Game_manger.Instance.Move_Do_This(Ctrl_Obj,row,column);
                    return;
                }
            }
        }
        else if(Ctrl_Obj.GetComponent<Set_Text>().text_Type == Text_Type.Double_horizontal)
        {
            // The selected tile's position is passed to Set_pos_null before any of the occupancy
            // checks below run.
            Game_manger.Instance.Set_pos_null(Ctrl_Obj);
            var T = Game_manger.Instance.Get_Text_Objt(Ctrl_Obj);
            int index_this_x = T.x;
            int index_this_y = T.y;
            // A horizontal tile covers its anchor column and the one to its right. A click in
            // column 6 is later anchored at column 5, so it is refused here when column 5 is
            // taken.
            if(column == 6 && Game_manger.Instance.Get_This_Pos(row,column-1))
            {
                //不能移动
                Game_manger.Instance.Show_error_UI();
                return;
                
            }
            else
            {
                if(Game_manger.Instance.Get_This_Pos(row,column) )
                {
                    //不能移动
                    Game_manger.Instance.Show_error_UI();
                    return;
                }
                else
                {
                    // Refused when the clicked cell is the top half of a vertical tile anchored in
                    // the row below.
                    if(Game_manger.Instance.Get_This_Obj_Pos(row + 1,column) != null && Game_manger.Instance.Get_This_Obj_Pos(row + 1,column).Type == Text_Type.Double_vertical )
                    {
                        //不能移动
                        Game_manger.Instance.Show_error_UI();
                        return;
                    }
                    else
                    {
                        // With both neighbours taken, there is no free cell to pair with the
                        // clicked one.
                        if(Game_manger.Instance.Get_This_Pos(row,column - 1) && Game_manger.Instance.Get_This_Pos(row,column + 1))
                        {
                            //不能移动
                            Game_manger.Instance.Show_error_UI();
                            return;
                        }
                        else 
                        {
                            // Refused when a horizontal tile anchored two columns left reaches
                            // into column - 1 while column + 1 is also taken. The next test
                            // refuses row 0 when vertical tiles below fill both partner cells,
                            // column - 1 and column + 1.
                            if(Game_manger.Instance.Get_This_Obj_Pos(row,column - 2)  != null && Game_manger.Instance.Get_This_Obj_Pos(row,column - 2).Type == Text_Type.Double_horizontal && Game_manger.Instance.Get_This_Obj_Pos(row,column + 1) != null)
                            {
                                //不能移动
                                Game_manger.Instance.Show_error_UI();
                                return;
                            }
                            else if(row == 0 && Game_manger.Instance.Get_This_Obj_Pos(row + 1,column - 1) != null && Game_manger.Instance.Get_This_Obj_Pos(row + 1,column - 1).Type == Text_Type.Double_vertical
                            && Game_manger.Instance.Get_This_Obj_Pos(row + 1,column + 1) != null && Game_manger.Instance.Get_This_Obj_Pos(row + 1,column + 1).Type == Text_Type.Double_vertical)
                            {
                                //不能移动
                                Game_manger.Instance.Show_error_UI();
                                return;
                            }
                            else
                            {
                                //可以移动
                                if(Game_manger.Instance.Get_This_Pos(row,column + 1))
                                {
                                    // Reached when the right neighbour is taken: the tile shifts
                                    // left to anchor at column - 1, so clicking column 3 with
                                    // column 4 taken places it over columns 2 and 3. In column 0
                                    // there is no room on the left, so No_pos_null is called
                                    // instead.
                                    if(column <= 0)
                                    {
                                        Game_manger.Instance.No_pos_null();
                                    }else{
                                        Game_manger.Instance.Move_Do_This(Ctrl_Obj,row,column - 1);
                                    }
                                    
                                    return;
                                }
                                else
                                {
                                    
                                    // A vertical tile at row + 1, column + 1 covers the right
                                    // partner cell, so the anchor moves left unless column - 1 is
                                    // taken or the click is in column 0.
                                    if(Game_manger.Instance.Get_This_Obj_Pos(row + 1,column + 1) != null && Game_manger.Instance.Get_This_Obj_Pos(row + 1,column + 1).Type == Text_Type.Double_vertical )
                                    {
                                        if(Game_manger.Instance.Get_This_Pos(row,column - 1))
                                        {
                                            //不能移动
                                            Game_manger.Instance.Show_error_UI();
                                            return;
                                        }

                                        if(column == 0)
                                        {
                                            //不能移动
                                            Game_manger.Instance.Show_error_UI();
                                            return;
                                        }

                                        
                                        Game_manger.Instance.Move_Do_This(Ctrl_Obj,row,column - 1);
                                    }
                                    else
                                    {
                                        // An object found at column + 1 leads to a left shift only
                                        // when column - 1 is empty and the click is not in column
                                        // 0.
                                        if(Game_manger.Instance.Get_This_Obj_Pos(row,column + 1) != null)
                                        {
                                            
                                            if(Game_manger.Instance.Get_This_Obj_Pos(row,column - 1) == null)
                                            {
                                                if(column == 0)
                                                {
                                                    //不能移动
                                                    Game_manger.Instance.Show_error_UI();
                                                    return;
                                                }

                                                Game_manger.Instance.Move_Do_This(Ctrl_Obj,row,column - 1);
                                            }
                                            else
                                            {
                                                Game_manger.Instance.Get_This_Obj_Pos(row,column + 1);
                                            }
                                                
                                            
                                        }
                                        else
                                        {
                                            // With the right side clear, column 6 still anchors at
                                            // column 5. That happens only after checking that no
                                            // vertical tile sits at row 1, column 5 and no
                                            // horizontal tile anchored at column 4 reaches into
                                            // it. Other columns anchor at the clicked cell.
                                            if(column == 6)
                                            {
                                                if(Game_manger.Instance.Get_This_Obj_Pos(1,column-1) != null && Game_manger.Instance.Get_This_Obj_Pos(1,column-1).Type == Text_Type.Double_vertical )
                                                {
                                                    //不能移动
                                                    Game_manger.Instance.Show_error_UI();
                                                    return;
                                                }
                                                else if(Game_manger.Instance.Get_This_Obj_Pos(row,column-2) != null && Game_manger.Instance.Get_This_Obj_Pos(row,column-2).Type == Text_Type.Double_horizontal)
                                                {
                                                    
                                                    //不能移动
                                                    Game_manger.Instance.Show_error_UI();
                                                    return;
                                                }
                                                else
                                                {
                                                    Game_manger.Instance.Move_Do_This(Ctrl_Obj,row,column - 1);
                                                }
                                                
                                            }
                                            else{
                                            Game_manger.Instance.Move_Do_This(Ctrl_Obj,row,column);
                                            }
                                        }
                                        
                                        
                                    }
                                    
                                    
                                    
                                }
                                
                            }
                        }
                    }
                }
                
            }
        }
        else if(Ctrl_Obj.GetComponent<Set_Text>().text_Type == Text_Type.Double_vertical)
        {
            // Vertical tiles need both rows free in the clicked column and are placed with row 1
            // as the anchor, whatever row was clicked.
            if(Game_manger.Instance.Get_This_Pos(0,column) || Game_manger.Instance.Get_This_Pos(1,column))
            {
                
                //不能移动
                Game_manger.Instance.Show_error_UI();
                return;
                
            }
            else
            {
                // A horizontal tile anchored in column - 1 on either row would overlap this
                // column.
                if(Game_manger.Instance.Get_This_Obj_Pos(0,column - 1) != null && Game_manger.Instance.Get_This_Obj_Pos(0,column - 1).Type == Text_Type.Double_horizontal)
                {
                    //不能移动
                    Game_manger.Instance.Show_error_UI();
                    return;
                    
                }
                else if(Game_manger.Instance.Get_This_Obj_Pos(1,column - 1) != null && Game_manger.Instance.Get_This_Obj_Pos(1,column - 1).Type == Text_Type.Double_horizontal)
                {
                    //不能移动
                    Game_manger.Instance.Show_error_UI();
                    return;
                }
                else
                {
                    //可以移动
                    Game_manger.Instance.Move_Do_This(Ctrl_Obj,1,column);
                }
            }
            
        }
    }

    public void Change_H_or_V()
    {
        // Nothing happens during a running flip. If Replace_Obj_H_or_V returns false, the error UI
        // is shown and the control UI stays open.
        if(Game_manger.Instance.Flip_ing )
        {
            return;
        }
        if(Ctrl_Obj != null)
        {
            int[] pos = Game_manger.Instance.Get_Obj_Pos(Ctrl_Obj);
            int row = pos[0];
            int column = pos[1];
            if(!Game_manger.Instance.Replace_Obj_H_or_V(Ctrl_Obj,row,column))
            {
                Game_manger.Instance.Show_error_UI();
                return;
            }
            else
            {
                Ctrl_This_Text.Instance.Hide_Ctrl_UI();
            }
            
        }
    }

    public void Exchange_Pos()
    {
        if(Ctrl_Obj != null)
        {
            var selected = Game_manger.Instance.Get_Text_Objt(Ctrl_Obj);
            // Only double tiles swap: spaces are removed and the first two characters are
            // exchanged, so "A B" becomes "BA", and "ABC" also becomes "BA" because characters
            // after the second are dropped. Fewer than two characters left makes Substring throw.
            if(selected.Type == Text_Type.Double_horizontal || selected.Type == Text_Type.Double_vertical)
            {
                string chars = selected.mess.Replace(" ","");
                string first = chars.Substring(0,1);
                string swapped = chars.Substring(1,1) + first;
                selected.Obj.GetComponent<Set_Text>().Set_Text_Mess(swapped);
                // The board record is updated along with the display, so a later swap starts from
                // the new order.
                selected.mess = swapped;
            }
        }
    }

    public void Set_empty_Obj()
    {
        // After Ctrl_Obj is cleared, OnClick, Change_H_or_V and Exchange_Pos do nothing until a
        // tile is clicked again.
        Ctrl_This_Text.Instance.Hide_Start_UI();
        Ctrl_Obj = null;
    }

    void Update()
    {
        
    }

    public void init_Am()
    {
        StartCoroutine(GO_am());
    }
    public void Hide_Am()
    {
        StartCoroutine(Hide_am());
    }
    IEnumerator GO_am()
    {
        // Each button starts a 0.2 second fade and the next starts 0.025 seconds later; the first
        // seven fade to alpha 0.1 and the rest to 0.3.
        for (int i = 0; i < btns.Length; i++)
        {
            if(i < 7)
            {
                btns[i].gameObject.GetComponent<Image>().DOFade(0.1f ,0.2f);
            }
            else
            {
                btns[i].gameObject.GetComponent<Image>().DOFade(0.3f, 0.2f);
            }
            yield return new WaitForSeconds(0.025f);
        }
    }

    IEnumerator Hide_am()
    {
        // Both branches fade to 0 with the same timing, so the buttons fade out in the same
        // staggered order GO_am uses.
        for (int i = 0; i < btns.Length; i++)
        {
            if(i < 7)
            {
                btns[i].gameObject.GetComponent<Image>().DOFade(0, 0.2f);
            }
            else
            {
                btns[i].gameObject.GetComponent<Image>().DOFade(0, 0.2f);
            }
            yield return new WaitForSeconds(0.025f);
        }
    }
}
