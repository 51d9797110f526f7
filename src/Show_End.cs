/*
 * Shows an ending panel. Set_Jieju fills its number, title and body text, fades the panel's images
 * and texts in, and records Index, which the back button later passes to Back_Node.Show. Show_One
 * and Show_Two switch between two button groups, and Hide_Am fades everything out before
 * deactivating the panel.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Show_End : MonoBehaviour
{
    public Text jieju_Index;
    public Text jieju_Titl;
    public Text jieju_Text;
    public Button Menu_Btn;
    public Button Back_Node;
    public Button Menu_One;
    public static Show_End Instance;
    public GameObject Back_Node_Obj;
    public Image[] ims;
    public Text[] tets;
    public int Index;
    void Awake()
    {
        Instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        Show_Am();
        Menu_Btn.onClick.AddListener(()=>{
            SceneManager.LoadScene(0);
        });
        Back_Node.onClick.AddListener(()=>{
            Back_Node_Obj.gameObject.SetActive(true);
            // Uses the Index last stored by Set_Jieju; before that it holds the Inspector value,
            // or 0.
            Back_Node_Obj.GetComponent<Back_Node>().Show(Index);
        });
    }
    public void Set_Jieju(string jieju_index,string jieju_Title,string jieju_Text,int Index)
    {
        jieju_Index.text = jieju_index;
        jieju_Titl.text = jieju_Title;
        this.jieju_Text.text = jieju_Text;
        Show_Am();
        this.Index = Index;
    }
    public void Show_One()
    {
        // The parents of the buttons are toggled, so each button's whole group is shown or hidden
        // with it.
        Menu_One.gameObject.transform.parent.gameObject.SetActive(true);
        Menu_Btn.gameObject.transform.parent.gameObject.SetActive(false);
        Back_Node.gameObject.transform.parent.gameObject.SetActive(false);
    }
    public void Show_Two()
    {
        Menu_One.gameObject.transform.parent.gameObject.SetActive(false);
        Menu_Btn.gameObject.transform.parent.gameObject.SetActive(true);
        Back_Node.gameObject.transform.parent.gameObject.SetActive(true);
    }
    public void Show_Am()
    {
        foreach(var im  in ims)
        {
            im.DOFade(1, 0.5f);
        }
        foreach (var text in tets)
        {
            text.DOFade(1, 0.5f);
        }
    }
    public void Hide_Am()
    {
        foreach(var im  in ims)
        {
            im.DOFade(0, 0.25f);
        }
        foreach (var text in tets)
        {
            text.DOFade(0, 0.25f);
        }
        // Invoke by method name waits 0.3 seconds, just past the 0.25 second fade, before
        // deactivating; renaming Game_Set_False breaks this string.
        Invoke("Game_Set_False",.3f);
        
    }
    public void Game_Set_False()
    {
        gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
