/*
 * When Game_manger.Instance.TiShi is 5 or less, the button calls Teach.Instance.Show_Teach_NoTime
 * with it directly. Above 5, that call happens only when Get_This_GG(TiShi) returns true;
 * otherwise No_Panel is activated and its Remind.Show runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Answer : MonoBehaviour
{
    public Button button;

    public GameObject No_Panel;
    void Start()
    {
        button.onClick.AddListener(() =>
        {
            // Values of 5 and under skip the Get_This_GG check: TiShi 3 shows at once, while TiShi
            // 6 goes through the check.
            if(Game_manger.Instance.TiShi<=5)
            {
                Teach.Instance.Show_Teach_NoTime(Game_manger.Instance.TiShi);
            }
            else
            {
                if(Game_manger.Instance.Get_This_GG(Game_manger.Instance.TiShi))
                    Show_Tishi();
                else
                {
                   
                    No_Panel.SetActive(true);
                    No_Panel.GetComponent<Remind>().Show();

                }
            }
        });
    }

    

    public void Show_Tishi()
    {
        Teach.Instance.Show_Teach_NoTime(Game_manger.Instance.TiShi);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
