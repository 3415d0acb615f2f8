// Stand-in for the Vungle video-ad plug-in: playAd plays a stand-in ad at once, started and then
// finished as a completed view.
using System;

namespace UnityEngine.Advertisements
{
    public class Vungle
    {
        public static event Action onAdStartedEvent;
        public static event Action<AdFinishedEventArgs> onAdFinishedEvent;
        public static event Action<bool> adPlayableEvent;

        public static void init(string androidAppId, string iosAppId, string windowsAppId)
        {
            if (adPlayableEvent != null)
                adPlayableEvent(true);
        }

        public static void playAd()
        {
            if (onAdStartedEvent != null)
                onAdStartedEvent();
            AdFinishedEventArgs args = new AdFinishedEventArgs();
            args.IsCompletedView = true;
            args.TimeWatched = args.TotalDuration = 15;
            if (onAdFinishedEvent != null)
                onAdFinishedEvent(args);
        }
    }
}
