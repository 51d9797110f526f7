/*
 * Shows a paged viewer of four fixed case files. Awake builds the File records, each with a title
 * and body, an alternate body for read files, and a date. Page 0 is a cover, and pages 1 to 4 show
 * list[page-1]. Each page turn goes through Next_This, which swaps the cover for text, hides the
 * buttons, types the record in with DOText, and restores the allowed buttons after 0.6 s. On some
 * pages, depending on Stroy_Line.takeTime and Only_Read, it instead fades the viewer out and
 * starts a given Line in Stroy_Line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class File_Set : MonoBehaviour
{
    public Button Next_Btn,Back_Btn,Close_Btn;
    public Image Back_Image;
    public Text Biaotou,Content;
    public int index=0;
    /// <summary>
    /// Record for one file. content and read_Change each hold the title at [0] and the body at [1].
    /// index is the zero-based key used by Get_This_is_Read and Set_Read, and Read selects which
    /// body is shown.
    /// </summary>
    class File
    {
        public string[] content ;
        public string[] read_Change;
        
        public string date;
        public int index;
        public bool Read;
    }
    string[] contents = new string[]{
        "实验对象:  3号实验员 ",
       "A: 告诉我你在那里看到了什么\nB: 我在一个方形的空间中，四周一片漆黑 ,只有上面的灯还在亮着 \n \nA: 除此之外呢？ \nB: 他在变化，我不敢相信，那里的感受是如此的真实 \n 我看到我的房间，或者是我工作的场景 \n\nA: 你在那里有什么感受 \nB: 感受？十分真实 \n 我想我现在得走了 \n 我还得开车去看我病危的母亲了 \nA: 开车？？记得吗，你从来就没有车，而且..."
    };
    string[] contents_Re = new string[]{
         "实验对象:  3号实验员 ",
       "A: 告诉我你在那里看到了什么\nB: 我在一个方形的空间中，四周一片漆黑 ,只有上面的灯还在亮着 \n \nA: 除此之外呢？ \nB: 他在变化，我不敢相信，那里的感受是如此的真实 \n 我看到我的房间，或者是我工作的场景  我接到一个来自其他试验区的电话\n\nA: 其他试验区？ \nB: 是的，他也是个实验员 \n 这不可能...."
    };
    string[] contents2 = new string[]{
        "实验对象:  4号实验员 ",
        "A: 你在那里看到了什么 \nB: 什么都没有，周围一片漆黑 \n\nA: 什么都没有？ \n B: 是的，我感受不到任何东西的存在  \n ... "
    };
    string[] contents2_Re = new string[]{
        "实验对象:  4号实验员 ",
        "A: 你在那里看到了什么 \nB: 什么都没有，周围一片漆黑 \n\nA: 什么都没有？ \n B: 是的，我感受不到任何东西的存在  除了...有个声音.... \n ... "
    };
    string[] contents3 = new string[]{
        "实验对象:  5号实验员 ",
        "A: 你在那里看到了什么 \nB: 战争，战争还在继续 \nA :战争？ \nB: 是的，我被困在一间房子里，周围的敌人在向我靠近，那种感觉十分真实  \n我向他们开枪了，你知道的我从未真正的参加过战争,我说不上来这种感觉，那真的太真实了  \n \n备注：该名实验人员拥有三年服役记录"
    };
    string[] conttents3_R = new string[]{
        "实验对象:  5号实验员 ",
        "A: 你在那里看到了什么 \nB: 战争，战争还在继续 \nA :战争？ \nB: 是的，我被困在一间房子里，周围的敌人在向我靠近，那种感觉十分真实  \n我向他们开枪了，你知道的我从未真正的参加过战争,我说不上来这种感觉，那真的太真实了  \n我在那里听到了一个电话，电话那头的人有点奇怪  \n \n备注：该名实验人员拥有三年服役记录"
    };
    string[] contents4 = new string[]{
        "-HEX-",
        "项目未被解密"
    };
    string[] content4_Re = new string[]{
        "-HEX-",
        "实验对象:2号实验员 \nA:告诉我们,你看到了什么 \nB:火灾，爆炸... \n我接到小A的电话了，他还活着，就在水箱中\nA;你在说什么，什么火灾，小A一直都在实验室啊   \nB:...\n  我看到了 \n...\n我..我们..一定要停止实验..\n....      \n\n对话记录: 喂?你是? \n...\n小A？？是你吗   在那里等着，我们的特别小组会帮你的  如果...一切顺利的话... \n第二次通话 \n是我...现在情况不容乐观 , 我需要你提供些你的信息..."
    };
    /// <summary>
    /// Filled in Awake in order 0 to 3, so list[i].index equals i.
    /// </summary>
    List<File> list = new List<File>();
    File file;
    public GameObject juemi;
    
    public GameObject Old_Text;
    public static File_Set Instance;
    /// <summary>
    /// When true, the viewer is in review mode: the takeTime-based exits are skipped, and reaching
    /// page 4 leaves for Line(5,16) after 5 s.
    /// </summary>
    public bool Only_Read;
    public Text Date;
    public bool Read_A,Read_B,Read_C;
    /// <summary>
    /// Set on the first Hide_Am, so the first close starts Line(5,8) and every later close starts
    /// Line(5,4).
    /// </summary>
    public bool timeobj;


    
    void Start()
    {
        Init_Dangan(false);
        // There is no upper bound here. Wait_Can_Next hides the Next button from page 4 on, which
        // keeps index from passing 4.
        Next_Btn.onClick.AddListener(()=>{
            index++;
            Next_This(index);
        });
        Back_Btn.onClick.AddListener(()=>{
            // Next_This plays audio 18 again, so a Back press plays the sound twice.
            MusicCtrl.Instance.Play_Audio(18);
            // Clamps at the cover page 0, so pressing Back there only redisplays page 0.
            if(index>0)
            {
                index--;
            }
            Next_This(index);
        });
        Close_Btn.onClick.AddListener(()=>{
            Close_This();
        });
    }
    public void Set_Data(string date)
    {
        Date.text = "日期:"+date;
    }
    /// <summary>
    /// Resets the viewer to the cover with only Next showing, then fades everything in. Call it
    /// before each viewing, because Next_This reads Only_Read and index.
    /// </summary>
    public void Init_Dangan(bool onlyread = false)
    {
        Only_Read = onlyread;
        Content.gameObject.SetActive(false);
        Biaotou.gameObject.SetActive(false);
        juemi.SetActive(true);
        Old_Text.SetActive(false);   
        index = 0;   
        Close_Btn.gameObject.transform.parent.gameObject.SetActive(false);
        Back_Btn.gameObject.transform.parent.gameObject.SetActive(false);
        Next_Btn.gameObject.transform.parent.gameObject.SetActive(true);
        Init_Am();
    }
    public void Init_Am()
    {
        Back_Image.DOFade(1.0f,0.8f);
        Biaotou.DOFade(1.0f,0.5f);
        Content.DOFade(1.0f,0.6f);
        juemi.GetComponent<Image>().DOFade(1.0f,0.8f);
        Next_Btn.gameObject.transform.parent.GetComponent<Image>().DOFade(1.0f,0.8f);
    }
    public void Hide_Am()
    {
        Back_Image.DOFade(0.0f,0.8f);
        Biaotou.DOFade(0.0f,0.5f);
        Content.DOFade(0.0f,0.6f);
        juemi.GetComponent<Image>().DOFade(0.0f,0.8f);
        // The panel is switched off and the story continued only when this 0.8 s fade ends, so the
        // fade finishes before Stroy_Line takes over.
        Next_Btn.gameObject.transform.parent.GetComponent<Image>().DOFade(0.0f,0.8f).OnComplete(()=>{
            gameObject.SetActive(false);
            Old_Text.SetActive(true);
            if(!timeobj)
             {  
                 timeobj = true;
                Stroy_Line.Instance.Start_Set_Mess(new Line(5,8));
             }
            else
            Stroy_Line.Instance.Start_Set_Mess(new Line(5,4));
        });     
    }
    /// <summary>
    /// Same fade-out as Hide_Am, but it continues with the given Line and leaves timeobj unchanged.
    /// </summary>
    public void Hide_Am_To_Line(Line line)
    {
        Back_Image.DOFade(0.0f,0.8f);
        Biaotou.DOFade(0.0f,0.5f);
        Content.DOFade(0.0f,0.6f);
        juemi.GetComponent<Image>().DOFade(0.0f,0.8f);
        Next_Btn.gameObject.transform.parent.GetComponent<Image>().DOFade(0.0f,0.8f).OnComplete(()=>{
            gameObject.SetActive(false);
            Old_Text.SetActive(true);
            Stroy_Line.Instance.Start_Set_Mess(line);
        });     
    }
    public void Close_This()
    {
        // Hides the close button at once so it can't be pressed again during the 0.8 s fade.
        Close_Btn.gameObject.transform.parent.gameObject.SetActive(false);
        Hide_Am();
    }
 
    void Awake()
    {
        Instance = this;
        
            // One scratch File variable is reused for all four records; each new File() makes a
            // separate record before it is added.
            file = new File();
            file.content = contents;
            file.read_Change = contents_Re;
            file.index = 0;
            file.Read = false;
            file.date = "2035.11.4";
            list.Add(file);
            file = new File();
            file.content = contents2;
            file.Read = false;
            file.index = 1;
            file.date = "2035.4.2";
            file.read_Change = contents2_Re;
            list.Add(file);
             file = new File();
            file.content = contents3;
            file.date = "2035.5.23";
            file.read_Change = conttents3_R;
            file.index = 2;
            file.Read = false;
            list.Add(file);
            file = new File();
            file.content = contents4;
            file.index = 3;
            file.Read = false;
            file.read_Change = content4_Re;
            file.date = "2035.10.25";
            list.Add(file);
        }
        /// <summary>
        /// Linear search by record index. It returns false for any index with no record, such as -1
        /// when the cover page asks.
        /// </summary>
        public bool Get_This_is_Read(int index)
        {
            foreach(File file in list)
            {
                if(file.index == index)
                {
                    return file.Read;
                }
            }
            return false;
        }
        public bool file_Can_Phone;
        /// <summary>
        /// Marks each record whose index matches; an unknown index changes nothing.
        /// </summary>
        public void Set_Read(int index)
        {
             foreach(File file in list)
            {
                if(file.index == index)
                {
                    file.Read = true;
                }
            }
        }
        /// <summary>
        /// Example: pressing Next on the cover sets index to 1, hides the cover image, and types
        /// list[0] with date 2035.11.4. Pressing Back from there returns to 0, which shows the
        /// cover and types nothing.
        /// </summary>
        public void Next_This(int index)
        {
            // Reset on every page turn. Setting it to true below stops Wait_Can_Next from showing
            // any button, so the timed exit can't be interrupted.
            file_Can_Phone = false;
            if(index>0){
            Content.gameObject.SetActive(true);
            Biaotou.gameObject.SetActive(true);
            juemi.SetActive(false);
            if(!Only_Read ) //没有阅读完全
            {
              
                
                // Each takeTime match is tied to one page: "5月23日" to page 3, "11月4日" to page 1
                // and "4月2日" to page 2. In each case that page's record carries the same day. Each
                // match leaves after 2 s for its own Line.
                if(Stroy_Line.Instance.takeTime.Contains("5月23日") && index == 3)
                {
                    file_Can_Phone = true;
                    Back_Btn.transform.parent.gameObject.SetActive(false);
                    Next_Btn.transform.parent.gameObject.SetActive(false);
                   StartCoroutine(Wait_Hide_To_Line(new Line(5,10),2));
                }
                else if(Stroy_Line.Instance.takeTime.Contains("11月4日") && index == 1)
                {
                    file_Can_Phone = true;
                    Back_Btn.transform.parent.gameObject.SetActive(false);
                    Next_Btn.transform.parent.gameObject.SetActive(false);
                   StartCoroutine(Wait_Hide_To_Line(new Line(5,13),2));
                }
                else if(Stroy_Line.Instance.takeTime.Contains("4月2日") && index == 2)
                {
                    file_Can_Phone = true;
                    Back_Btn.transform.parent.gameObject.SetActive(false);
                    Next_Btn.transform.parent.gameObject.SetActive(false);
                   StartCoroutine(Wait_Hide_To_Line(new Line(5,14),2));
                }
                 

                
            }
            else if(Only_Read)
            {
                // In review mode only page 4, the fourth record, starts an exit, after 5 s.
                if(index == 4)
                {
                    
                    
                    Back_Btn.transform.parent.gameObject.SetActive(false);
                    Next_Btn.transform.parent.gameObject.SetActive(false);
                    StartCoroutine(Wait_Hide_To_Line(new Line(5,16),5));
                }
            }
            
            }
            else{
            Content.gameObject.SetActive(false);
            Biaotou.gameObject.SetActive(false);
            juemi.SetActive(true);
            }
            // All three buttons are hidden while the text is typed in; Wait_Can_Next brings back
            // the ones the page allows.
            Next_Btn.gameObject.transform.parent.gameObject.SetActive(false);
            Back_Btn.gameObject.transform.parent.gameObject.SetActive(false);
            Close_Btn.gameObject.transform.parent.gameObject.SetActive(false);
            MusicCtrl.Instance.Play_Audio(18);
            StartCoroutine(Wait_Can_Next());
            // Page 0 has no record, so nothing is typed there.
            if(index-1>=0)
            Set_content(list[index-1]);
        }
        private void Set_content(File file)
        {
            Biaotou.DOText(file.content[0],0.7f);
             // The field index is used rather than the record passed in. Both point to the same
             // page because the buttons call Next_This with the field. The title always comes from
             // content[0].
             if(Get_This_is_Read(index-1))
            {
                Content.DOText(file.read_Change[1],0.3f);
            }
            else
            Content.DOText(file.content[1],0.3f);
            Set_Data(file.date);
        }
        IEnumerator Wait_Can_Next()
        {
            yield return new WaitForSeconds(0.6f);
            // Button rules after the wait: Next shows below page 4 and Back above page 0. At page
            // 4, Close shows in normal mode. In review mode Back is hidden again, leaving no
            // buttons, since the exit is already pending.
            if(!file_Can_Phone)
            {
                if(index<4)
                Next_Btn.gameObject.transform.parent.gameObject.SetActive(true);
                if(index>0)
                Back_Btn.gameObject.transform.parent.gameObject.SetActive(true);
                if(index>=4)
                {
                    if(!Only_Read)
                    Close_Btn.gameObject.transform.parent.gameObject.SetActive(true);
                    else
                    Back_Btn.gameObject.transform.parent.gameObject.SetActive(false);
                }
                else
                Close_Btn.gameObject.transform.parent.gameObject.SetActive(false);
            }
           
        }
    void Update()
    {
        
    }
    /// <summary>
    /// Waits time seconds, then fades the viewer out and continues into line.
    /// </summary>
    IEnumerator Wait_Hide_To_Line(Line line,int time =2)
    {
         yield return new WaitForSeconds(time);
            Hide_Am_To_Line(line);
        
    }
}
