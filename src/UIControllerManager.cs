using UnityEngine;

public class UIControllerManager : MonoBehaviour
{
    public void SetControllerMode(int aMode)
    {
    }

    public void SetGearboxUIController(bool aIsAutomaticGear)
    {
    }

    public void Reset()
    {
    }
}
