/*
 * Drives the chapter timeline screen from the saved list of Part_Line records loaded in Awake.
 * Show_This_Am fades the panel in with a staggered coroutine, then Load_This colours unlocked
 * event nodes and endings, removes duplicate records, and writes the event and ending counts.
 * After 0.6 s, Load_BiaoHao colours chapter markers up to the highest part reached. Eight chapter
 * buttons write Game_manger's static load fields and open the load prompt only when the highest
 * saved part reaches that chapter. Closing fades everything out; after 0.4 s it deactivates the
 * panel and calls Menu_Manager's Init_Am.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class Time_UI_Set : MonoBehaviour
{
    public UnityEngine.UI.Button Close_Btn;
    public UnityEngine.GameObject[] Part0, Part1, Part2, Part3, Part4, Part5, Part6, Part7, Jiejus;

    public UnityEngine.GameObject[] Part_Objs;
    public UnityEngine.UI.Button ZeroBtn, OneBtn, TwoBtn, ThreeBtn,ForBtn,FiveBtn,SixBtn,StevBtn;

    public GameObject Km_Obj;

    public UnityEngine.UI.Button Km_Btn;
    public Sprite Lock_Img, Unlock_Img;
    public Color UnLock, Lock;
    public GameObject[] BiaoHaos, BiaoHaos_Image;

    public int ShiJian_Num, jieju_num;
    public System.Collections.Generic.HashSet<Part_Line> hash_set;
    public UnityEngine.UI.Text Jieju_Num_Text, ShiJian_num_Text;

    public GameObject[] JieJu_Obj_L;

    public GameObject Load_obj;

    /// <summary>
    /// Counts presses on Km_Btn and only grows, so Km_Obj appears on the fifth press and stays
    /// requested on every press after.
    /// </summary>
    public int Onclik_Num;

    public Image[] images;

    public Text[] texts;
    private void Awake()
    {
        // Replaces the empty initial list with the saved records. Every count and unlock check in
        // this class reads this list, and Load_This later removes duplicates from it in place.
        Part_Line_List = Save.Load_Data_PartLine();

        
    }

    public void All_Lock()
    {
        foreach (var item in Part_Objs)
        {
            // A zero-duration DOColor applies the locked colour at once, so each Load_This starts
            // from a fully locked board.
            item.GetComponent<Image>().DOColor(Lock, 0f);
        }
    }

    public void Load_BiaoHao()
    {
        // The bound is inclusive: with a highest part of 3, markers 0 to 3 are coloured, so
        // BiaoHaos and BiaoHaos_Image need at least max+1 entries. An empty list gives max 0 and
        // still colours marker 0.
        for (int i = 0; i <= Get_Max(); i++)
        {
            BiaoHaos[i].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
            BiaoHaos_Image[i].GetComponent<Image>().DOColor(UnLock, 0.3f);

        }
    }
    public void Load_This()
    {
        // The event counter restarts on each call.
        ShiJian_Num = 0;

        All_Lock();
        print(Part_Line_List.Count);
        for (int i = 0; i < Part_Line_List.Count; i++)
        {

            // An end of 0 marks an event record, placed by Parte (0 to 7) and index; any other end
            // value marks an ending.
            if (Part_Line_List[i].end == 0)
            {
                if (Part_Line_List[i].Parte == 0)
                {
                    // Index is 1-based here: index 1 maps to element 0, so event records need an
                    // index of at least 1.
                    Part0[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
                    Part0[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().sprite = Unlock_Img;
                    ShiJian_Num = ShiJian_Num + 1;
                }

                if (Part_Line_List[i].Parte == 1)
                {
                    Part1[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
                    Part1[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().sprite = Unlock_Img;
                    ShiJian_Num = ShiJian_Num + 1;
                }

                if (Part_Line_List[i].Parte == 2)
                {
                    Part2[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
                    Part2[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().sprite = Unlock_Img;
                    ShiJian_Num = ShiJian_Num + 1;
                }
                if (Part_Line_List[i].Parte == 3)
                {
                    ShiJian_Num = ShiJian_Num + 1;

                    Part3[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
                    Part3[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().sprite = Unlock_Img;
                }
                if (Part_Line_List[i].Parte == 4)
                {
                    ShiJian_Num = ShiJian_Num + 1;
                    Part4[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
                    Part4[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().sprite = Unlock_Img;
                }
                if (Part_Line_List[i].Parte == 5)
                {
                      ShiJian_Num = ShiJian_Num + 1;

                    Part5[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
                    Part5[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().sprite = Unlock_Img;
                }
                if (Part_Line_List[i].Parte == 6)
                {
                    ShiJian_Num = ShiJian_Num + 1;

                    Part6[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
                    Part6[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().sprite = Unlock_Img;
                }
                if (Part_Line_List[i].Parte == 7)
                {
                    ShiJian_Num = ShiJian_Num + 1;

                    Part7[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
                    Part7[Part_Line_List[i].index - 1].gameObject.GetComponent<Image>().sprite = Unlock_Img;
                }
            }
            else
            {
                // Four ending numbers also light one JieJu_Obj_L slot: 5 goes to slot 0, 8 to slot
                // 1, 4 to slot 2, and 10 to slot 3.
                if (Part_Line_List[i].end == 5)
                {
                    JieJu_Obj_L[0].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);

                }

                if (Part_Line_List[i].end == 8)
                {
                    JieJu_Obj_L[1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);

                }

                if (Part_Line_List[i].end == 4)
                {
                    JieJu_Obj_L[2].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);

                }
                    if (Part_Line_List[i].end == 10)
                {
                    JieJu_Obj_L[3].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);

                }


                // Every ending record also lights Jiejus[end - 1], so an end of 5 colours element
                // 4.
                Jiejus[Part_Line_List[i].end - 1].gameObject.GetComponent<Image>().DOColor(UnLock, 0.3f);
                jieju_num = jieju_num + 1;
            }
        }

        // Duplicates are removed only after the colouring above. The board is therefore lit from
        // every record, while the two totals below are computed on the deduplicated list.
        Get_No_Re();
        ShiJian_num_Text.text = "" + Get_Nor_All_NUm();
        Jieju_Num_Text.text = "" + Get_End_NUm();
    }
    /// <summary>
    /// Returns the highest Parte in the list and is never below 0, since it starts at 0. The
    /// chapter buttons and Load_BiaoHao use it as the chapter reached.
    /// </summary>
    public int Get_Max()
    {
        int max = 0;
        foreach (var item in Part_Line_List)
        {
            if (item.Parte > max)
            {
                max = item.Parte;
            }
        }
        return max;
    }

    /// <summary>
    /// Counts every record whose Parte or index is nonzero. Records with both zero count only when
    /// their end is 4, 5, 8 or 10. Example: records (Parte 0, index 0, end 5), (0, 0, 7) and (2, 3,
    /// 0) give 2.
    /// </summary>
    public int Get_Nor_All_NUm()
    {
        int num = 0;

        foreach (var item in Part_Line_List)
        {
            if (item.index == 0 && item.Parte == 0)
            {
                if (item.end == 4)
                {
                    num++;
                }
                else if (item.end == 5)
                {
                    num++;
                }
                else if (item.end == 8)
                {
                    num++;
                }
                else if (item.end == 10)
                {
                    num++;
                }
            }

            else
            {
                num++;
            }
        }

        return num;
    }

    /// <summary>
    /// Counts records with Parte and index both 0 and a nonzero end. For the example above, (0, 0,
    /// 5) and (0, 0, 7) give 2.
    /// </summary>
    public int Get_End_NUm()
    {
        int num = 0;

        foreach (var item in Part_Line_List)
        {
            if (item.index == 0 && item.Parte == 0)
            {
                if (item.end != 0)
                {
                    num++;
                }
            }
        }

        return num;
    }

    /// <summary>
    /// Keeps the first record of each group of equal records and removes the later ones in place. A
    /// record with Parte and index both 0 is compared to later records by end alone; any other
    /// record is compared by Parte and index. Because j runs from the end down to i+1, RemoveAt(j)
    /// never shifts an element still to be checked in this pass.
    /// </summary>
    public void Get_No_Re()
    {
        for (int i = 0; i < Part_Line_List.Count; i++)
        {
            for (int j = Part_Line_List.Count - 1; j > i; j--)
            {
                if (Part_Line_List[i].index == 0 && Part_Line_List[i].Parte == 0)
                {
                    if (Part_Line_List[i].end == Part_Line_List[j].end)
                    {
                        Part_Line_List.RemoveAt(j);
                    }

                }
                else
                {
                    if (Part_Line_List[i].index == Part_Line_List[j].index
       && Part_Line_List[i].Parte == Part_Line_List[j].Parte)
                    {
                        Part_Line_List.RemoveAt(j);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns false only when exactly one record has this Parte and index; zero or several matches
    /// give true. The non-short-circuit &amp; evaluates both comparisons but gives the same result
    /// as &amp;&amp;.
    /// </summary>
    public bool Get_Respel(int part, int index)
    {
        int num = 0;
        foreach (var item in Part_Line_List)
        {

            if (item.Parte == part & item.index == index)
            {

                num++;
            }
        }

        if (num == 1)
        {

            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Same rule keyed on end alone: true unless exactly one record has this end.
    /// </summary>
    public bool Get_Respel(int end)
    {
        int num = 0;
        foreach (var item in Part_Line_List)
        {

            if (item.end == end)
            {
                num++;
            }
        }

        if (num == 1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    public void Get_NoRe()
    {
    }
    /// <summary>
    /// Counts every record with nonzero Parte and nonzero index whose key appears more than once,
    /// one per occurrence, so two records at Parte 2, index 3 add 2.
    /// </summary>
    public int Get_NoResple()
    {
        int num = 0;

        foreach (var item in Part_Line_List)
        {
            if (item.Parte != 0 && item.index != 0)
            {
                if (Get_Respel(item.Parte, item.index))
                {
                    num++;
                }
            }
        }

        return num;
    }

    /// <summary>
    /// Counts each record with a nonzero end whose end value appears more than once, one per
    /// occurrence.
    /// </summary>
    public int Get_NoResple_End()
    {
        int num = 0;

        foreach (var item in Part_Line_List)
        {
            if (item.end != 0)
            {
                if (Get_Respel(item.end))
                {
                    num++;
                }

            }
        }

        return num;

    }

    //获取当前节与节之间的Line
    public int Get_Now_Index()
    {
        // The result is the number of records with nonzero Parte and index whose key occurs
        // exactly once. Example: keys (1,2), (1,2) and (2,1) give 3 - 2 = 1.
        int num = 0;

        foreach (var item in Part_Line_List)
        {
            if (item.Parte != 0 && item.index != 0)
            {
                num++;

            }
        }

        return num - Get_NoResple();

    }

    //获取当前节与终点之间的Line
    public int Get_Now_End()
    {
        // Same subtraction for endings: ends 5, 5 and 8 give 3 - 2 = 1.
        int num = 0;

        foreach (var item in Part_Line_List)
        {
            if (item.end != 0)
            {
                num++;
            }
        }
       
        return num - Get_NoResple_End();

    }
    void Start()
    {

        Onclik_Num = 0;
        // Hidden trigger: Km_Obj appears after five presses of Km_Btn.
        Km_Btn.onClick.AddListener(() =>
        {
            Onclik_Num++;

            if (Onclik_Num >= 5)
            {
                Km_Obj.SetActive(true);
            }

        });
        Close_Btn.onClick.AddListener(() =>
        {
            // The fade and the deactivation share 0.4 s, so the panel turns off as the fade
            // finishes.
            Hide_This_Am(0.4f);
            Invoke("Set_False", 0.4f);
        });

        // Each chapter button sets Game_manger's static load fields before its gate check, so the
        // fields are written even when the prompt does not open. The prompt opens only when
        // Get_Max() reaches the chapter number; chapter 0 always passes, because Get_Max() is
        // never negative.
        ZeroBtn.onClick.AddListener(() =>
        {
            Game_manger.Load_Part = true;

            Game_manger.Load_Part_Main = 0;
            Game_manger.Load_Part_Index = 0;
            Game_manger.Load_Part_Part = 0;
            if (Get_Max() >= 0)
            {
                Load_obj.gameObject.SetActive(true);

                Load_obj.GetComponent<Load_Panel>().Show("是否载入第 0 章");
            }
            
        });
        OneBtn.onClick.AddListener(() =>
        {
            Game_manger.Load_Part = true;
            Game_manger.Load_Part_Part = 0;
            Game_manger.Load_Part_Main = 10;
            Game_manger.Load_Part_Index = 1;
            if (Get_Max() >= 1)
            {
                Load_obj.gameObject.SetActive(true);

                Load_obj.GetComponent<Load_Panel>().Show("是否载入第 1 章");
            }
        });

        TwoBtn.onClick.AddListener(() =>
        {
            Game_manger.Load_Part = true;
            Game_manger.Load_Part_Part = 1;
            Game_manger.Load_Part_Main = 2;
            Game_manger.Load_Part_Index = 1;
            if (Get_Max() >= 2)
            {
                Load_obj.gameObject.SetActive(true);

                Load_obj.GetComponent<Load_Panel>().Show("是否载入第 2 章");
            }
        });

        ThreeBtn.onClick.AddListener(() =>
        {
            Game_manger.Load_Part = true;
            Game_manger.Load_Part_Part = 2;
            Game_manger.Load_Part_Main = 3;
            Game_manger.Load_Part_Index = 3;
            if (Get_Max() >= 3)
            {
                Load_obj.gameObject.SetActive(true);

                Load_obj.GetComponent<Load_Panel>().Show("是否载入第 3 章");
            }
        });

        ForBtn.onClick.AddListener(() =>
        {
            Game_manger.Load_Part = true;
            Game_manger.Load_Part_Part = 3;
            Game_manger.Load_Part_Main = 4;
            Game_manger.Load_Part_Index = 1;
            if (Get_Max() >= 4)
            {
                Load_obj.gameObject.SetActive(true);

                Load_obj.GetComponent<Load_Panel>().Show("是否载入第 4 章");
            }
        });
        FiveBtn.onClick.AddListener(() =>
        {
            Game_manger.Load_Part = true;
            Game_manger.Load_Part_Part = 4;
            Game_manger.Load_Part_Main = 5;
            Game_manger.Load_Part_Index = 1;
            if (Get_Max() >= 5)
            {
                Load_obj.gameObject.SetActive(true);

                Load_obj.GetComponent<Load_Panel>().Show("是否载入第 5 章");
            }
        });

        // Chapters 6 and 7 both load with Load_Part_Part 5 and differ only in Main and Index; this
        // button requires Get_Max() to be at least 6.
        SixBtn.onClick.AddListener(() =>
        {
            Game_manger.Load_Part = true;
            Game_manger.Load_Part_Part = 5;
            Game_manger.Load_Part_Main = 5;
            Game_manger.Load_Part_Index = 17;
            if (Get_Max() >= 6)
            {
                Load_obj.gameObject.SetActive(true);

                Load_obj.GetComponent<Load_Panel>().Show("是否载入第 6 章");
            }
        });

        StevBtn.onClick.AddListener(() =>
        {
            Game_manger.Load_Part = true;
            Game_manger.Load_Part_Part = 5;
            Game_manger.Load_Part_Main =  6;
            Game_manger.Load_Part_Index = 30;
            if (Get_Max() >= 7)
            {
                Load_obj.gameObject.SetActive(true);

                Load_obj.GetComponent<Load_Panel>().Show("是否载入第 7 章");
            }
        });
    }


    public void Set_False()
    {

        this.gameObject.SetActive(false);
        // Runs after deactivation and hands control back to Menu_Manager's Init_Am.
        Menu_Manager.Instance.Init_Am();

    }

    public void Show_This_Am()
    {
        foreach (var item in images)
        {
            item.DOFade(1, 0.5f);
        }
        foreach (var item in texts)
        {
            item.DOFade(1, 0.5f);
        }
        // Show_ALL starts a coroutine and returns immediately, so Load_This runs while the fade-in
        // is still in progress. Load_BiaoHao is delayed 0.6 s, longer than the 0.5 s fade of
        // images and texts above.
        Show_ALL();
        Load_This();
        Invoke("Load_BiaoHao", 0.6f);
    }

    public void Hide_This_Am(float time)
    {

        foreach (var item in images)
        {
            item.DOFade(0, time);
        }
        foreach (var item in texts)
        {
            item.DOFade(0, time);
        }
        // Hide_ALL always uses 0.3 s, whatever value is passed as time.
        Hide_ALL();
    }

    public void Show_ALL()
    {
        StartCoroutine(Wait_Load());
    }

    IEnumerator Wait_Load()
    {
        // Each Part_Obj starts fading 0.03 s after the previous one; with 8 objects, the last
        // begins about 0.21 s in. Images on direct children are faded, as are Texts and Images two
        // and three levels down; deeper descendants are left untouched.
        for (int i = 0; i < Part_Objs.Length; i++)
        {
            Part_Objs[i].GetComponent<Image>().DOFade(1, 0.3f);

            yield return new WaitForSeconds(0.03f);
            foreach (Transform item in Part_Objs[i].transform)
            {
                if (item.gameObject.GetComponent<Image>() != null)
                {
                    item.gameObject.GetComponent<Image>().DOFade(1, 0.3f);

                }
                foreach (Transform item_1 in item)
                {
                    if (item_1.gameObject.GetComponent<Text>() != null)
                    {
                        item_1.gameObject.GetComponent<Text>().DOFade(1, 0.3f);

                    }
                    if (item_1.gameObject.GetComponent<Image>() != null)
                    {
                        item_1.gameObject.GetComponent<Image>().DOFade(1, 0.3f);

                    }
                    foreach (Transform item_2 in item_1)
                    {
                        if (item_2.gameObject.GetComponent<Text>() != null)
                        {
                            item_2.gameObject.GetComponent<Text>().DOFade(1, 0.3f);

                        }
                        if (item_2.gameObject.GetComponent<Image>() != null)
                        {
                            item_2.gameObject.GetComponent<Image>().DOFade(1, 0.3f);

                        }
                    }
                }
            }
        }
    }

    public void Hide_ALL()
    {
        // Mirrors Wait_Load without the stagger, so all parts start fading out together.
        for (int i = 0; i < Part_Objs.Length; i++)
        {
            Part_Objs[i].GetComponent<Image>().DOFade(0, 0.3f);
            foreach (Transform item in Part_Objs[i].transform)
            {

                if (item.gameObject.GetComponent<Image>() != null)
                {
                    item.gameObject.GetComponent<Image>().DOFade(0, 0.3f);

                }
                foreach (Transform item_1 in item)
                {
                    if (item_1.gameObject.GetComponent<Text>() != null)
                    {
                        item_1.gameObject.GetComponent<Text>().DOFade(0, 0.3f);

                    }
                    if (item_1.gameObject.GetComponent<Image>() != null)
                    {
                        item_1.gameObject.GetComponent<Image>().DOFade(0, 0.3f);

                    }
                    foreach (Transform item_2 in item_1)
                    {
                        if (item_2.gameObject.GetComponent<Text>() != null)
                        {
                            item_2.gameObject.GetComponent<Text>().DOFade(0, 0.3f);

                        }
                        if (item_2.gameObject.GetComponent<Image>() != null)
                        {
                            item_2.gameObject.GetComponent<Image>().DOFade(0, 0.3f);

                        }
                    }
                }
            }

        }
    }

    /// <summary>
    /// Starts empty and is replaced in Awake; every counting method shares it.
    /// </summary>
    System.Collections.Generic.List<Part_Line> Part_Line_List = new System.Collections.Generic.List<Part_Line>();
    // Update is called once per frame
    void Update()
    {

    }
}
