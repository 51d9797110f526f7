/*
 * Exposes itself as a static Instance set in Awake and, on request, activates Time_line_Obj and
 * hands the text to its Line_ChangUI, as either a normal line or an ending line.
 */
using UnityEngine;

public class Time_Line_UI : MonoBehaviour
{
    public GameObject Time_line_Obj;
    public static Time_Line_UI Instance;
  private void Awake()
  {
    Instance = this;
  }
    public void Show(string text)
    {
       Time_line_Obj.gameObject.SetActive(true);
       Time_line_Obj.gameObject.GetComponent<Line_ChangUI>().Set_Line(text);  
    }

  public void Show_End(string text)
  {
    Time_line_Obj.gameObject.SetActive(true);
    Time_line_Obj.gameObject.GetComponent<Line_ChangUI>().Set_Line_End(text);  

  }
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {

    }
}
