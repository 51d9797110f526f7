/*
 * Drives glitch-style shader effects on a UI Image. Start picks preset 0 when Save reports no
 * saved data, and otherwise a random preset from 0 to 4. Change_Type gives the Image its own copy
 * of the material and tweens that preset's shader floats over one second.
 */
using DG.Tweening;
using UnityEngine;
using System;
using UnityEngine.UI;
public class Can_Go_This : MonoBehaviour
{

    public Material material;
    public Image uiimage;


    void Start()
    {
        uiimage = GetComponent<Image>();
        // Random.Range with int arguments excludes the upper bound, so the else branch yields 0 to
        // 4, and each value matches a case below.
        if(!Save.Load_Data_Exits())
        {
            Change_Type(0);
        }
        else
        Change_Type(UnityEngine.Random.Range(0, 5)); //随机
        

        



    }
    void Update()
    {
        
    }
    public void Change_Type(int type)
    {
        // Copying the material first keeps the tweens off the shared material asset that other
        // Images may use. The copy is built from uiimage's material, and Start set uiimage to this
        // same Image.
        GetComponent<Image>().material = new Material(uiimage.material);
        // Presets set only some properties. Cases 1 and 3 leave _NegativeAmount at the copied
        // material's value, and case 2 leaves _Glow. Any type outside 0 to 4 only copies the
        // material.
        switch (type)
        {
            case 0: //第一块
                GetComponent<Image>().material.DOFloat(0.7f, "_GlitchAmount", 1f);
                GetComponent<Image>().material.DOFloat(0, "_Glow", 1f);
                GetComponent<Image>().material.DOFloat(0, "_NegativeAmount", 1f);
                GetComponent<Image>().material.DOFloat(0, "_RoundWaveStrength", 1f);
                break;
            case 1: //第二块
                GetComponent<Image>().material.DOFloat(0.7f, "_GlitchAmount", 1f);  
                GetComponent<Image>().material.DOFloat(10, "_Glow", 1f);
                GetComponent<Image>().material.DOFloat(0, "_RoundWaveStrength", 1f);
                break;
            case 2: //第三块:
                GetComponent<Image>().material.DOFloat(0.7f, "_GlitchAmount", 1f);
                GetComponent<Image>().material.DOFloat(1, "_NegativeAmount", 1f);
                GetComponent<Image>().material.DOFloat(0, "_RoundWaveStrength", 1f);
                break;
            case 3: //第四块:
                GetComponent<Image>().material.DOFloat(4, "_GlitchAmount", 1f);
                GetComponent<Image>().material.DOFloat(0, "_Glow", 1f);
                GetComponent<Image>().material.DOFloat(0, "_RoundWaveStrength", 1f);
                break;
            case 4: //第五块:
                GetComponent<Image>().material.DOFloat(0.7f, "_GlitchAmount", 1f);
                GetComponent<Image>().material.DOFloat(0, "_Glow", 1f);
                GetComponent<Image>().material.DOFloat(0, "_NegativeAmount", 1f);
                GetComponent<Image>().material.DOFloat(0.148f, "_RoundWaveStrength", 1f);
                break;
        }
    }
}
