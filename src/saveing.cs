/*
 * Forwards a rewarded video ad request to RewardedVideo.Request.
 */
using UnityEngine;
using Ads;

public class saveing : MonoBehaviour
{
    public void RequestRewardBasedVideo()
    {
        RewardedVideo.Request();
    }
}
