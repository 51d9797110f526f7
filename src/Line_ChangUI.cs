/*
 * Switches a panel between two display modes: Set_Line shows the shuzu text with a line string and
 * hides the ending text, while Set_Line_End does the reverse, and each also writes its own fixed
 * heading into one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Line_ChangUI : MonoBehaviour
{
    public Text shuzu;
    public Text one;
    public Text jieju_Text;
    void Start()
    {

    }

    public void Set_One_Text(string text)
    {
        one.text = text;
    }

    public void Set_Text(string text)
    {
        shuzu.text = text;
    }

    public void Set_Line(string text)
    {
        // Each branch toggles only when the state differs, and afterwards exactly one of
        // jieju_Text and shuzu is visible.
        if(jieju_Text.gameObject.activeSelf)
        {
            jieju_Text.gameObject.SetActive(false);
        }
        if(!shuzu.gameObject.activeSelf)
        {
            shuzu.gameObject.SetActive(true);
        }
        Set_Text(text);
        Set_One_Text("时间线定格");
    }

    public void Set_Line_End(string text)
    {
        if(!jieju_Text.gameObject.activeSelf)
        {
            jieju_Text.gameObject.SetActive(true);
        }
        if(shuzu.gameObject.activeSelf)
        {
            shuzu.gameObject.SetActive(false);
        }
        jieju_Text.text = text;
        Set_One_Text("结局达成");
    }

    public void Set_False()
    {
        gameObject.SetActive(false);
    }


    void Update()
    {

    }
}
