/*
 * Runs a tutorial panel with three optional buttons. Closing shrinks and hides the panel. The page
 * button asks Teach for page 3 or page 2, chosen by the name of the button's parent. The answer
 * button reveals Answer_Obj at once when Save.Load_Data_V() returns true. Otherwise a rewarded
 * video must be watched first: the panel registers itself as the AnyThink listener so that
 * onReward reveals the answer. Of the listener callbacks, only onReward does anything.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class Teach_Panel_UI : MonoBehaviour,AnyThinkAds.Api.ATRewardedVideoListener
{
    public Button Close_Btn, Next_Btn,Answer;

   public GameObject Answer_Obj;
    void Start()
    {
        Close_Btn.onClick.AddListener(() =>
        {
            // Scales to zero over 0.25 s and deactivates only when the tween completes, so the
            // shrink stays visible before the panel disappears.
            gameObject.transform.DOScale(new Vector3(0, 0, 0), 0.25f).OnComplete(() =>
            {
                gameObject.SetActive(false);
            });
        });
        if (Next_Btn != null)
        {
            Next_Btn.onClick.AddListener(() =>
            {
                // One handler serves both page buttons: the parent's name picks the page, and a
                // parent with any other name makes the click do nothing.
                if (Next_Btn.transform.parent.gameObject.name.Equals("下一页"))
                {
                    Teach.Instance.Show_Teach_NoTime_NoAm(3);
                }
                else if (Next_Btn.transform.parent.gameObject.name.Equals("上一页"))
                {
                    Teach.Instance.Show_Teach_NoTime_NoAm(2);
                }
               
            });
        }
        if (Answer != null)
        {
            Answer.onClick.AddListener(() =>
            {
                // A true result skips the ad entirely and shows the answer straight away.
                if (Save.Load_Data_V()==true)
                {
                   Answer_Obj.SetActive(true);
                }
                else
                {
     // With no ad ready, this press only starts a load and shows nothing; a later press can then
     // play it.
     if (AnyThinkAds.Api.ATRewardedVideo.Instance.hasAdReady("YOUR_PLACEMENT_ID"))
     {
                    // The listener is set before showAd so this panel receives onReward for this
                    // play.
                    AnyThinkAds.Api.ATRewardedVideo.Instance.setListener(this);

                    AnyThinkAds.Api.ATRewardedVideo.Instance.showAd("YOUR_PLACEMENT_ID");

      }
     else {
       Dictionary<string, string> extralDic = new Dictionary<string, string>();
                    AnyThinkAds.Api.ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extralDic);
                  }

                
                }
          
            });
        }
    }

    public void onReward(string placementId, AnyThinkAds.Api.ATCallbackInfo callbackInfo)
    {
        // Requests the next video before revealing the answer, so a later press on the locked
        // answer can find one ready.
        Dictionary<string, string> extralDic = new Dictionary<string, string>();
        AnyThinkAds.Api.ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extralDic);
                  Answer_Obj.SetActive(true);
    }
    public void onRewardedVideoAdLoaded(string placementId)
    {
  
    }
    public void onRewardedVideoAdLoadFail(string placementId, string code, string message)
    {
   
    }
    public void onRewardedVideoAdPlayClicked(string placementId, AnyThinkAds.Api.ATCallbackInfo callbackInfo)
    {
 
    }
    public void onRewardedVideoAdPlayClosed(string placementId, bool isReward, AnyThinkAds.Api.ATCallbackInfo callbackInfo)
    {
 
    }
    public void onRewardedVideoAdPlayEnd(string placementId, AnyThinkAds.Api.ATCallbackInfo callbackInfo)
    {
 
    }
    public void onRewardedVideoAdPlayFail(string placementId, string code, string message)
    {
 
    }
    public void onRewardedVideoAdPlayStart(string placementId, AnyThinkAds.Api.ATCallbackInfo callbackInfo)
    {
 
    }
    // Update is called once per frame
    void Update()
    {

    }
}
