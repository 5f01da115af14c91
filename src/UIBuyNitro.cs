using UnityEngine;

public class UIBuyNitro : MonoBehaviour
{
    public void SetSoundInterface(IMenuSoundInterface aSound)
    {
    }

    public void ShowBuyNitroMenu(float aTimeOut, System.Action onAccept, System.Action onTimeOut)
    {
    }

    public void HideBuyNitroMenu(float aDuration, float aDelay, System.Action onComplete = null)
    {
    }

    public bool IsActive()
    {
        return false;
    }
}
