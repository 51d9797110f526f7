/*
 * Runs the main menu. Awake sets the static Instance and starts the ad SDK, whose init callbacks
 * request a rewarded video, and Start labels the start button by whether a save exists and wires
 * the buttons. Logo calls Init_Am once its intro ends to fade the menu items in. The timeline and
 * story buttons fade those items out through Hide_All_Am before opening their panels. The support
 * button plays a rewarded video whose reward only queues the next one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AnyThinkAds.Api;

public class Menu_Manager : MonoBehaviour,ATSDKInitListener,ATRewardedVideoListener
{
    public Text Start_button_Text;
    public Button Start_Game;
    public Button Time_Line_Btn;
    public Button Stroy_Line_Btn;
    public GameObject Stroy_Obj;
    public GameObject GuoDu;
    public GameObject Stroy_UI;
    public GameObject Start_Game_Obj;
    public GameObject TimeLine_Obj;
    public GameObject Stroy_Nice_Obj;
    public GameObject Nice_obj;
    public GameObject Zero;
    public GameObject timeline;
    public GameObject Stroy_Show_UI;
    public bool Open_Stroy;
    public Button ZhiChi_Btn;
    public Text[] texts;
    Tweener show_zero;
    public static Menu_Manager Instance;
    void Start()
    {
        // Only the label depends on save data; the click handler below loads scene 1 in both
        // cases.
        if(Save.Load_Data_Exits())
        {
            Start_button_Text.text = "继续 游戏";
        }
        else
        {
            Start_button_Text.text = "开始 游戏";
        }
        Init_Button();
    }

    public void Init_Am()
    {
        Start_Game_Obj.gameObject.SetActive(true);
        Start_Game_Obj.GetComponent<Image>().DOFade(1f,1.5f);
        TimeLine_Obj.SetActive(true);
        TimeLine_Obj.GetComponent<Image>().DOFade(1f,1.5f);
        Stroy_Nice_Obj.SetActive(true);
        Stroy_Nice_Obj.GetComponent<Image>().DOFade(1f,1.5f);
        Nice_obj.SetActive(true);
        Nice_obj.GetComponent<Image>().DOFade(1f,1.5f);
        Zero.SetActive(true);
        foreach(Text te in texts)
        {
            te.DOFade(1f,1.5f);
        }
        // Keeps Zero's fade-in tween so the timeline button can kill it; otherwise it could keep
        // raising Zero's alpha while the dim-to-0.4 fade runs.
        show_zero = Zero.gameObject.GetComponent<Image>().DOFade(1f,1f);
    }

    void Init_Button()
    {
        Start_Game.onClick.AddListener(()=>
        {
            GuoDu.gameObject.SetActive(true);
            GuoDu.gameObject.transform.GetComponent<Image>().DOFade(1f,0.5f).OnComplete(() =>
            {
                SceneManager.LoadScene(1);
            });
        });

        Time_Line_Btn.onClick.AddListener(()=>
        {
            // show_zero is null until Init_Am runs.
            if(show_zero!=null)
            {
                show_zero.Kill();
            }
            Zero.GetComponent<Image>().DOFade(0.4f,0.5f);
            Hide_All_Am(0.2f);
            // The 0.2-second wait matches the hide fade, so timeline appears as the menu finishes
            // fading; it must carry a Time_UI_Set component.
            StartCoroutine(Show_Obj(timeline,0.2f));
        });

        Stroy_Line_Btn.onClick.AddListener(() =>
        {
            // Zero is hidden at once here, unlike the timeline path, which dims it instead.
            Zero.SetActive(false);
            Hide_All_Am(0.4f);
            Stroy_Show_UI.gameObject.SetActive(true);
            Stroy_Show_UI.GetComponent<Gushi_UI>().Show_Am(0.3f);
        });

        ZhiChi_Btn.onClick.AddListener(()=>
        {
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
        });
    }


    /// <summary>
    /// Logs in through the login SDK, then fetches the profile. Login failures of type TapException
    /// are logged and any other login exception is swallowed. FetchProfile runs after the catch
    /// either way, and a failure there is not caught in this method.
    /// </summary>
    async void StartUp()
    {
        try
        {
            var accesstoken = await TapTap.Login.TapLogin.Login(); // login TapTap
            Debug.Log("TapTap 登录成功");
        }catch(System.Exception e)
        {
            if (e is TapTap.Common.TapException)
            {
                TapTap.Common.TapException exception = (TapTap.Common.TapException)e;
                Debug.Log(string.Format("encounter exception:{0} message:{1}", exception.code, exception.message));
            }
        }
        TapTap.Login.Profile profile = await TapTap.Login.TapLogin.FetchProfile(); // Get user profile
        Debug.Log("TapTap 登录成功 profile: " + profile.ToJson());
    }


    public void Hide_All_Am(float time)
    {
        Start_Game_Obj.GetComponent<Image>().DOFade(0f,time);
        TimeLine_Obj.GetComponent<Image>().DOFade(0f,time);
        Stroy_Obj.GetComponent<Image>().DOFade(0f,time);
        Stroy_Nice_Obj.GetComponent<Image>().DOFade(0f,time);
        // Deactivation is chained to Nice_obj's fade alone, so all five objects stay active until
        // that fade ends; this relies on every fade sharing the same time.
        Nice_obj.GetComponent<Image>().DOFade(0f,time).OnComplete(() =>
        {
            Hide_All_Obj();
        });
        foreach(Text te in texts)
        {
            te.DOFade(0f,time);
        }
    }

    public void Hide_All_Obj()
    {
        Start_Game_Obj.SetActive(false);
        TimeLine_Obj.SetActive(false);
        Stroy_Obj.SetActive(false);
        Stroy_Nice_Obj.SetActive(false);
        Nice_obj.SetActive(false);
    }

    IEnumerator Show_Obj(GameObject obj,float time)
    {
        yield return new WaitForSeconds(time);
        obj.gameObject.SetActive(true);
        obj.gameObject.GetComponent<Time_UI_Set>().Show_This_Am();
    }
    void Awake()
    {
        // Set in Awake so later code, such as Logo's End_Logo, can reach this menu through
        // Instance.
        Instance = this;
        ATSDKAPI.initSDK("YOUR_APP_ID", "YOUR_APP_KEY", this);
    }
    void Update()
    {
        
    }
    /// <summary>
    /// Success and failure both request a rewarded video, so a video load is attempted however
    /// initialization ends.
    /// </summary>
    public void initSuccess()
    {
        Dictionary<string, string> extra = new Dictionary<string, string>();
        ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID",extra);
    }

    public void initFail(string message)
    {
        Dictionary<string, string> extra = new Dictionary<string, string>();
        ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID",extra);
    }

    public void onRewardedVideoAdLoaded(string placementId){}

    public void onRewardedVideoAdLoadFail(string placementId, string code, string message){}

    public void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo){}

    public void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo){}

    public void onRewardedVideoAdPlayFail(string placementId, string code, string message){}

    public void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo){}

    public void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo){}

    /// <summary>
    /// The reward grants nothing; it only requests the next video for the support button.
    /// </summary>
    public void onReward(string placementId, ATCallbackInfo callbackInfo) 
    {
        Dictionary<string, string> extra = new Dictionary<string, string>();
        ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID",extra);
    }
}
