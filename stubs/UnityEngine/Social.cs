// Stand-in for the Unity engine: the Social API in front of the Play Games sign-in service, which is not rebuilt.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        Texture2D image { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }
            public Texture2D image { get; set; }

            public void Authenticate(Action<bool> callback) { callback?.Invoke(authenticated); }
        }

        static readonly LocalUser user = new LocalUser();

        public static ILocalUser localUser { get { return user; } }

        // Stand-in only, for tests: signs the local user in or out.
        public static void SetSignedIn(bool signedIn)
        {
            user.authenticated = signedIn;
            user.image = signedIn ? new Texture2D(96, 96) { name = "ProfilePic" } : null;
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            callback?.Invoke(user.authenticated);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            callback?.Invoke(user.authenticated);
        }

        internal static void Reset()
        {
            SetSignedIn(false);
        }
    }
}
