// Stand-in for the TapTap sign-in and anti-addiction SDK (TapTap.Bootstrap, TapTap.Login, TapTap.Common,
// TdsCommon, Plugins.AntiAddictionUIKit*): plain classes written from the game's calls, not the real SDK.
// Login always succeeds locally; the anti-addiction check always reports LOGIN_SUCCESS.
using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace TdsCommon
{
    // The game imports this namespace but uses nothing from it; a namespace needs a type to exist.
    internal static class Namespace_Marker
    {
    }
}

namespace TapTap.Common
{
    public class TapException : Exception
    {
        public int code;
        public string message;

        public TapException(int code, string message) : base(message)
        {
            this.code = code;
            this.message = message;
        }
    }
}

namespace TapTap.Bootstrap
{
    public class TapConfig
    {
        public class Builder
        {
            public Builder ClientID(string clientId)
            {
                return this;
            }

            public Builder ClientToken(string clientToken)
            {
                return this;
            }

            public Builder ServerURL(string serverUrl)
            {
                return this;
            }

            public TapConfig ConfigBuilder()
            {
                return new TapConfig();
            }
        }
    }

    public static class TapBootstrap
    {
        public static void Init(TapConfig config)
        {
        }
    }
}

namespace TapTap.Login
{
    using TapTap.Common;

    public class AccessToken
    {
        private readonly string token;

        public AccessToken(string token)
        {
            this.token = token;
        }

        public string ToJson()
        {
            return JsonSerializer.Serialize(new { access_token = token });
        }
    }

    public class Profile
    {
        public readonly string openid;

        public Profile(string openid)
        {
            this.openid = openid;
        }

        public string ToJson()
        {
            return JsonSerializer.Serialize(new { openid = openid });
        }
    }

    public static class TapLogin
    {
        private static AccessToken token;
        private static Profile profile;

        public static void Init(string clientId)
        {
        }

        /// <summary>
        /// The stored token; fails with a TapException while nobody has logged in.
        /// </summary>
        public static Task<AccessToken> GetAccessToken()
        {
            if (token == null)
            {
                return Task.FromException<AccessToken>(new TapException(-1, "not logged in"));
            }
            return Task.FromResult(token);
        }

        /// <summary>
        /// Logs the player in (a new token and openid), or gives the current token if already in.
        /// </summary>
        public static Task<AccessToken> Login()
        {
            if (token == null)
            {
                token = new AccessToken(Guid.NewGuid().ToString("N"));
                profile = new Profile(Guid.NewGuid().ToString("N"));
            }
            return Task.FromResult(token);
        }

        public static Task<Profile> GetProfile()
        {
            if (profile == null)
            {
                return Task.FromException<Profile>(new TapException(-1, "not logged in"));
            }
            return Task.FromResult(profile);
        }

        public static Task<Profile> FetchProfile()
        {
            return GetProfile();
        }

        /// <summary>
        /// For tests only: forgets the logged-in player.
        /// </summary>
        public static void Reset_For_Test()
        {
            token = null;
            profile = null;
        }
    }
}

namespace Plugins.AntiAddictionUIKit_Package.Runtime
{
    public enum AntiAddictionCallbackCode
    {
        LOGIN_SUCCESS = 500
    }
}

namespace Plugins.AntiAddictionUIKit
{
    using Plugins.AntiAddictionUIKit_Package.Runtime;

    public class AntiAddictionCallbackData
    {
        public int code;
        public string extras;

        public AntiAddictionCallbackData(int code, string extras)
        {
            this.code = code;
            this.extras = extras;
        }
    }

    public static class AntiAddictionUIKit
    {
        private static Action<AntiAddictionCallbackData> callback;
        public static bool Use_Tap_Login;

        /// <summary>
        /// Keeps the callback for Startup, and the identity-login choice for the tests to read; the
        /// exception callback is never called.
        /// </summary>
        public static void Init(string clientId, bool useTapLogin, bool useTimeLimit, bool showSwitchAccount,
            Action<AntiAddictionCallbackData> callback, Action<Exception> exceptionCallback)
        {
            AntiAddictionUIKit.callback = callback;
            Use_Tap_Login = useTapLogin;
        }

        /// <summary>
        /// Reports LOGIN_SUCCESS to the callback kept by Init.
        /// </summary>
        public static void Startup(bool useTapLogin, string userIdentifier, string accessTokenJson)
        {
            if (callback != null)
            {
                callback(new AntiAddictionCallbackData((int)AntiAddictionCallbackCode.LOGIN_SUCCESS, ""));
            }
        }

        public static void EnterGame()
        {
        }

        public static void LeaveGame()
        {
        }
    }
}
