using UnityEngine;

// The start, run by the host with the scene: it joins the HUD and, in a multiplayer scenario, the race.
public class GamePlayManager : MonoBehaviour
{
    public UIManager UIManager;
    public MultiplayerModeManager MultiplayerModeManager;
    public VehicleController PlayerVehicle;
    public OpponentVehicleController OpponentVehicle;

    private bool mMultiplayerRace;

    void Start()
    {
        UIManager.Init();
        UIManager.ShowGamePlayMenu(true);
        mMultiplayerRace = DRAVATROSingletone<GameScenario>.Instance.ModeType == GameScenario.EModeType.eMULTIPLAYER;
        if(mMultiplayerRace)
        {
            MultiplayerModeManager.Init(UIManager.CarrierMultiGauge, new DRAVATROTimer(), PlayerVehicle, OpponentVehicle);
            MultiplayerModeManager.OnCompletedEvent += ()=>{
                UIManager.ShowGameOverMenu();
            };
        }
    }

    void Update()
    {
        if(mMultiplayerRace)
            MultiplayerModeManager.Tick();
    }
}
