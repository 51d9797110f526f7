/*
 * Runs a panel that pays for a jump to a level with a rewarded video from the AnyThinkAds
 * ATRewardedVideo API. Show stores an index and scales the panel in. Yes plays a video when one is
 * ready; otherwise it only starts loading one, so the player must press again. When the reward
 * callback fires, it loads the next video, writes a target into Game_manger's static Load_Part
 * fields chosen by the stored index, and loads scene 1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

using AnyThinkAds.Api;

using UnityEngine.SceneManagement;

public class Back_Node : MonoBehaviour,ATRewardedVideoListener
{
    public Button Yes;

    public Button No;

    /// <summary>
    /// Set by Show and read only by onReward's switch. The default 0, or anything outside 1 to 10,
    /// matches no case, so a reward only reloads the video.
    /// </summary>
    public int Index_N;
    /// <summary>
    /// Stores the index, then tweens the scale to 1 over 0.3 seconds. It never calls SetActive, so
    /// after No has deactivated the object, the caller must reactivate it first.
    /// </summary>
    public void Show(int index)
    {
        Index_N=index;
        gameObject.transform.DOScale(new Vector3(1,1,1),0.3f);
    }
    // Start is called before the first frame update
    void Start()
    {
        
        Yes.onClick.AddListener(() =>
        {
            // The listener is set just before showAd, so this panel's onReward receives the reward
            // for this placement.
            if(ATRewardedVideo.Instance.hasAdReady("YOUR_PLACEMENT_ID"))
            {
                ATRewardedVideo.Instance.setListener(this);
                ATRewardedVideo.Instance.showAd("YOUR_PLACEMENT_ID");
            }
            else
            {
                // With no ad ready, a load is requested with an empty extras dictionary and
                // nothing is shown. onRewardedVideoAdLoaded is empty, so the player must press Yes
                // again once loading finishes.
                Dictionary<string,string> extra=new Dictionary<string, string>();
                ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID",extra);
            }

        });

        No.onClick.AddListener(() =>
        {
            // Scales to zero first and deactivates in OnComplete, so the shrink stays visible
            // before the object turns off.
            gameObject.transform.DOScale(new Vector3(0,0,0),0.3f).OnComplete(()=>
            {
                gameObject.SetActive(false);
            });
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void onReward(string placementId, ATCallbackInfo callbackInfo)
    {
        // Requests the next video before the scene change, so a later Yes press can find one
        // ready.
        Dictionary<string,string> extra=new Dictionary<string, string>();
        ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID",extra);

        // Each case sets Load_Part true plus part, main and index values, then loads build index
        // 1. For example, Index_N 3 gives 2, 3, 3. Cases 1, 2, 8 and 9 all give 5, 6, 30; cases 7
        // and 10 give 5, 5, 17; cases 4 and 6 give 1, 2, 1.
        switch(Index_N)
        {
            case 1:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=5;
                Game_manger.Load_Part_Main=6;
                Game_manger.Load_Part_Index=30;
                SceneManager.LoadScene(1);
            break;
            case 2:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=5;
                Game_manger.Load_Part_Main=6;
                Game_manger.Load_Part_Index=30;
                SceneManager.LoadScene(1);
            break;
            case 3:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=2;
                Game_manger.Load_Part_Main=3;
                Game_manger.Load_Part_Index=3;
                SceneManager.LoadScene(1);
            break;
            case 4:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=1;
                Game_manger.Load_Part_Main=2;
                Game_manger.Load_Part_Index=1;
                SceneManager.LoadScene(1);
            break;
            case 5:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=3;
                Game_manger.Load_Part_Main=4;
                Game_manger.Load_Part_Index=1;
                SceneManager.LoadScene(1);
            break;
            case 6:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=1;
                Game_manger.Load_Part_Main=2;
                Game_manger.Load_Part_Index=1;
                SceneManager.LoadScene(1);
            break;
            case 7:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=5;
                Game_manger.Load_Part_Main=5;
                Game_manger.Load_Part_Index=17;
                SceneManager.LoadScene(1);
            break;
            case 8:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=5;
                Game_manger.Load_Part_Main=6;
                Game_manger.Load_Part_Index=30;
                SceneManager.LoadScene(1);
            break;
            case 9:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=5;
                Game_manger.Load_Part_Main=6;
                Game_manger.Load_Part_Index=30;
                SceneManager.LoadScene(1);
            break;
            case 10:
                Game_manger.Load_Part = true;
                Game_manger.Load_Part_Part=5;
                Game_manger.Load_Part_Main=5;
                Game_manger.Load_Part_Index=17;
                SceneManager.LoadScene(1);
            break;
        }
       
    }
    /// <summary>
    /// These callbacks are empty, so load failures, play failures and closes without a reward leave
    /// the panel open with no feedback.
    /// </summary>
    public void onRewardedVideoAdLoaded(string placementId){}
    public void onRewardedVideoAdLoadFail(string placementId, string code, string message){}
    public void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo){}
    public void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo){}
    public void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo){}
    public void onRewardedVideoAdPlayFail(string placementId, string code, string message){}
    public void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo){}

    

}
