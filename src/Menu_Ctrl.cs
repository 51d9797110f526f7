/*
 * Start_Game activates Scene_Panel, fades its Image to opaque over 0.3 seconds, and only when that
 * fade completes loads build scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Menu_Ctrl : MonoBehaviour
{
    public GameObject Scene_Panel;
    public Button Start_Game;
    void Start()
    {
        Start_Game.onClick.AddListener(()=>
        {
            Scene_Panel.gameObject.SetActive(true);
            Scene_Panel.GetComponent<Image>().DOFade(1f,0.3f).OnComplete(() =>
            {
                SceneManager.LoadScene(1);
            });
        });
    }


    void Update()
    {
        
    }
}
