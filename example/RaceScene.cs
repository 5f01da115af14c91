/*
 * Assembles the race scene in code: one UI root carrying UIRoot, the HUD widgets, dialogs, gauges
 * and sounds wired into UIManager's fields, then the two vehicles and GamePlayManager joined to
 * them. Most objects come from New, which parents and places a GameObject, and Add, which puts a
 * component on it. Dialog and RPMMeter build the child parts their components read. The root stays
 * inactive until every field is set, and activating it is the last step. Frames advances the whole
 * scene in fixed steps of 0.1 passed to GameObject.RunFrame.
 */
using UnityEngine;

// What the race scene would hold, built in code under an NGUI root: inactive while its fields are wired, then activated.
public class RaceScene
{
    public GameObject Root;
    public UIManager UI;
    public MenuSoundController Sound;
    public AnalogGaugeThree Speedometer;
    public AnalogGaugeLCD LCD;
    public GamePlayManager Game;

    public RaceScene()
    {
        Root = new GameObject("UI Root");
        // Component.Refresh sends Awake and OnEnable only while an object is active in the
        // hierarchy, so no component's life-cycle code runs before its references are wired.
        Root.SetActive(false);
        // UIRoot's OnEnable adds it to UIRoot.list, which UIRootUtils reads at index 0. That
        // registration waits until the root is activated.
        Root.AddComponent<UIRoot>();
        Transform root = Root.transform;

        UI = Add<UIManager>("UIManager", root);
        UI.ExterriorGauges = New("ExterriorGauges", root);
        UI.InterriorGauges = New("InterriorGauges", root);
        UI.ExterriorRPMMeter = RPMMeter(UI.ExterriorGauges);
        UI.InterriorRPMMeter = RPMMeter(UI.InterriorGauges);
        UI.ControllerManager = Add<UIControllerManager>("ControllerManager", root);
        Transform controls = UI.ControllerManager.transform;
        // SetControllerMode activates only the entry whose index equals the mode, so mode 0 shows
        // Buttons, 1 shows Tilt and 2 shows Wheel.
        UI.ControllerManager.ControllerModes = new GameObject[] { New("Buttons", controls), New("Tilt", controls), New("Wheel", controls) };
        UI.ControllerManager.GearShiftButtons = New("GearShift", controls);
        UI.LeftGauges = Add<UIWidget>("LeftGauges", root, -500, -250);
        UI.RightGauges = Add<UIWidget>("RightGauges", root, 500, -250);
        UI.DownButtonsWidget = Add<UIWidget>("DownButtons", root, 0, -320);
        UI.SelectorButtonWidget = Add<UIWidget>("SelectorButton", root, -560, 0);
        UI.N2OButtonWidget = Add<UIWidget>("N2OButton", root, 560, 0);
        UI.FPSMeterWidget = Add<UIWidget>("FPSMeter", root, -600, 330);
        UI.TimeWidget = Add<UIWidget>("Time", root, 0, 320);
        UI.DistanceWidget = Add<UIWidget>("Distance", root, -200, 320);
        UI.ScoreWidget = Add<UIWidget>("Score", root, 200, 320);
        UI.TimeLabel = Add<UILabel>("TimeLabel", UI.TimeWidget.transform);
        UI.TimeLabelPF = Add<UILabel>("TimeLabelPF", UI.TimeWidget.transform);
        UI.BGSprite = Add<UISprite>("BGSprite", root);
        UI.CrackedTexture = Add<UITexture>("CrackedTexture", root);
        UI.BloodScreenTexture = Add<UITexture>("BloodScreenTexture", root);
        UI.PauseMenu = Add<UIWidget>("PauseMenu", root, 0, 40);
        // Parented under the pause menu, so it is active only while the menu is and moves with it.
        UI.AbandonRaceButton = Add<UIWidget>("AbandonRaceButton", UI.PauseMenu.transform, 0, -120);
        // UIGameOverManager.Show writes EarningsLabel and toggles WatchVideoButton, and
        // ShowCarrierModeBonusMenu fades BonusLabel. All three must be set here.
        UIGameOverManager over = UI.mGameOverManager = Dialog<UIGameOverManager>("GameOver");
        over.EarningsLabel = Add<UILabel>("Earnings", over.transform);
        over.WatchVideoButton = Add<UIWidget>("WatchVideo", over.transform);
        over.BonusLabel = Add<UILabel>("Bonus", over.transform);
        UIGameOverContinue next = UI.mGameOverContinue = Dialog<UIGameOverContinue>("GameOverContinue");
        next.CoinLabel = Add<UILabel>("Coins", next.transform);
        next.WatchVideoButton = Add<UIWidget>("WatchVideo", next.transform);
        UI.mUIWaitForAds = Dialog<UIWaitForAds>("WaitForAds");
        UI.mExtraLifeMenu = Dialog<UIExtraLife>("ExtraLife");
        UI.mButNitroMenu = Dialog<UIBuyNitro>("BuyNitro");
        UI.mOvertake = Add<UIOvertake>("Overtake", root);
        // UIOvertake.Overtake indexes this array by position: 0 is the left notice at x -300 and 1
        // the right one at x 300. Any other index is out of range.
        UI.mOvertake.Notices = new UILabel[] { Add<UILabel>("Left", UI.mOvertake.transform, -300), Add<UILabel>("Right", UI.mOvertake.transform, 300) };
        UIOvertakeCombo combo = UI.mOvertakeCombo = Add<UIOvertakeCombo>("OvertakeCombo", root, 0, 150);
        combo.ComboLabel = Add<UILabel>("Combo", combo.transform);
        combo.TimeSprite = Add<UISprite>("Time", combo.transform);
        // The combo's Update reads its timer, which stays null until SetCombo supplies one and
        // reactivates the object. It must therefore start inactive.
        combo.gameObject.SetActive(false);
        UICarrierMultiplayerGauge gauge = UI.CarrierMultiGauge = Add<UICarrierMultiplayerGauge>("CarrierMultiGauge", root, 0, 200);
        // The gauge's Show and Hide fade the UIWidget found by GetComponent on this same object.
        gauge.gameObject.AddComponent<UIWidget>();
        gauge.RightGauges = New("Right", gauge.transform);
        gauge.TitleLabel = Add<UILabel>("Title", gauge.transform);
        // UpdateMultiplayerRace sets a marker's local x to metres sideways times SideScale and its
        // y to its share of the race distance times Length. With the defaults, 1000 m of 2000 puts
        // the marker at y 200 of 400.
        gauge.PlayerMarker = New("PlayerMarker", gauge.transform).transform;
        gauge.OpponentMarker = New("OpponentMarker", gauge.transform).transform;
        UI.MultiplayerStartMenu = Dialog<UIMultiplayerStartMenu>("MultiplayerStartMenu");

        Sound = Add<MenuSoundController>("SoundController", root);
        // Each AddComponent call makes a separate AudioSource on the one object, so the four
        // sounds keep their own playing, loop and volume state.
        Sound.ButtonSound = Sound.gameObject.AddComponent<AudioSource>();
        Sound.CashSound = Sound.gameObject.AddComponent<AudioSource>();
        Sound.GoldSound = Sound.gameObject.AddComponent<AudioSource>();
        Sound.TikTakSound = Sound.gameObject.AddComponent<AudioSource>();
        UI.SoundControllerObject = Sound.transform;

        Speedometer = Add<AnalogGaugeThree>("Speedometer", UI.RightGauges.transform);
        // The speedometer's needle is a child object, and Program reads its local rotation.
        Speedometer.needle = New("Needle", Speedometer.transform);
        LCD = Add<AnalogGaugeLCD>("RPMLCD", UI.RightGauges.transform);
        // The LCD's fill sprite holds the fillAmount that Program prints.
        LCD.FilledSprite = Add<UISprite>("Fill", LCD.transform);
        LCD.EffectSprite1 = Add<UISprite>("Redline", LCD.transform);
        LCD.EffectColor1 = new Color(1f, 0f, 0f);
        LCD.effectValue = 7000;
        UI.AcceleratedUIs1 = new GameObject[] { Speedometer.gameObject, LCD.gameObject };
        UI.AcceleratedUIs2 = new GameObject[] { UI.ExterriorRPMMeter.gameObject, UI.InterriorRPMMeter.gameObject };

        // The race: the player's vehicle, the opponent driving in the next lane, and the start.
        VehicleController player = Add<VehicleController>("PlayerVehicle", root);
        OpponentVehicleController opponent = Add<OpponentVehicleController>("OpponentVehicle", root, 3);
        Game = Add<GamePlayManager>("GamePlay", root);
        Game.UIManager = UI;
        // GamePlayManager.Start calls Init on this manager only when the shared GameScenario is in
        // multiplayer mode. Program sets that mode before it builds the scene.
        Game.MultiplayerModeManager = Game.gameObject.AddComponent<MultiplayerModeManager>();
        Game.PlayerVehicle = player;
        Game.OpponentVehicle = opponent;
        // Activating the root last lets every component's Awake and OnEnable find its fields
        // already assigned.
        Root.SetActive(true);
    }

