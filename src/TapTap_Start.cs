/*
 * Initialises the TapTap SDK and, one second later, constructs `FangchenMi` with the serialized
 * `clientID` and `true`. `Instance` is set in `Awake`, before `Start`, so code that writes to
 * `text` can find it.
 */
using Plugins.AntiAddictionUIKit;
using Plugins.AntiAddictionUIKit_Package.Runtime;
using TapTap.Bootstrap;
using TapTap.Common;
using TapTap.Login;
using UnityEngine;
using UnityEngine.UI;
using TdsCommon;          // 引入 Common 包中的 TdsDebug

public class TapTap_Start : MonoBehaviour
{
    [SerializeField] private string clientID;
    public Text text;
    public static TapTap_Start Instance;

    void Start()
    {
        TapBootstrap.Init(new TapConfig.Builder()
            .ClientID("YOUR_CLIENT_ID")
            .ClientToken("YOUR_CLIENT_TOKEN")
            //里面的内容需对应替换为 “游戏服务」-「域名与 URL」中的“TapTap 登录回调地址及 ACC 服务 URL”
            .ServerURL("https://your_server_url")
            .ConfigBuilder());
        // `Invoke` uses the string name `Get`; the one-second delay runs after `TapBootstrap.Init`
        // has been called.
        Invoke("Get", 1f);
    }


    public void Get()
    {
        new FangchenMi(clientID, true);
    }

    private void Awake()
    {
        Instance = this;
    }
}
