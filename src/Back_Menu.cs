using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
public class Back_Menu : MonoBehaviour
{

    public Button Yes;

    public Button No;
    // Start is called before the first frame update
    void Start()
    {
        Yes.onClick.AddListener(() =>
        {
           // Cleared so scene 0 opens without a pending level jump set by Back_Node.
           Game_manger.Load_Part = false;
            SceneManager.LoadScene(0);
        });
        No.onClick.AddListener(() =>
        {
            // This only shrinks the panel; the object stays active.
            gameObject.transform.DOScale(new Vector3(0,0,0),0.3f);
        });
    }

    public void Show()
    {
        gameObject.transform.DOScale(new Vector3(1,1,1),0.3f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
