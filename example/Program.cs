using UnityEngine;

// The start: plays Unity's part. It builds the race scene, runs its frames and prints what the HUD shows.
RaceScene scene = new RaceScene();
GameObject.RunFrame(0.02f);
System.Console.WriteLine("started: pause menu shown " + scene.UI.PauseMenu.gameObject.activeSelf
    + ", background shown " + scene.UI.BGSprite.gameObject.activeSelf);

// The car's code sets the dashboard each frame as the car speeds up.
for(int frame = 1; frame <= 5; frame++)
{
    GameObject.RunFrame(0.1f);
    float speed = frame * 20;
    scene.Speedometer.Value = speed;
    scene.LCD.Value = speed * 80;
    System.Console.WriteLine("speed " + speed + " km/h: needle at " + scene.Speedometer.needle.transform.localRotation.eulerAngles.y.ToString("0.0")
        + " degrees, LCD fill " + scene.LCD.FilledSprite.fillAmount.ToString("0.00"));
}
