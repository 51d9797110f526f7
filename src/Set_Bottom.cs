/*
 * Shows the text formed on the board in a bottom label, with an underline whose width follows the
 * text length. Update_This reads the strings from Run_This and swaps a few fixed substrings
 * through Find_Replese. During TV mode it matches the full text against fixed phrases that switch
 * the TV content. The hide flag is set by Hide or Set_NULL and cleared by Show, and while it is
 * set no new text is shown.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Set_Bottom : MonoBehaviour
{
    public Text text;

    public GameObject Line;

    public static Set_Bottom Instance;

    public Font Normal_Font, Num_Font;

    public bool hide;

    private void Awake()
    {
        Instance = this;
    }
    private void Start()
    {

    }

    /// <summary>
    /// Clears the label and sets hide, so Update_This shows nothing until Show is called.
    /// </summary>
    public void Set_NULL()
    {
        Set_Text("");
        Hide();
    }

    /// <summary>
    /// Any value other than Nomal and Num leaves the font unchanged.
    /// </summary>
    public void Set_Font(Text_Font_Type font)
    {
        switch (font)
        {
            case Text_Font_Type.Nomal:
                text.font = Normal_Font;
                break;
            case Text_Font_Type.Num:
                text.font = Num_Font;
                break;
        }


    }

    public void Update_This()
    {
        // Any exception from the text builders or UI calls is swallowed and the display stays as
        // it was, e.g. when a vertical double tile has fewer than two characters.
        try
        {
            string zi = Run_This.Instance.Get_Run_Text();

            string all_zi = Run_This.Instance.Get_All_Run_Text();

            // In TV mode the merged text of both rows is checked and shown. Cheak_TV may clear
            // Text_List, but zi already holds the text read before that.
            if (Game_manger.Instance.Is_TV_ing)
            {
                Cheak_TV(Run_This.Instance.Get_All_Run_Text());
                zi = all_zi;
            }

            if (zi != null && zi != "")
            {
                // hide only blocks showing text; an empty result still reaches the else branch,
                // which hides both objects.
                if (hide)
                {
                    return;
                }

                int length = zi.Length;

                if (!Line.activeSelf)
                {
                    Line.SetActive(true);
                }
                if (!text.gameObject.activeSelf)
                {
                    text.gameObject.SetActive(true);
                }

                // The width grows by 0.5 per extra character from 0.3, e.g. 4 characters scale to
                // 0.3 + 0.5 * 3 = 1.8 over 0.3 seconds.
                Line.transform.DOScaleX(0.3f + 0.5f * (length - 1), 0.3f);

                // A null result means no phrase matched, so the raw text is shown.
                if (Find_Replese(zi) != null)
                {
                    Set_Text(Find_Replese(zi));
                }
                else
                {
                    Set_Text(zi);
                }
            }
            else
            {
                if (Line.activeSelf)
                {
                    Line.SetActive(false);
                }
                if (text.gameObject.activeSelf)
                {
                    text.gameObject.SetActive(false);
                }
            }
        }
        catch (Exception)
        {

        }

    }




    /// <summary>
    /// Compares the whole string exactly, so any extra character prevents a match. Two word orders
    /// both lead to type 3, and text with no match does nothing.
    /// </summary>
    public void Cheak_TV(string tv)
    {
        switch (tv)
        {
            case "特大新闻":
                Go_TV(1);
                break;
            case "实验室发生爆炸事故":
                Go_TV(2);
                break;
            case "现场采访":
                Go_TV(3);
                break;
            case "采访现场":
                Go_TV(3);
                break;
            case "研究所负责人:":
                Go_TV(4);
                break;
            case "认知实验":
                Go_TV(6);
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// Removes every board shape and replaces Text_List with an empty list before TV_Set takes
    /// over, so later text reads start from an empty board.
    /// </summary>
    public void Go_TV(int type)
    {

        Game_manger.Instance.Destroy_All_Shape();
        Game_manger.Instance.Text_List = new System.Collections.Generic.List<Text_Obj>();
        TV_Set.Instance.Take_Tv(type);
    }

    public void Hide()
    {
        hide = true;
        if (Line.activeSelf)
        {
            Line.SetActive(false);
        }
        if (text.gameObject.activeSelf)
        {
            text.gameObject.SetActive(false);
        }
    }

    public void Show()
    {
        hide = false;
    }

    /// <summary>
    /// Checks the phrases in order and applies only the first match, e.g. "手机查电" becomes "手机插电".
    /// For "电脑5密码", every "5" in the content is replaced, not just the one in that phrase.
    /// </summary>
    public string Find_Replese(string content)
    {
        if (content.Contains("台动"))
        {
            return content.Replace("台动", "抬动");
        }
        else if (content.Contains("电脑5密码"))
        {
            return content.Replace("5", "无");
        }
        else if (content.Contains("手机查电"))
        {
            return content.Replace("查", "插");
        }
        else if (content.Contains("汇附回收站"))
        {
            return content.Replace("汇附", "恢复");
        }
        return null;
    }

    public void Set_Text(string name)
    {
        text.text = name;
    }
}
