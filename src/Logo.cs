/*
 * Plays the intro: fades o_O in, types the label text over one second, and after two seconds fades
 * both out, then has Menu_Manager start its menu fade-in and hides itself.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Logo : MonoBehaviour
{
    public Text o_O;
    public Text SolbeRio;
    public Material material;
    void Start()
    {
        o_O.DOFade(1,1f);
        SolbeRio.text = "";
        SolbeRio.DOText("SolbeRio",1f);
        Invoke("End_Logo",2f);
    }

    public void End_Logo()
    {
        o_O.DOFade(0,0.5f);
        SolbeRio.DOFade(0,0.5f).OnComplete(() =>
        {
            Menu_Manager.Instance.Init_Am();
            this.gameObject.SetActive(false);
        });
    }

    void Awake()
    {
        material = SolbeRio.material;
    }
    void Update()
    {
        
    }
}
