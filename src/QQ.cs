/*
 * Three seconds after Start, fades Join_QQ to fully transparent over two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class QQ : MonoBehaviour
{
    public Text Join_QQ;
    void Start()
    {
        Invoke("Hide",3f);
    }
    public void Hide()
    {
        Join_QQ.DOFade(0,2);
    }

    void Update()
    {
        
    }
}
