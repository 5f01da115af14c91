using UnityEngine;

public class UICarrierMultiplayerGauge : MonoBehaviour
{
    public void SetGaugeMode(bool aMultiplayer, PlayerData.CarrierInfo.ECarrierInfoType aInfoType, string aTitle,
                             string aVehicle, float aDistance, int aValue1, int aValue2)
    {
    }

    public void UpdateMultiplayerRace(Vector2 aPlayer, Vector2 aOpponent)
    {
    }

    public void Show(float aDuration, float aDelay, float aValue)
    {
    }

    public void Hide(float aDuration, float aDelay)
    {
    }

    public void SetRightGauges(bool aActive)
    {
    }
}
