// Stand-in for the Facebook Unity SDK (namespace Facebook.Unity): FB.Init and FB.LogInWithReadPermissions
// as src/SDKManager.cs calls them, and the login result handed back. Plain: there is no Facebook app here
// to sign in with. Init completes at once; a login waits unanswered until a test's own call
// FB.AnswerLogIn(userId) answers it: with a user id as a login, with null as cancelled by the player.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
    }

    public interface ILoginResult : IResult
    {
        /// <summary>The signed-in player's token; null when the login was cancelled or failed.</summary>
        AccessToken AccessToken { get; }
    }

    public class AccessToken
    {
        public string UserId { get; private set; }

        internal AccessToken(string userId)
        {
            UserId = userId;
        }
    }

    public static class FB
    {
        private class LoginResult : ILoginResult
        {
            public string Error { get; set; }
            public bool Cancelled { get; set; }
            public AccessToken AccessToken { get; set; }
        }

        private static FacebookDelegate<ILoginResult> sLogIn;

        public static bool IsInitialized { get; private set; }

        public static void Init(InitDelegate onInitComplete = null)
        {
            IsInitialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        /// <summary>Opens the sign-in; it stays open until AnswerLogIn answers it.</summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            sLogIn = callback ?? delegate { };
        }

        /// <summary>Answers the open sign-in (the test's own call): a login for userId, or cancelled when it
        /// is null. False when no sign-in is open.</summary>
        public static bool AnswerLogIn(string userId)
        {
            FacebookDelegate<ILoginResult> callback = sLogIn;
            if (callback == null)
            {
                return false;
            }
            sLogIn = null;
            callback(userId == null
                ? new LoginResult { Cancelled = true }
                : new LoginResult { AccessToken = new AccessToken(userId) });
            return true;
        }
    }
}
