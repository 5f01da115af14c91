using UnityEngine;

public class UIExtraLife : MonoBehaviour
{
    public void SetSoundInterface(IMenuSoundInterface aSound)
    {
    }

    public void ShowExtraLifeMenu(float aTimeOut, System.Action onAccept, System.Action onReject, System.Action onTimeOut)
    {
    }

    public void HideExtraLifeMenu(float aDuration, float aDelay, System.Action onComplete = null)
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
