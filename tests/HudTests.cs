/*
 * Supplies the scene setup shared by all three test classes and checks the in-race HUD: widget
 * slides, the pause menu, the cracked screen, gauges, controls, the last-seconds warning and the
 * overtake notices. Started writes the mode into the GameScenario singleton before building a
 * RaceScene, then runs one 0.02-second frame so start-up code has already placed the widgets.
 * Several tests change ModeType again on that same singleton, so each call sees whichever mode was
 * set last. Shown reads a component's own activeSelf flag and ignores whether its parents are
 * active.
 */
using UnityEngine;
using Xunit;
using static RaceScene;

public class HudTests
{
    // The example's scene in the given mode, after its first frame.
    public static RaceScene Started(GameScenario.EModeType aMode = GameScenario.EModeType.eFREE)
    {
        // The mode is written before the scene is constructed, so start-up code reads it.
        DRAVATROSingletone<GameScenario>.Instance.ModeType = aMode;
        RaceScene scene = new RaceScene();
        GameObject.RunFrame(0.02f);
        return scene;
    }

    public static bool Shown(Component aComponent)
    {
        return aComponent.gameObject.activeSelf;
    }

    [Fact]
    public void StartBuildsTheSlidesFromWhereTheWidgetsStand()
    {
        UIManager ui = Started().UI;
        // Hiding with true leaves the left gauges at x = -710 at once; showing slides them back to
        // -500 within two frames.
        ui.HideGamePlayMenu(true, 0, 0);
        Assert.Equal(-710f, ui.LeftGauges.transform.localPosition.x, 3);   // off the screen's left edge
        ui.ShowGamePlayMenu(true);
        Frames(2);
        Assert.Equal(-500f, ui.LeftGauges.transform.localPosition.x, 3);
        Assert.Equal(-320f, ui.DownButtonsWidget.transform.localPosition.y, 3);
    }

    [Fact]
    public void PauseMenuSlidesInOverTheBackgroundAndOutOnResume()
    {
        // Multiplayer mode, so the pause menu includes the abandon-race button.
        RaceScene scene = Started(GameScenario.EModeType.eMULTIPLAYER);
        UIManager ui = scene.UI;
        ui.OnPauseButtonClicked();
        // Six frames after the click, the menu has reached y = 40 and the background is fully
        // opaque.
        Frames(6);
        Assert.Equal(40f, ui.PauseMenu.transform.localPosition.y, 3);
        Assert.True(ui.BGSprite.alpha == 1f && Shown(ui.AbandonRaceButton) && scene.Sound.ButtonSound.isPlaying);
        ui.OnPauseResumeButtonCliced();
        Frames(3);
        Assert.False(Shown(ui.PauseMenu) || Shown(ui.BGSprite));
        // Once the mode is switched to free, the next ShowPauseMenu hides the abandon button with
        // no frame run in between.
        DRAVATROSingletone<GameScenario>.Instance.ModeType = GameScenario.EModeType.eFREE;
        ui.ShowPauseMenu();
        Assert.False(Shown(ui.AbandonRaceButton));
    }

    [Fact]
    public void CrackedScreenBringsBloodOnlyWhenThePlayerWantsIt()
    {
        UIManager ui = Started().UI;
        DRAVATROSingletone<PlayerData>.Instance.ShowBlood = false;
        ui.ShowCrackedScreen(true);
        Frames(3);
        Assert.True(ui.CrackedTexture.alpha == 1f && !Shown(ui.BloodScreenTexture));
        DRAVATROSingletone<PlayerData>.Instance.ShowBlood = true;
        int done = 0;
        // With blood switched on, the blood texture is active as soon as the call returns.
        ui.ShowCrackedScreen(false, () => done++);
        Assert.True(Shown(ui.BloodScreenTexture));
        Frames(3);
        // The counter reaches 2 only if both the show callback and the hide callback ran.
        ui.HideCrackedScreen(() => done++);
        ui.ShowBackGround();
        Frames(3);
        Assert.False(Shown(ui.CrackedTexture) || Shown(ui.BloodScreenTexture) || done != 2);
        ui.HideBackGround();
        Frames(3);
        Assert.False(Shown(ui.BGSprite));
    }

