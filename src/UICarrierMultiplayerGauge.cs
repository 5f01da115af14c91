using UnityEngine;

// The race gauge of carrier and multiplayer races: its title, each racer's marker along it, and a right-hand part.
public class UICarrierMultiplayerGauge : MonoBehaviour
{
    public UILabel TitleLabel;
    public Transform PlayerMarker;
    public Transform OpponentMarker;
    public float Length = 400f;     // UI units from the start to the race's distance
    public float SideScale = 2f;    // UI units a metre sideways
    public GameObject RightGauges;

    private float mDistance;

    public void SetGaugeMode(bool aMultiplayer, PlayerData.CarrierInfo.ECarrierInfoType aInfoType, string aTitle,
                             string aVehicle, float aDistance, int aValue1, int aValue2)
    {
        TitleLabel.text = aTitle;
        mDistance = aDistance;
    }

    // x: metres along the track, y: metres sideways.
    public void UpdateMultiplayerRace(Vector2 aPlayer, Vector2 aOpponent)
    {
        PlayerMarker.localPosition = new Vector3(aPlayer.y * SideScale, aPlayer.x / mDistance * Length, 0f);
        OpponentMarker.localPosition = new Vector3(aOpponent.y * SideScale, aOpponent.x / mDistance * Length, 0f);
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
