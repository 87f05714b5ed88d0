// Stand-in for the mobile ad service's rewarded videos: no ad can be shown here, so it records and prints each request, never shows a video and never rewards.
using System;

namespace Ads
{
    public static class RewardedVideo
    {
        public static int requests;

        public static void Request()
        {
            requests++;
            Console.WriteLine("ad: rewarded video requested");
        }
    }
}