    [Fact]
    public void GamePlayMenuBringsTheButtonsWhenAskedAndTheRaceGaugeInCarrierRaces()
    {
        UIManager ui = Started(GameScenario.EModeType.eCARRIER).UI;
        ui.HideGamePlayMenu(true, 0, 0);
        // False keeps the N2O button off, while carrier mode still brings up the race gauge.
        ui.ShowGamePlayMenu(false);
        Frames(25);
        Assert.True(Shown(ui.RightGauges) && Shown(ui.CarrierMultiGauge) && !Shown(ui.N2OButtonWidget));
        int hidden = 0;
        // The counter reaches 2, so the callback runs even for a hide that finds the menu already
        // hidden.
        ui.HideGamePlayMenu(false, 0, 0, () => hidden++);
        Frames(1);
        ui.HideGamePlayMenu(false, 0, 0, () => hidden++);   // already hidden
        Assert.Equal(2, hidden);
        DRAVATROSingletone<GameScenario>.Instance.ModeType = GameScenario.EModeType.eFREE;
        ui.ShowGamePlayMenu(true);
        Frames(25);
        Assert.True(Shown(ui.N2OButtonWidget) && Shown(ui.SelectorButtonWidget) && !Shown(ui.CarrierMultiGauge));
    }

    [Fact]
    public void InitShowsTheWidgetsEachModeNeeds()
    {
        UIManager ui = Started().UI;
        // Each entry holds a mode name, then a digit for each of the time, distance and score
        // widgets, with 1 for shown; for example "eFREE 010" shows only distance and "eTIME 111"
        // shows all three.
        foreach(string layout in new string[] { "eCARRIER 011", "eFREE 010", "eINFINITE 011", "eMULTIPLAYER 011", "eTIME 111" })
        {
            string mode = layout.Split(' ')[0];
            DRAVATROSingletone<GameScenario>.Instance.ModeType = System.Enum.Parse<GameScenario.EModeType>(mode);
            // Init is run again on the same UIManager for each mode, so it must also turn off
            // widgets that an earlier mode showed.
            ui.Init();
            Assert.Equal(layout, mode + " " + (Shown(ui.TimeWidget) ? 1 : 0) + (Shown(ui.DistanceWidget) ? 1 : 0) + (Shown(ui.ScoreWidget) ? 1 : 0));
        }
    }

    [Fact]
    public void GaugeSetupSwitchesGaugesAndSetsTheRPMFills()
    {
        UIManager ui = Started().UI;
        // Turning the exterior gauges off leaves the interior gauges active.
        ui.SetExterriorGaugesActive(false);
        ui.SetRightCarrierGaugesActive(false);
        ui.FPSCounterEnabled(false);
        Assert.True(ui.InterriorGauges.activeSelf);
        Assert.False(ui.ExterriorGauges.activeSelf || ui.CarrierMultiGauge.RightGauges.activeSelf || Shown(ui.FPSMeterWidget));
        // The same three arguments give different fill amounts on the exterior and interior
        // meters, and each is checked to three decimals.
        ui.SetGaugeMaxRPM(7500, 7000, 10000);
        Assert.Equal(0.122f, ui.ExterriorRPMMeter.RPMLimitNumberSprite.fillAmount, 3);
        Assert.Equal(0.311f, ui.InterriorRPMMeter.RPMLimitSprite.fillAmount, 3);
        Assert.Equal(0.706f, ui.ExterriorRPMMeter.RedlineSprite.fillAmount, 3);
        Assert.Equal(0.3f, ui.InterriorRPMMeter.RedlineSprite.fillAmount, 3);
    }

