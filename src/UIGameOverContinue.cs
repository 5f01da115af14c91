using UnityEngine;

public class UIGameOverContinue : MonoBehaviour
{
    public void SetSoundInterface(IMenuSoundInterface aSound)
    {
    }

    public void ShowGameOverContinueMenu(float aTimeOut, int aCoinCount, bool aShowVideoContinue, bool aDontShowCoin,
                                         System.Action onAccept, System.Action onReject,
                                         System.Action onWatchVideo, System.Action onTimeOut)
    {
    }

    public void HideGameOverContinueMenu(float aDuration, float aDelay, System.Action onComplete = null)
    {
    }

    public void OnRejectButtonClicked()
    {
    }

    public bool IsActive()
    {
        return false;
    }
}
