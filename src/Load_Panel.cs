/*
 * Asks whether to resume a saved chapter. Yes loads scene 1 at once when Save.Load_Data_V reports
 * true, and otherwise plays a rewarded video whose onReward loads scene 1. No clears the
 * Game_manger load fields and shrinks the panel away. Show and Close animate scale with DOTween,
 * and Close deactivates the object only after the shrink finishes.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AnyThinkAds.Api;

public class Load_Panel : MonoBehaviour,ATRewardedVideoListener
{
    public Button Yes;
    public Button No;
    public Text text;
    void Start()
    {
        Yes.onClick.AddListener(()=>
        {

            if(Save.Load_Data_V())
            {
                SceneManager.LoadScene(1);
            }
            else
            {
                // If no video is ready, a load is requested and nothing else happens, so the
                // player must press Yes again once it has loaded.
                if(ATRewardedVideo.Instance.hasAdReady("YOUR_PLACEMENT_ID"))
                {
                    // Registering just before showAd routes this video's callbacks, including
                    // onReward, to this panel.
                    ATRewardedVideo.Instance.setListener(this);
                    ATRewardedVideo.Instance.showAd("YOUR_PLACEMENT_ID");
                }
                else
                {
                    Dictionary<string, string> extra = new Dictionary<string, string>();
                    ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID",extra);
                }
            }
            
        });
        No.onClick.AddListener(()=>
        {
            // Zeroes every load field and leaves Load_Part false for whatever reads these statics
            // next.
            Game_manger.Load_Part = false;
            Game_manger.Load_Part_Main = 0;
            Game_manger.Load_Part_Index = 0;
            Game_manger.Load_Part_Part = 0;
            Close();
        });
    }

    public void Show(string name)
    {
        text.text = name;
        this.gameObject.transform.DOScale(new Vector3(0.6435f,0.6435f,1f),0.25f);
    }

    public void Close()
    {
        this.gameObject.transform.DOScale(new Vector3(0f,0f,0f),0.25f).OnComplete(()=>
        {
            this.gameObject.SetActive(false);
        });
    }


    void Update()
    {
        
    }
    public void onRewardedVideoAdLoaded(string placementId) {}

    public void onRewardedVideoAdLoadFail(string placementId, string code, string message) {}

    public void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo) {}

    public void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo) {}

    public void onRewardedVideoAdPlayFail(string placementId, string code, string message) {}

    public void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo) {}

    public void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo) {}

    public void onReward(string placementId, ATCallbackInfo callbackInfo) 
    {
        // Requests the next video before leaving the scene, so a later prompt can find one ready.
        Dictionary<string, string> extra = new Dictionary<string, string>();
        ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID",extra);
        SceneManager.LoadScene(1);
    }
}
