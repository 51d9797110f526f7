/*
 * Binds a set of on-screen buttons to TV slots and fades them in and out. A click parses the slot
 * number from the button's name and forwards the currently controlled shape and a zero-based slot
 * to `Game_manger.Move_Do_TV_This`. `Instance` is set in `Awake`, so other scripts can reach it
 * once the scene has loaded.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class TV_Mess_Set : MonoBehaviour
{
    public Button[] btns;
    public static TV_Mess_Set Instance;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        foreach (var btn in btns)
        {
            // Since C# 5 the foreach variable is fresh on each iteration, so each lambda captures
            // its own button rather than the last one.
            btn.onClick.AddListener(() => { OnClick(btn.gameObject); });
        }
    }

    public void OnClick(GameObject sender)
    {
        // With nothing under control there is nothing to move, so the click is ignored.
        if (Shape_Set.Instance.Ctrl_Obj == null)
            return;
        // The button name must hold an integer after the first '-', e.g. "Btn-3" gives n = 3 and
        // slot 2; a name without '-' or a non-number throws here.
        int n = int.Parse(sender.name.Split(new char[] {'-'})[1]);
        print(n);
        int slot = n - 1;
        Game_manger.Instance.Move_Do_TV_This(Shape_Set.Instance.Ctrl_Obj, slot);
    }

    public void Set_empty_Obj()
    {
        Ctrl_This_Text.Instance.Hide_Start_UI();
    }

    // Update is called once per frame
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

    /// <summary>
    /// The first seven buttons fade to alpha 0.1 and the rest to 0.3, each 0.2 s fade starting
    /// 0.025 s after the previous one; with ten buttons the last fade ends at about 0.425 s.
    /// </summary>
    IEnumerator GO_am()
    {
        for (int i = 0; i < btns.Length; i++)
        {
            if (i < 7)
                btns[i].gameObject.GetComponent<Image>().DOFade(0.1f, 0.2f);
            else
            {
                btns[i].gameObject.GetComponent<Image>().DOFade(0.3f, 0.2f);
            }

            yield return new WaitForSeconds(0.025f);
        }
    }

    IEnumerator Hide_am()
    {
        for (int i = 0; i < btns.Length; i++)
        {
            if (i < 7)
                btns[i].gameObject.GetComponent<Image>().DOFade(0f, 0.2f);
            else
            {
                btns[i].gameObject.GetComponent<Image>().DOFade(0f, 0.2f);
            }

            yield return new WaitForSeconds(0.025f);
        }
    }
}
