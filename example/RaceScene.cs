using UnityEngine;

// What the race scene would hold, built in code under an NGUI root: inactive while its fields are wired, then activated.
public class RaceScene
{
    public GameObject Root;
    public UIManager UI;
    public MenuSoundController Sound;
    public AnalogGaugeThree Speedometer;
    public AnalogGaugeLCD LCD;

    public RaceScene()
    {
        Root = new GameObject("UI Root");
        Root.SetActive(false);
        Root.AddComponent<UIRoot>();
        Transform root = Root.transform;

        UI = Add<UIManager>("UIManager", root);
        UI.ExterriorGauges = new GameObject("ExterriorGauges");
        UI.ExterriorGauges.transform.parent = root;
        UI.InterriorGauges = new GameObject("InterriorGauges");
        UI.InterriorGauges.transform.parent = root;
        UI.ExterriorRPMMeter = Add<RPMMeterCircular>("ExterriorRPMMeter", UI.ExterriorGauges.transform);
        UI.InterriorRPMMeter = Add<RPMMeterCircular>("InterriorRPMMeter", UI.InterriorGauges.transform);
        UI.ControllerManager = Add<UIControllerManager>("ControllerManager", root);
        UI.LeftGauges = Add<UIWidget>("LeftGauges", root, -500, -250);
        UI.RightGauges = Add<UIWidget>("RightGauges", root, 500, -250);
        UI.DownButtonsWidget = Add<UIWidget>("DownButtons", root, 0, -320);
        UI.SelectorButtonWidget = Add<UIWidget>("SelectorButton", root, -560, 0);
        UI.N2OButtonWidget = Add<UIWidget>("N2OButton", root, 560, 0);
        UI.FPSMeterWidget = Add<UIWidget>("FPSMeter", root, -600, 330);
        UI.AcceleratedUIs1 = new GameObject[] { UI.LeftGauges.gameObject, UI.RightGauges.gameObject };
        UI.AcceleratedUIs2 = new GameObject[] { UI.ExterriorGauges };
        UI.TimeWidget = Add<UIWidget>("Time", root, 0, 320);
        UI.DistanceWidget = Add<UIWidget>("Distance", root, -200, 320);
        UI.ScoreWidget = Add<UIWidget>("Score", root, 200, 320);
        UI.TimeLabel = Add<UILabel>("TimeLabel", UI.TimeWidget.transform);
        UI.TimeLabelPF = Add<UILabel>("TimeLabelPF", UI.TimeWidget.transform);
        UI.StartTimer = Add<StartTimer>("StartTimer", root);
        UI.LoadingScene = Add<UILoadingScene>("LoadingScene", root);
        UI.BGSprite = Add<UISprite>("BGSprite", root);
        UI.CrackedTexture = Add<UITexture>("CrackedTexture", root);
        UI.BloodScreenTexture = Add<UITexture>("BloodScreenTexture", root);
        UI.PauseMenu = Add<UIWidget>("PauseMenu", root, 0, 40);
        UI.AbandonRaceButton = Add<UIWidget>("AbandonRaceButton", UI.PauseMenu.transform, 0, -120);
        UI.mGameOverManager = Add<UIGameOverManager>("GameOver", root);
        UI.mGameOverContinue = Add<UIGameOverContinue>("GameOverContinue", root);
        UI.mUIWaitForAds = Add<UIWaitForAds>("WaitForAds", root);
        UI.mExtraLifeMenu = Add<UIExtraLife>("ExtraLife", root);
        UI.mButNitroMenu = Add<UIBuyNitro>("BuyNitro", root);
        UI.mOvertake = Add<UIOvertake>("Overtake", root);
        UI.mOvertakeCombo = Add<UIOvertakeCombo>("OvertakeCombo", root);
        UI.CarrierMultiGauge = Add<UICarrierMultiplayerGauge>("CarrierMultiGauge", root, 0, 200);
        UI.MultiplayerStartMenu = Add<UIMultiplayerStartMenu>("MultiplayerStartMenu", root);

        Sound = Add<MenuSoundController>("SoundController", root);
        Sound.ButtonSound = Sound.gameObject.AddComponent<AudioSource>();
        Sound.CashSound = Sound.gameObject.AddComponent<AudioSource>();
        Sound.GoldSound = Sound.gameObject.AddComponent<AudioSource>();
        Sound.TikTakSound = Sound.gameObject.AddComponent<AudioSource>();
        UI.SoundControllerObject = Sound.transform;

        Speedometer = Add<AnalogGaugeThree>("Speedometer", UI.RightGauges.transform);
        Speedometer.needle = new GameObject("Needle");
        Speedometer.needle.transform.parent = Speedometer.transform;
        LCD = Add<AnalogGaugeLCD>("RPMLCD", UI.RightGauges.transform);
        LCD.FilledSprite = Add<UISprite>("Fill", LCD.transform);
        LCD.EffectSprite1 = Add<UISprite>("Redline", LCD.transform);
        LCD.EffectColor1 = new Color(1f, 0f, 0f);
        LCD.effectValue = 7000;

        Root.SetActive(true);
    }

    // A new object under aParent at (aX, aY) holding a T.
    public static T Add<T>(string aName, Transform aParent, float aX = 0, float aY = 0) where T : Component
    {
        GameObject go = new GameObject(aName);
        go.transform.parent = aParent;
        go.transform.localPosition = new Vector3(aX, aY, 0);
        return go.AddComponent<T>();
    }
}
