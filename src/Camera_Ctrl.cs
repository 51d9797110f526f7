/*
 * Tweens the main camera's background colour with DOTween. It can flash to white and back, or fade
 * over three seconds to a normal or a taking colour. Callers reach it through the static Instance
 * set in Awake.
 */
using UnityEngine;
using DG.Tweening;

public class Camera_Ctrl : MonoBehaviour
{
    public Color NorColor;
    public Color Takeing_Color;
    public Color white;
    public static  Camera_Ctrl Instance;
    void Start()
    {
    }
    void Awake()
    {
        Instance = this;
    }
    public void Change_Shansuo()
    {
        // The return tween starts only when the flash completes, so a flash lasts 0.4 s in total.
        // The overload below uses its time argument for each half.
        Camera.main.DOColor(white, 0.2f).OnComplete(() =>
        {
            Camera.main.DOColor(NorColor, 0.2f);
        });
    }
    public void Change_Shansuo(float time)
    {
        Camera.main.DOColor(white, time).OnComplete(() =>
        {
            Camera.main.DOColor(NorColor, time);
        });
    }
    public void Change_Normal_Color()
    {
        Camera.main.DOColor(NorColor, 3f);
    }
    public void Change_Takeing_Color()
    {
        Camera.main.DOColor(Takeing_Color, 3f);
    }
}
