/*
 * Shows a newspaper view: Start_Look hides Old_Text, fades the images to half alpha and the texts
 * to full. The close button restores Old_Text, hides the view and asks Stroy_Line to start
 * messages for Line(6,29).
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class New_Spaper : MonoBehaviour
{
    public GameObject Old_Text;
    public Button close_btn;
    public Image[] images;
    public Text[] texts;
    void Start()
    {
        close_btn.onClick.AddListener(() =>
        {
            Old_Text.gameObject.SetActive(true);
            gameObject.SetActive(false);
            Stroy_Line.Instance.Start_Set_Mess(new Line(6,29));
        });
    }

    public void Start_Look()
    {
        Old_Text.gameObject.SetActive(false);
        foreach(Image image in images)
        {
            image.DOFade(0.5f,0.4f);
        }

        foreach(Text te in texts)
        {
            te.DOFade(1f,0.6f);
        }
    }
    void Update()
    {
        
    }
}
