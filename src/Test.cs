/*
 * Debug helper that, three seconds after Start, sets Stroy_Line's part, optionally shows the
 * transition, and starts the story line from the inspector values Main_Or_Other and index; its
 * other two methods write a fixed save node or load a level.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
    public int Part, Main_Or_Other, index,load;

    public bool isShow_GC;
    void Start()
    {
        Invoke("Loading", 3);
    }

    public void Load_DDD()
    {
        Save_Node save_Node = new Save_Node();
        save_Node.Main = 5;
        save_Node.index = 1;
       save_Node.isShow_Guochang=true;

       Save.Save_Data_Node(save_Node);
    }
  
  public void Load_This()
  {
    Stroy_Line.Instance.Load_Level(load);
  }
    public void Loading()
    {
        Stroy_Line.Instance.Part = Part;
        if (isShow_GC)
        {
           Stroy_Line.Instance.Show_Guochang();
        }
         Stroy_Line.Instance.Start_Line(new Line(Main_Or_Other, index));
    }
    // Update is called once per frame
    void Update()
    {

    }
}
