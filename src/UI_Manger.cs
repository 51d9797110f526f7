/*
 * Wires the in-game menu buttons in Start and exposes itself as a static Instance set in Awake.
 * The settings button toggles An_Obj, tracking its visibility in Staic and swapping the icon. The
 * quality button flips Qua_B together with Game_manger.Instance.Qua, the button colour and label,
 * and the material of GuZhang_Texts. The remaining buttons open the music panel, slide in and
 * refresh the story-line panel, save, or open the return-to-menu popup.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class UI_Manger : MonoBehaviour
{
    #region 脚本开头

    //声明脚本的UI组件
    public Button An_Button, Music_Set, Save_btn, Line_Set, Quality, Main_Btn;
    public bool Staic;
    public GameObject An_Obj;
    public Image Set_image;
    public Sprite[] On_Off;
    public Image Musci_image;
    public Color Music_color_on, Music_color_Off;
    public GameObject Line_Panel;
    public Image Qua_Img;
    public Text Qua_Text;
    public bool Qua_B;

    public Material material;
    public Text[] GuZhang_Texts;
    public GameObject Music_Set_UI;
    public GameObject TanChuang;
    public GameObject StoryLine_Obj_UI;

    #endregion

    #region 声明单例

    public static UI_Manger Instance;

    #endregion
    void Start()
    {

        #region Button按钮的逻辑

        An_Button.onClick.AddListener(() =>   //按钮 ——》》设置的显示以及隐藏
        {
            // Staic mirrors whether An_Obj is shown: On_Off[0] is used while it is open and
            // On_Off[1] while it is closed.
            if (Staic == false)
            {
                An_Obj.SetActive(true);
                Staic = true;
                Set_image.sprite = On_Off[0];

            }
            else
            {
                An_Obj.SetActive(false);
                Staic = false;
                Set_image.sprite = On_Off[1];
            }
        });

        Music_Set.onClick.AddListener(() =>   //声音设置
        {
            Music_Set_UI.SetActive(true);
        });
        Line_Set.onClick.AddListener(() =>  //剧情回顾
        {
            StoryLine_Obj_UI.gameObject.SetActive(true);

            // The panel is activated first so the slide to local Y 41 over 0.3 s is visible; its
            // content is then refreshed.
            StoryLine_Obj_UI.transform.DOLocalMoveY(41, 0.3f);
            StroyLine_Obj_UI.Instance.Update_This();
        });

        Save_btn.onClick.AddListener(() =>
        {
            Save.Save_Data();
        });

        Main_Btn.onClick.AddListener(() => { Show_TanChuang_Yes(); });

        Quality.onClick.AddListener(() =>
        {
            // Qua_B and Game_manger.Instance.Qua are set together on both branches so they stay
            // equal. The low setting clears the text material to null.
            if (Qua_B == false)
            {
                Qua_B = true;
                Game_manger.Instance.Qua = true;
                Qua_Img.color = Music_color_on;
                Qua_Text.text = "高质量";

                foreach (var item in GuZhang_Texts)
                {
                    item.material = material;
                }

            }
            else
            {
                Game_manger.Instance.Qua = false;
                Qua_B = false;
                Qua_Img.color = Music_color_Off;
                Qua_Text.text = "低质量";
                foreach (var item in GuZhang_Texts)
                {
                    item.material = null;
                }
            }
        });  //画质设置
        #endregion
    }
    public void Show_TanChuang_Yes()
    {
        TanChuang.SetActive(true);
        TanChuang.GetComponent<Back_Menu>().Show();
    }
    public bool Music_Static = true;
    void Update()
    {
    }
    private void Awake()
    {
        Instance = this;
    }
}
