/*
 * Drives the story text at the bottom of the screen and a picture panel. `Take_Long_Text` records
 * the step index and types the long text. When typing completes, it shows either the two-choice
 * panel (steps 6 and 23) or the Next button. Next reports the step back through
 * `Stroy_Line.Long_Take_Over`. The choice buttons send `TakeLong_index` 7 or 8 at step 6, and 7 or
 * 9 at step 23.
 */
using DG.Tweening;
using TapTap.Common;
using UnityEngine;
using UnityEngine.UI;

public class Take_Ctrl : MonoBehaviour
{
    public GameObject Beijing_Biankuang;
    public Image tuxing_image;
    public Sprite[] sprites;
    public GameObject Long_Text_Change;
    public Button One_Change, Two_Change;
    public Text text, long_Text;
    public static Take_Ctrl Instance;
    public Button Next_Btn;
    /// <summary>
    /// Step of the last `Take_Long_Text` call; the Next and choice handlers read it at click time.
    /// </summary>
    public int index;


    // Start is called before the first frame update
    void Start()
    {
        Next_Btn.onClick.AddListener(() =>
        {
            // At step 3, the long text is swapped back to the short text and `Line(6, 30)` starts
            // before `Long_Take_Over(3)` is reported.
            if (index == 3)
            {
                text.text = "";
                text.gameObject.SetActive(true);
                long_Text.gameObject.SetActive(false);
                Stroy_Line.Instance.Start_Line(new Line(6, 30));
            }

            Stroy_Line.Instance.Long_Take_Over(index);
            // Hidden after use so one typed text yields one advance.
            Next_Btn.gameObject.SetActive(false);
        });
        One_Change.onClick.AddListener((() =>
        {
            Change_one_This();
        }));
        Two_Change.onClick.AddListener((() => { Change_Two_This(); }));
    }

    public void Change_one_This()
    {
        // Only steps 6 and 23 have choices; a click at any other step leaves the panel as it is.
        switch (index)
        {
            case 6:
                Long_Text_Change.gameObject.SetActive(false);
                Stroy_Line.Instance.TakeLong_index(7);
                break;
            case 23:
                Long_Text_Change.gameObject.SetActive(false);
                Stroy_Line.Instance.TakeLong_index(7);
                break;
        }
    }

    public void Change_Two_This()
    {
        switch (index)
        {
            case 6:
                Long_Text_Change.gameObject.SetActive(false);
                Stroy_Line.Instance.TakeLong_index(8);
                break;
            case 23:
                Long_Text_Change.gameObject.SetActive(false);
                Stroy_Line.Instance.TakeLong_index(9);
                break;
        }
    }

    public string Get_Take()
    {
        return text.text;
    }

    public void Set_Text_Do_Am(string take)
    {
        // Re-shows the short text if `Take_Long_Text` hid it, then animates in the new string over
        // 0.5 s.
        if (!text.gameObject.activeSelf)
        {
            text.gameObject.SetActive(true);
        }

        text.DOText(take, 0.5f);
    }

    void Awake()
    {
        Instance = this;
    }


    //剧情时屏幕底下的文本
    public void Take_Long_Text(int index, string take, float time)
    {
        this.index = index;
        text.gameObject.SetActive(false);
        long_Text.text = "";
        long_Text.gameObject.SetActive(true);
        // The completion callback uses the `index` parameter captured at this call, so it branches
        // on the step this text was started for.
        long_Text.DOText(take, time).OnComplete(() =>
        {
            if (index == 6)
            {
                Long_Text_Change.gameObject.SetActive(true);
            }
            else if (index == 23)
            {
                Long_Text_Change.gameObject.SetActive(true);
            }
            else
                Can_Next_Btn();
        });
    }

    public void Show_Tx()
    {
        // Slides this panel to local y 330 over 1.3 s while fading the frame and picture in;
        // `Hide_Tx` slides back to 0 with quicker 0.5 s fades.
        transform.DOLocalMoveY(330, 1.3f);
        Beijing_Biankuang.GetComponent<Image>().DOFade(1, 1);
        tuxing_image.DOFade(1, 1);
    }

    public void Hide_Tx()
    {
       transform.DOLocalMoveY(0, 1.3f);
        Beijing_Biankuang.GetComponent<Image>().DOFade(0, 0.5f);
        tuxing_image.DOFade(0, 0.5f);
    }

    public void Hide_Long()
    {
        long_Text.gameObject.SetActive(false);
    }

    public void Can_Next_Btn()
    {
        Next_Btn.gameObject.SetActive(true);
    }

    public void Set_Image(int index)
    {
        // `index` must be within `sprites`, or this throws.
        tuxing_image.sprite = sprites[index];
    }
}
