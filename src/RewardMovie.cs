/*
 * Tapping this object asks rewardads to play its rewarded movie ad.
 */
using UnityEngine;

public class RewardMovie : MonoBehaviour
{
    private void Start()
    {
    }

    private void OnMouseDown()
    {
        rewardads.Instance.ShowRewardedAdMovie();
    }
}
