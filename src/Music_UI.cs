/*
 * Links a sound settings panel to MusicCtrl.Instance. The on and off buttons swap which of the two
 * Chose_Music_UI objects is visible and call Can_Music or NoMusic. Two scrollbars pass their
 * values on as effect and background-music levels, and the close button deactivates the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Music_UI : MonoBehaviour
{
    /// <summary>
    /// Element 0 marks sound on and element 1 marks sound off. The array needs at least two
    /// entries, or either button throws.
    /// </summary>
    public GameObject[] Chose_Music_UI;
    public Scrollbar musci_bar;
    public Scrollbar bgm_bar;
    public Button On_Btn;

    public Button Off_Btn;

    public Button Close_Btn;
    // Start is called before the first frame update
    void Start()
    {
        On_Btn.onClick.AddListener(() =>
        {
            if(!Chose_Music_UI[0].activeSelf)
                Chose_Music_UI[0].SetActive(true);
            if(Chose_Music_UI[1].activeSelf)
                Chose_Music_UI[1].SetActive(false);
            MusicCtrl.Instance.Can_Music();

        });

        Off_Btn.onClick.AddListener(() =>
        {
             if(Chose_Music_UI[0].activeSelf)
                Chose_Music_UI[0].SetActive(false);
            if(!Chose_Music_UI[1].activeSelf)
                Chose_Music_UI[1].SetActive(true);

            MusicCtrl.Instance.NoMusic();
        });

        // The callback argument is ignored and the bar's value is read instead; both hold the same
        // 0-to-1 position.
        musci_bar.onValueChanged.AddListener(a=>
        {
            MusicCtrl.Instance.Change_Audio_Value(musci_bar.value);
        });

        bgm_bar.onValueChanged.AddListener(a=>
        {
            MusicCtrl.Instance.Change_Bgm_Value(bgm_bar.value);
        });

        Close_Btn.onClick.AddListener(() =>
        {
            gameObject.SetActive(false);
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