    [Fact]
    public void ControlsShowTheModeAndGearboxChosenAndComeBackOnReset()
    {
        UIManager ui = Started().UI;
        GameObject[] modes = ui.ControllerManager.ControllerModes;
        ui.SetControllerMode(1);
        ui.SetGearboxUIController(false);
        Assert.True(modes[1].activeSelf && ui.ControllerManager.GearShiftButtons.activeSelf);
        Assert.False(modes[0].activeSelf || modes[2].activeSelf);
        ui.SetGearboxUIController(true);
        // A running overtake combo gives Reset something visible to hide.
        DRAVATROTimer timer = new DRAVATROTimer();
        timer.Start(5f);
        ui.Overtake(0, "", 2, timer);
        // Controller mode 1 is turned off by hand; Reset turns the chosen mode back on and hides
        // the gear-shift buttons and the combo.
        modes[1].SetActive(false);
        ui.Reset();
        Assert.True(modes[1].activeSelf);
        Assert.False(ui.ControllerManager.GearShiftButtons.activeSelf || Shown(ui.mOvertakeCombo));
    }

    [Fact]
    public void AccelerationMovesAndScalesEachGroup()
    {
        RaceScene scene = Started();
        // The LCD ends at the first vector's x and y with z set to 0, and the exterior meter's
        // scale matches the second vector's z.
        scene.UI.SetAcceleration(new Vector3(3, -2, 1.1f));
        scene.UI.SetAcceleration2(new Vector3(-1, 4, 0.9f));
        Assert.Equal(new Vector3(3, -2, 0), scene.LCD.transform.localPosition);
        Assert.Equal(new Vector3(0.9f, 0.9f, 0.9f), scene.UI.ExterriorRPMMeter.transform.localScale);
    }

    [Fact]
    public void LastSecondsTurnTheTimeRedAndTickAtTheSmoothedSoundLevel()
    {
        RaceScene scene = Started();
        AudioSource tick = scene.Sound.TikTakSound;
        // With 5 as the first argument, 3 and then 2 turn the time red and start a looping tick,
        // and 6 turns it green and stops the tick.
        scene.UI.HandleLastSecond(5, 3);
        Frames(2);
        scene.UI.HandleLastSecond(5, 2);
        Assert.Equal(Config.Menu.RedColor, scene.UI.TimeLabel.color);
        Assert.Equal(Config.Menu.RedColor, scene.UI.TimeLabelPF.effectColor);
        Assert.True(tick.isPlaying && tick.loop);
        // The tick volume must equal the environment's smoothed sound level.
        Assert.Equal(DRAVATROSingleManager<EnvManager>.Instance.GetSmoothSoundLevel(), tick.volume);
        scene.UI.HandleLastSecond(5, 6);
        Assert.Equal(Config.Menu.GreenColor, scene.UI.TimeLabelPF.color);
        Assert.False(tick.isPlaying);
    }

    [Fact]
    public void OvertakeShowsTheNoticeAndTheComboUntilItsTimeRunsOut()
    {
        UIManager ui = Started().UI;
        DRAVATROTimer timer = new DRAVATROTimer();
        timer.Start(1f);
        // The notice goes to slot 1, and the combo label shows the count as "x3".
        ui.Overtake(1, "+100", 3, timer);
        Assert.Equal("+100 x3", ui.mOvertake.Notices[1].text + " " + ui.mOvertakeCombo.ComboLabel.text);
        Frames(5);
        Assert.Equal(0.5f, ui.mOvertakeCombo.TimeSprite.fillAmount, 3);
        // The combo hides before the notice; the notice needs four more frames.
        Frames(6);
        Assert.True(!Shown(ui.mOvertakeCombo) && Shown(ui.mOvertake.Notices[1]));
        Frames(4);
        Assert.False(Shown(ui.mOvertake.Notices[1]));
    }
}
