using UnityEngine;

public class UIGameOverManager : MonoBehaviour
{
    public void SetSoundInterface(IMenuSoundInterface aSound)
    {
    }

    public void Show(float aDuration, float aDelay, bool aShowWatchVideo, bool aWithEffect, System.Action onComplete = null)
    {
    }

    public void DuplicateEarning(float aDuration)
    {
    }

    public void HideWatchVideoButton(float aDuration)
    {
    }

    public void Hide(float aDuration, float aDelay, System.Action onComplete = null)
    {
    }

    public void ShowCarrierModeBonusMenu(string aBonus, float aDuration, float aDelay)
    {
    }
}
