/*
 * Drives show and hide animations for a panel of numbered entries and highlights one entry at a
 * time. Show_This stretches the line objects open. Start_Line fades every listed image and text
 * in. Hide_All_Am fades them out and then deactivates the panel. Do_Nice_Index first greys every
 * entry through No_All, then tints only the chosen one, so objs and images must line up by index.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GushiXian : MonoBehaviour
{
    public GameObject[] objs;
    public Color Normal_Color;
    public Color No_Color;
    public Image[] images;
    public Text[] texts;
    public GameObject[] Line1s;
    public GameObject Line2s;
    public Button[] Btns;

    void Start()
    {
        
    }

    public void Show_This()
    {
        foreach (GameObject item in Line1s)
        {
            item.transform.DOScaleX(1f, 0.5f);
        }
        // Only the Y scale of the single vertical line is tweened, to 3.3, over the same 0.5 s as
        // the horizontal lines.
        Line2s.transform.DOScaleY(3.3f, 0.5f);
 
    }

    public void Start_Line()
    {
        foreach (Image item in images)
        {
            item.DOFade(1f, 0.6f);
        }
        foreach (Text item in texts)
        {
            item.DOFade(1f, 0.6f);
        }
    }

    public void Hide_All_Am()
    {
        foreach (Image item in images)
        {
            item.DOFade(0f, 0.6f);
        }
        foreach (Text item in texts)
        {
            item.DOFade(0f, 0.6f);
        }
        // 0.65 s is just past the 0.6 s fade, so the object is deactivated only after it has
        // become fully transparent.
        Invoke("Set_false", 0.65f);
    }

    public void Set_false()
    {
        this.gameObject.SetActive(false);
    }
    /// <summary>
    ///  工具方法 通过给定的ID 设置当前颜色 自动隐藏其他的
    /// </summary>
    /// <param name="index"></param>
    public void Do_Nice_Index(int index)
    {
        // index must be valid for both objs and images, because the same number selects the
        // entry's text children and images[index].
        GameObject number = objs[index];
        // The grey is applied with zero duration before the 0.4 s highlight tween starts, so the
        // chosen entry fades from grey to Normal_Color.
        No_All();
        foreach (Transform item in number.transform)
        {
            if (item.gameObject.GetComponent<Text>() != null)
            {
                item.gameObject.GetComponent<Text>().DOColor(Normal_Color, 0.4f);
            }
        }
        images[index].DOColor(Normal_Color, 0.4f);
    }
    /// <summary>
    ///  工具方法 所有的数字变灰
    /// </summary>
    public void No_All()
    {
        // Only direct children of each entry are checked for a Text; deeper descendants keep their
        // colour.
        foreach (GameObject number in objs)
        {
            foreach (Transform item in number.transform)
            {
                if (item.gameObject.GetComponent<Text>() != null)
                {
                    item.gameObject.GetComponent<Text>().DOColor(No_Color, 0f);
                }
            }
        }
        foreach (Image item in images)
        {
            item.DOColor(No_Color, 0f);
        }
    }

    void Update()
    {
        
    }
}
