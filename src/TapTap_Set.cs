/*
 * Runs the TapTap login and anti-addiction flow and reports progress in
 * `TapTap_Start.Instance.text`. The constructor stores the options, registers the SDK callbacks in
 * `InitUp` and launches the asynchronous `StartUp`. `StartUp` gets or requests an access token,
 * fetches the player's `openid` and opens the identity check. Its outcome arrives in the callback,
 * which dispatches to overridable hooks for entering, time-out, logout and cancelled-entry events.
 */
using TapTap.Bootstrap;
using TapTap.Common;
using TapTap.Login;
using UnityEngine;
using TdsCommon;
using Plugins.AntiAddictionUIKit;
using Plugins.AntiAddictionUIKit_Package.Runtime;
using System;

public abstract class TapTap_Set
{
    /// <summary>
    /// Callback codes handled alongside `LOGIN_SUCCESS`; each maps to one hook below.
    /// </summary>
    private const int TimeOutCode = 1030;
    private const int LogoutCode = 1000;
    private const int WriteCancelCode = 9002;

    private string _clientID; // 游戏的 clientID
    private string _userIdentifier = ""; // 用户标识
    private bool _showSwitchAccount = false; // 是否展示切换账号按钮
    private bool _useTimeLimit = false; // 是否开启游戏时长限制
    private bool _usePaymentLimit = false; // 是否开启游戏充值限制
    private bool _useTapIdentityLogin = false; // 是否使用 Identity V2 进行登录
    private AccessToken _tapAccessToken; // 从 TapSDK 2.0 获取到的 AccessToken

    /// <summary>
    /// `TapTap_Start.Instance` must already exist, since the constructor writes to its text first.
    /// The constructor returns before login finishes because `StartUp` is async void.
    /// </summary>
    public TapTap_Set(string clientID, bool useTapIdentityLogin = true, bool showSwitchAccount = false,
        bool useTimeLimit = false, bool usePaymentLimit = false)
    {
        TapTap_Start.Instance.text.text = clientID ?? "";
        _clientID = clientID;
        _showSwitchAccount = showSwitchAccount;
        _useTimeLimit = useTimeLimit;
        _usePaymentLimit = usePaymentLimit;
        _useTapIdentityLogin = useTapIdentityLogin;

        InitUp();
        StartUp();
    }

    private void InitUp()
    {
        TapLogin.Init(_clientID);
        AntiAddictionUIKit.Init(_clientID, _useTapIdentityLogin, _useTimeLimit, _showSwitchAccount,
            (AntiAddictionCallbackData antiAddictionCallbackData) =>
            {
                var code = antiAddictionCallbackData.code;
                // Shows the raw code first; on login success it is then replaced by the success
                // message.
                TapTap_Start.Instance.text.text = code + "";
                switch (code)
                {
                    // 身份认证唯一回调
                    case (int)AntiAddictionCallbackCode.LOGIN_SUCCESS:
                        {
                            OnIdentityLogin();
                            TapTap_Start.Instance.text.text = "初始化成功";
                            break;
                        }
                    // 游戏累计时长到达上限回调
                    case TimeOutCode:
                        {
                            OnTimeOut();
                            break;
                        }
                    // 身份认证取消回调
                    case LogoutCode:
                        {
                            OnIdentityLogout();
                            break;
                        }

                    // 用户取消填写实名信息回调
                    case WriteCancelCode:
                        {
                            OnIdentityWriteCancel();
                            break;
                        }
                }
            },
            (exception) =>
            {
                TapTap_Start.Instance.text.text = "异常" + exception;
            });
    }

    protected virtual void OnIdentityLogin()
    {
        AntiAddictionUIKit.EnterGame();
    }

    protected virtual void OnTimeOut()
    {
        AntiAddictionUIKit.LeaveGame();
    }

    /// <summary>
    /// Re-opens the identity check using the current identifier and token. Before `StartUp` has
    /// fetched the profile, the identifier is still the empty string.
    /// </summary>
    protected virtual void OnIdentityLogout()
    {
        // 调起 TapTap 身份认证弹框
        AntiAddictionUIKit.Startup(_useTapIdentityLogin, _userIdentifier,
            JsonUtility.ToJson(_tapAccessToken));
    }

    protected virtual void OnIdentityWriteCancel()
    {
        // 调起 TapTap 身份认证弹框
        AntiAddictionUIKit.Startup(_useTapIdentityLogin, _userIdentifier,
            JsonUtility.ToJson(_tapAccessToken));
    }

    /// <summary>
    /// It tries the cached token first and falls back to an interactive login; if both fail, the
    /// application quits. Exceptions from `GetProfile` are not caught here.
    /// </summary>
    private async void StartUp()
    {
        try
        {
            _tapAccessToken = await TapLogin.GetAccessToken();
        }
        catch
        {
            try
            {
                _tapAccessToken = await TapLogin.Login();
                TapTap_Start.Instance.text.text = _tapAccessToken.ToJson();
            }
            catch (Exception)
            {
                Application.Quit();
                return;
            }
        }


        // TapSDK 2.0 可在游戏的任意地方获取 openId 用于回调中的识别
        var profile = await TapLogin.GetProfile();
        // The `openid` is stored so later re-prompts in the logout and cancel hooks use the same
        // identifier.
        _userIdentifier = profile.openid;
        TapTap_Start.Instance.text.text = _userIdentifier ?? "";
        // 调起 TapTap 身份认证弹框
        AntiAddictionUIKit.Startup(_useTapIdentityLogin, _userIdentifier, JsonUtility.ToJson(_tapAccessToken));
    }
}
