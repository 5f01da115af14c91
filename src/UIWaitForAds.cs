using UnityEngine;

public class UIWaitForAds : MonoBehaviour
{
    public void ShowWidget(float aTimeOut, System.Action onTimeOut, System.Action onSkip)
    {
    }

    public void HideWidget(float aDuration, float aDelay, System.Action onComplete = null)
    {
    }
}
