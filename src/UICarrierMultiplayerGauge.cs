using UnityEngine;

// The race gauge of carrier and multiplayer races, with a right-hand part of its own.
public class UICarrierMultiplayerGauge : MonoBehaviour
{
    public GameObject RightGauges;

    public void SetGaugeMode(bool aMultiplayer, PlayerData.CarrierInfo.ECarrierInfoType aInfoType, string aTitle,
                             string aVehicle, float aDistance, int aValue1, int aValue2)
    {
    }

    public void UpdateMultiplayerRace(Vector2 aPlayer, Vector2 aOpponent)
    {
    }

    public void Show(float aDuration, float aDelay, float aValue)
    {
        new FadeAnimatedEnable(GetComponent<UIWidget>(), aDuration, aDelay).Show(aDuration, aDelay);
    }

    public void Hide(float aDuration, float aDelay)
    {
        new FadeAnimatedEnable(GetComponent<UIWidget>(), aDuration, aDelay).Hide(aDuration, aDelay);
    }

    public void SetRightGauges(bool aActive)
    {
        RightGauges.SetActive(aActive);
    }
}
