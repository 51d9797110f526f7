using UnityEngine;

/// <summary>
/// Activates a preassigned object on request, e.g. from a UI event.
/// </summary>
public class Take_Change_Ctrl : MonoBehaviour
{
    public GameObject Change_Obj;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Set_Change_Obj()
    {
        Change_Obj.gameObject.SetActive(true);
    }
}
