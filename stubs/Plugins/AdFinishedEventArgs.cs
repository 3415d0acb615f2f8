// Stand-in for the Vungle plug-in's report of a finished ad.
namespace UnityEngine.Advertisements
{
    public class AdFinishedEventArgs
    {
        public bool IsCompletedView;
        public double TimeWatched;
        public double TotalDuration;
    }
}