    // Runs aCount frames of a tenth of a second each.
    public static void Frames(int aCount)
    {
        // Each step passes 0.1 to GameObject.RunFrame, so Frames(6) advances six such steps.
        for(int i = 0; i < aCount; i++)
            GameObject.RunFrame(0.1f);
    }

    // A new object under aParent at (aX, aY).
    public static GameObject New(string aName, Transform aParent, float aX = 0, float aY = 0)
    {
        GameObject go = new GameObject(aName);
        // The parent is set before the position, so (aX, aY) is measured in aParent's local space.
        go.transform.parent = aParent;
        go.transform.localPosition = new Vector3(aX, aY, 0);
        return go;
    }

    public static T Add<T>(string aName, Transform aParent, float aX = 0, float aY = 0) where T : Component
    {
        // Returns the new component, and its object is reached through gameObject.
        return New(aName, aParent, aX, aY).AddComponent<T>();
    }

    // A dialog under the root, on a widget of its own, with a label for its seconds.
    private T Dialog<T>(string aName) where T : UIDialog
    {
        T dialog = Add<T>(aName, Root.transform);
        // UIDialog.Fade fades the UIWidget it gets from GetComponent on the dialog's own object.
        dialog.gameObject.AddComponent<UIWidget>();
        // UIDialog.Update writes the rounded-up seconds into this label every frame while the
        // dialog is active.
        dialog.SecondsLabel = Add<UILabel>("Seconds", dialog.transform);
        return dialog;
    }

    private static RPMMeterCircular RPMMeter(GameObject aGauges)
    {
        // The exterior and interior gauge sets each get their own meter, with its three sprites as
        // children.
        RPMMeterCircular meter = Add<RPMMeterCircular>("RPMMeter", aGauges.transform);
        meter.RPMLimitNumberSprite = Add<UISprite>("LimitNumber", meter.transform);
        meter.RPMLimitSprite = Add<UISprite>("Limit", meter.transform);
        meter.RedlineSprite = Add<UISprite>("Redline", meter.transform);
        return meter;
    }
}
