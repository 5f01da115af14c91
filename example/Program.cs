using UnityEngine;
using static System.Console;

// The start: plays Unity's part. It builds the scene of a multiplayer race, runs its frames,
// clicks what a player clicks and prints what the HUD shows.
DRAVATROSingletone<GameScenario>.Instance.ModeType = GameScenario.EModeType.eMULTIPLAYER;
RaceScene scene = new RaceScene();
UIManager ui = scene.UI;
UICarrierMultiplayerGauge gauge = ui.CarrierMultiGauge;
MultiplayerModeManager race = scene.Game.MultiplayerModeManager;
Transform player = scene.Game.PlayerVehicle.transform;
GameObject.RunFrame(0.02f);
WriteLine("started: pause menu shown " + ui.PauseMenu.gameObject.activeSelf + ", race gauge says \"" + gauge.TitleLabel.text + "\"");

// Standing in for the player and physics, the car speeds up; the car's code sets the dashboard as the HUD slides in.
for(int frame = 1; frame <= 5; frame++)
{
    float speed = frame * 20;
    player.localPosition += new Vector3(0, 0, speed / 3.6f * 0.1f);
    RaceScene.Frames(1);
    scene.Speedometer.Value = speed;
    scene.LCD.Value = speed * 80;
    WriteLine("speed " + speed + " km/h: needle at " + scene.Speedometer.needle.transform.localRotation.eulerAngles.y.ToString("0.0")
        + " degrees, LCD fill " + scene.LCD.FilledSprite.fillAmount.ToString("0.00") + ", left gauges at x " + ui.LeftGauges.transform.localPosition.x.ToString("0"));
}

ui.OnPauseButtonClicked();
race.Pause();
RaceScene.Frames(6);
Write("pause click: menu at y " + ui.PauseMenu.transform.localPosition.y.ToString("0") + ", background alpha " + ui.BGSprite.alpha);
ui.OnPauseResumeButtonCliced();
race.Resume();
RaceScene.Frames(3);
WriteLine("; resume click: menu shown " + ui.PauseMenu.gameObject.activeSelf);

ui.HandleLastSecond(5, 4);
WriteLine("last seconds: time label red " + ui.TimeLabel.color.Equals(Config.Menu.RedColor) + ", tick-tock playing " + scene.Sound.TikTakSound.isPlaying);
ui.HandleLastSecond(5, 6);

DRAVATROTimer comboTimer = new DRAVATROTimer();
comboTimer.Start(2f);
ui.Overtake(1, "Close call +50", 2, comboTimer);
RaceScene.Frames(5);
WriteLine("overtake: \"" + ui.mOvertake.Notices[1].text + "\", combo " + ui.mOvertakeCombo.ComboLabel.text
    + " with " + (ui.mOvertakeCombo.TimeSprite.fillAmount * 100).ToString("0") + "% of its time left");

ui.ShowExtraLifeMenu(5, () => WriteLine("extra life: accepted by a click"), null, null);
RaceScene.Frames(3);
ui.mExtraLifeMenu.OnAcceptButtonClicked();
ui.ShowBuyNitroMenu(1, null, () => WriteLine("buy nitro: timed out, seconds shown " + ui.mButNitroMenu.SecondsLabel.text));
RaceScene.Frames(12);

// The rest of the race at 60 m/s, the opponent driving itself at its own speed.
for(int frame = 1; ui.mGameOverManager.gameObject.activeSelf == false; frame++)
{
    player.localPosition += new Vector3(0, 0, 6f);
    RaceScene.Frames(1);
    if(frame % 100 == 0)
        WriteLine("race: player marker at " + gauge.PlayerMarker.localPosition.y.ToString("0") + ", opponent marker at " + gauge.OpponentMarker.localPosition.y.ToString("0")
            + " of " + gauge.Length);
}
WriteLine("race won at " + player.localPosition.z.ToString("0") + " m: game-over menu shown");
