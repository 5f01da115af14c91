/*
 * Drives a two-vehicle race gauge, and Init must run before Tick because Tick reads the fields
 * that Init sets. Each Tick sends the clamped positions of the player and the opponent to the
 * gauge. Once the player passes the race distance, Tick raises the completion event and sets the
 * paused flag, so later Ticks return early until Resume.
 */
using UnityEngine;
using System;

public class MultiplayerModeManager : MonoBehaviour
{
    UICarrierMultiplayerGauge mGauge;
    DRAVATROTimer mRaceTimer;
    IVehicleControlInterface mVehicle;
    OpponentVehicleController mOpponentVehicle;

    public event System.Action OnCompletedEvent;

    /// <summary>
    /// Pause, Resume and race completion all write this flag, and Tick does nothing while it is
    /// true.
    /// </summary>
    bool mPausedState;

    public void Init(UICarrierMultiplayerGauge aGauge, DRAVATROTimer aRaceTimer,
                     IVehicleControlInterface aVehicle, OpponentVehicleController aOpponentVehicle)
    {
        mGauge = aGauge;
        mRaceTimer = aRaceTimer;
        mVehicle = aVehicle;
        mOpponentVehicle = aOpponentVehicle;

        mGauge.SetGaugeMode(true, PlayerData.CarrierInfo.ECarrierInfoType.eCheckPoint, 
                            DRAVATROSingleManager<LocalizedStringBuilder>.Instance.WinTheRace(),
                            DRAVATROSingletone<GameScenario>.Instance.Vehicle,
                            Config.Game.Multiplayer.RaceDistance, 100, 10);
    }

    void Start()
    {
    }

    public void Pause()
    {
        mPausedState = true;
    }

    public void Resume()
    {
        mPausedState = false;
    }

    public void Tick()
    {
        if (mPausedState)
            return;

        float playerMeters = mVehicle.GetDistanceMeters();
        float opponentMeters = mOpponentVehicle.GetDistanceMeters();

        // X is the distance clamped to -2000..20000 and Y is the lateral position clamped to
        // -7..7, so 25000 m is drawn at 20000.
        var playerPoint = new Vector2(Mathf.Clamp(playerMeters, -2000.0f, 20000.0f),
                                     Mathf.Clamp(mVehicle.GetTransform().position.x, -7.0f, 7.0f));

        var opponentPoint = new Vector2(Mathf.Clamp(opponentMeters, -2000.0f, 20000.0f),
                                       Mathf.Clamp(mOpponentVehicle.GetTransform().position.x, -7.0f, 7.0f));

        mGauge.UpdateMultiplayerRace(playerPoint, opponentPoint);

        // This checks the unclamped distance, so with a RaceDistance of 400, a distance of 401
        // gives -1 and ends the race, while exactly 400 does not.
        if (Config.Game.Multiplayer.RaceDistance - playerMeters < 0.0f) // 종료조건 체크
        {            
            if (OnCompletedEvent != null)
                OnCompletedEvent();
            // Setting the flag stops the event from firing again on later Ticks.
            mPausedState = true;
        }
    }
}
