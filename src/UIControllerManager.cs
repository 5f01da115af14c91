using UnityEngine;

// The on-screen controls: a set for each controller mode, and the gear-shift buttons.
public class UIControllerManager : MonoBehaviour
{
    public GameObject[] ControllerModes;
    public GameObject GearShiftButtons;

    private int mMode;
    private bool mIsAutomaticGear = true;

    public void SetControllerMode(int aMode)
    {
        mMode = aMode;
        for(int i = 0; i < ControllerModes.Length; i++)
            ControllerModes[i].SetActive(i == aMode);
    }

    public void SetGearboxUIController(bool aIsAutomaticGear)
    {
        mIsAutomaticGear = aIsAutomaticGear;
        GearShiftButtons.SetActive(aIsAutomaticGear == false);
    }

    // The controls as a new race starts: the chosen mode's set and the gearbox's buttons shown again.
    public void Reset()
    {
        SetControllerMode(mMode);
        SetGearboxUIController(mIsAutomaticGear);
    }
}
