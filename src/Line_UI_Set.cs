/*
 * Builds the timeline view: on Start it wires the close button to shrink and hide the panel, then
 * reads Stroy_Line's Part_Line_List and switches on the matching marker objects.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Line_UI_Set : MonoBehaviour
{
    public Button Close;
    //时间线类:
    public GameObject[] Parte_Line1;
    public GameObject[] Parte_Line2;
    public GameObject[] Objs_Ends;

    void Start()
    {
        Close.onClick.AddListener(() =>
        {
            this.gameObject.transform.DOScale(new Vector3(0f,0f,0f),0.3f).OnComplete(() =>
            {
                this.gameObject.SetActive(false);
            });
        });

        UpDate_Data();
    }

    public void UpDate_Data()
    {
        // A nonzero end takes priority over Parte, so end 3 lights Objs_Ends[2]; markers are only
        // turned on, never off, by repeated calls.
        foreach(Part_Line part_Line in Stroy_Line.Instance.Part_Line_List)
        {
            if(part_Line.end != 0)
            {
                Objs_Ends[part_Line.end-1].SetActive(true);
            }
            else if(part_Line.Parte == 1)
            {
                 Parte_Line1[part_Line.index-1].SetActive(true);
            }
            else if(part_Line.Parte == 2)
            {
                Parte_Line2[part_Line.index].SetActive(true);
            }
        }
    }
    void Update()
    {
        
    }
}
