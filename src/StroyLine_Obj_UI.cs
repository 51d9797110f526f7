/*
 * Displays the saved story-line entries as a scrolling list of pooled row objects. Start loads the
 * list from Save, wires the close button to slide the panel down and deactivate it, then builds
 * the rows. Update_This rebuilds them each time it is called.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class StroyLine_Obj_UI : MonoBehaviour
{
    public GameObject[] objs;
    public static StroyLine_Obj_UI Instance;
    public List<string> list = new List<string>();
    public GameObject Content_Obj;
    public Button Close_Btn;
    public Scrollbar scrollbar;
    void Awake()
    {
        Instance = this;
    }
    public void Update_This()
    {
        Hide_All_List();
        int row = 0;
        // Content height is 21 units per entry, so 10 entries give 210. A list of more than 25
        // entries is instead capped at 512 and shows only its last 24 entries.
        int len = 21 * list.Count;
        Content_Obj.GetComponent<RectTransform>().sizeDelta = new Vector2(100,len);
        if(list.Count <= 25)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // objs must hold at least as many rows as there are entries on this path, which is
                // up to 25.
                objs[i].SetActive(true);
                objs[i].transform.GetChild(0).gameObject.GetComponent<Text>().text = list[i];
            }
            
        }
        else
        {
            Content_Obj.GetComponent<RectTransform>().sizeDelta = new Vector2(100,512);

            for (int i = (list.Count - 24); i < list.Count; i++)
            {
                row++;
                objs[row].SetActive(true);
                objs[row].transform.GetChild(0).gameObject.GetComponent<Text>().text = list[i];
            }
        }
        scrollbar.value = 0;
        
    }

    public void Hide_All_List()
    {
        foreach(var obj in objs)
        {
            obj.SetActive(false);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        list = Save.Load_Stroy_Line();
        Close_Btn.onClick.AddListener(()=>{
            gameObject.transform.DOLocalMoveY(-1000,0.3f,false).OnComplete(()=>{
                gameObject.SetActive(false);
            });
            
        });
        Update_This();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
