/*
 * Offers a hint for the current question. Yes shows the hint straight away when Save.Load_Data_V
 * reports true, and otherwise only after a rewarded video pays out. In either case the hint is
 * recorded in Game_manger's See_GG and saved. Show and Close only scale the panel and leave it
 * active.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using AnyThinkAds.Api;

public class Remind : MonoBehaviour,ATRewardedVideoListener
{
    public Button close;

    public Button Yes;

    public Answer answer;

    public void Show()
    {
        transform.DOScale(new Vector3(1,1,1),0.2f);
    }

    public void Close()
    {
        transform.DOScale(new Vector3(0,0,0),0.2f);
    }
    void Start()
    {
        close.onClick.AddListener(()=>
        {
            Close();
        });

        Yes.onClick.AddListener(()=>
        {
             // Keep this branch in step with onReward, which repeats the same four steps for the
             // video path.
             if(Save.Load_Data_V())
             {
                Close();
                answer.Show_Tishi();
                // Adds the current TiShi before Save_See_GG, so the save includes it.
                Game_manger.Instance.See_GG.Add(Game_manger.Instance.TiShi);
                Save.Save_See_GG();
             }
             else
             {
                // With no video ready a load is requested and the press has no other effect, so
                // the player has to press Yes again later.
                if(ATRewardedVideo.Instance.hasAdReady("YOUR_PLACEMENT_ID"))
                {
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
    }


    void Update()
    {
        
    }
    
    public void onRewardedVideoAdLoaded(string placementId){}

    public void onRewardedVideoAdLoadFail(string placementId, string code, string message){}

    public void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo){}

    public void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo){}

    public void onRewardedVideoAdPlayFail(string placementId, string code, string message){}

    public void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo){}

    public void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo){}

    public void onReward(string placementId, ATCallbackInfo callbackInfo) 
    {
        // Requests the next video first, then grants the hint.
        Dictionary<string, string> extra = new Dictionary<string, string>();
        ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID",extra);
        Close();
        answer.Show_Tishi();
        Game_manger.Instance.See_GG.Add(Game_manger.Instance.TiShi);
        Save.Save_See_GG();
    }
}
