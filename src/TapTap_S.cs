/*
 * Starts the TapTap SDK with a client configuration and, three seconds later, initialises the
 * anti-addiction kit. Only the login-success callback is acted on: it lets the player enter the
 * game. Other codes and the exception callback do nothing.
 */
using Plugins.AntiAddictionUIKit;
using Plugins.AntiAddictionUIKit_Package.Runtime;
using TapTap.Bootstrap;
using TapTap.Common;
using TdsCommon;
using UnityEngine;

public class TapTap_S : MonoBehaviour
{
    void Start()
    {
        TapBootstrap.Init(new TapConfig.Builder()
            .ClientID("YOUR_CLIENT_ID")
            .ClientToken("YOUR_CLIENT_TOKEN")
            //里面的内容需对应替换为 “游戏服务」-「域名与 URL」中的“TapTap 登录回调地址及 ACC 服务 URL”
            .ServerURL("https://game-server.example")
            .ConfigBuilder());

        // `Invoke` looks up `S` by its string name, so renaming the method silently stops this
        // delayed call.
        Invoke("S",3f);
    }


    public void S()
    {
        var clientID = "YOUR_CLIENT_ID";
        var useTapIdentityLogin = false;
        var useTimeLimit = false;
        var useSwitchAccountLogin = false;
        AntiAddictionUIKit.Init(clientID, useTapIdentityLogin, useTimeLimit, useSwitchAccountLogin,
            (AntiAddictionCallbackData antiAddictionCallbackData) =>
            {
                var code = antiAddictionCallbackData.code;
                var @object = antiAddictionCallbackData.extras;
                // Codes other than `LOGIN_SUCCESS` fall through without any handling.
                switch (code)
                {
                    // 开发者判断当前玩家是否被允许进行游戏
                    case (int) AntiAddictionCallbackCode.LOGIN_SUCCESS:
                        AntiAddictionUIKit.EnterGame();
                        Debug.Log("玩家登录后判断当前玩家可以进行游戏");
                        break;
                }
            },
            (exception) =>
            {
                // 异常回调
            });
    }

    // Update is called once per frame
    void Update()
    {
    }
}
