/*
 * Controls a sliding edit panel. Its buttons forward toggle and flip requests to Shape_Set. When
 * the chosen button type has text, Start_UI hides Set_Bottom and slides the panel up to y 46;
 * otherwise it slides the panel down and shows Set_Bottom. Both paths then pass the button type on
 * to Game_manger.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class Ctrl_This_Text : MonoBehaviour
{
    public Button V_or_H_Button,Fan_button,Close_Btn;
    public static Ctrl_This_Text Instance;
    public Text H_V_Text;
    void Awake()
    {
        Instance = this;
        
    }
    void Start()
    {
        
        V_or_H_Button.onClick.AddListener(()=>{
            Shape_Set.Instance.Change_H_or_V();
        });
        Fan_button.onClick.AddListener(()=>{ //翻转按钮
            Shape_Set.Instance.Exchange_Pos();
        });
        // Close slides the panel out and shows Set_Bottom again, also asking it to refresh.
        Close_Btn.onClick.AddListener(()=>{
                        gameObject.transform.DOLocalMoveY(-200f, 0.3f);
                        Set_Bottom.Instance.Show();
                        Set_Bottom.Instance.Update_This();
        });
    }
    public void Set_H_V(string label)
    {
        H_V_Text.text = label;
    }
    public void Start_UI(Button_Type button_Type)
    {

        
        
        if(button_Type.text_Type!=Text_Type.NULL)
        { 
             
            
            Set_Bottom.Instance.Hide();
            // If the panel is already up (above -100), it first drops to -200 in 0.1 s and only
            // then rises. Switching between types therefore replays the slide-in.
            if(gameObject.transform.localPosition.y>-100f)
            {
                gameObject.transform.DOLocalMoveY(-200f,0.1f).OnComplete(()=>{
                gameObject.transform.DOLocalMoveY(46f,0.3f);
                });
            }
            else
            gameObject.transform.DOLocalMoveY(46f,0.3f);
        }
        else{
            Hide_Ctrl_UI();
        }
        Game_manger.Instance.Ctrl_Game_Obj_ShowUI(button_Type);
    }
    public void Hide_Ctrl_UI()
    {
        Set_Bottom.Instance.Show();
        // This slide down takes 0.1 s, faster than the 0.3 s used by the close button.
        gameObject.transform.DOLocalMoveY(-200f,0.1f).OnComplete(()=>{
        });
    }
    public void Hide_Start_UI()
    {
        // Only asks Game_manger to restore normal size; the panel's position is left as it is.
        Game_manger.Instance.SetNormal__Size();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
