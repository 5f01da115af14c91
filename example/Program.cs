using UnityEngine;

// The start: plays Unity's part. It builds the race scene, runs its frames, clicks what a player clicks
// and prints what the HUD shows.
RaceScene scene = new RaceScene();
UIManager ui = scene.UI;
GameObject.RunFrame(0.02f);
System.Console.WriteLine("started: pause menu shown " + ui.PauseMenu.gameObject.activeSelf
    + ", background shown " + ui.BGSprite.gameObject.activeSelf);

// As the game would: the HUD slides in while the car's code sets the dashboard and the car speeds up.
ui.ShowGamePlayMenu(true);
for(int frame = 1; frame <= 5; frame++)
{
    GameObject.RunFrame(0.1f);
    float speed = frame * 20;
    scene.Speedometer.Value = speed;
    scene.LCD.Value = speed * 80;
    System.Console.WriteLine("speed " + speed + " km/h: needle at " + scene.Speedometer.needle.transform.localRotation.eulerAngles.y.ToString("0.0")
        + " degrees, LCD fill " + scene.LCD.FilledSprite.fillAmount.ToString("0.00")
        + ", left gauges at x " + ui.LeftGauges.transform.localPosition.x.ToString("0"));
}

ui.OnPauseButtonClicked();
RaceScene.Frames(6);
string paused = "pause click: menu at y " + ui.PauseMenu.transform.localPosition.y.ToString("0") + ", background alpha " + ui.BGSprite.alpha;
ui.OnPauseResumeButtonCliced();
RaceScene.Frames(3);
System.Console.WriteLine(paused + "; resume click: menu shown " + ui.PauseMenu.gameObject.activeSelf);

ui.HandleLastSecond(5, 4);
RaceScene.Frames(1);
System.Console.WriteLine("last seconds: time label red " + ui.TimeLabel.color.Equals(Config.Menu.RedColor)
    + ", tick-tock playing " + scene.Sound.TikTakSound.isPlaying);

DRAVATROTimer comboTimer = new DRAVATROTimer();
comboTimer.Start(2f);
ui.Overtake(1, "Close call +50", 2, comboTimer);
RaceScene.Frames(5);
System.Console.WriteLine("overtake: \"" + ui.mOvertake.Notices[1].text + "\", combo " + ui.mOvertakeCombo.ComboLabel.text
    + " with " + (ui.mOvertakeCombo.TimeSprite.fillAmount * 100).ToString("0") + "% of its time left");
