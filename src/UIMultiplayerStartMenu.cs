using UnityEngine;

public class UIMultiplayerStartMenu : MonoBehaviour
{
    public void SetSoundInterface(IMenuSoundInterface aSound)
    {
    }

    public void Hide(float aDuration, float aDelay)
    {
    }
}
