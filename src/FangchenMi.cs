/*
 * Specialises TapTap_Set with a client ID and an identity-login flag, passing false for the base
 * constructor's three remaining options. Cancelling identity entry quits the application after the
 * base handling; the other overrides only call the base.
 */
using UnityEngine;
using TapTap.Login;

public class FangchenMi : TapTap_Set
{
    public FangchenMi(string clientID, bool useTapIdentityLogin) 
    : base(clientID, useTapIdentityLogin, false, false, false)
    {
        
    }

    protected override void OnIdentityWriteCancel()
    {
        base.OnIdentityWriteCancel();
        Application.Quit();
    }
    protected override void OnIdentityLogin()
    {
        base.OnIdentityLogin();

    }
    protected override void OnTimeOut()
    {
        base.OnTimeOut();
    }
    protected override void OnIdentityLogout()
    {
        base.OnIdentityLogout();

    }
}
