/*
 * Checks the dashboard against a fresh RaceScene in each test. A started scene must hide its menus
 * and play button sounds. The LCD must turn values into a fill, limit how fast that fill moves,
 * and blink its effect colour at high values. The speedometer needle must turn through three
 * linear segments. Frames are stepped with GameObject.RunFrame, so any rate limit works on known
 * time steps.
 */
using UnityEngine;
using Xunit;
using static HudTests;

// The engine's time and the game's singletons are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DashboardTests
{
    [Fact]
    public void StartHidesTheMenusAndHandsOnTheSoundController()
    {
        RaceScene scene = Started();
        UIManager ui = scene.UI;
        Assert.False(Shown(ui.PauseMenu) || Shown(ui.BGSprite) || Shown(ui.CrackedTexture)
                     || Shown(ui.mGameOverManager) || Shown(ui.MultiplayerStartMenu));
        // In the AudioSource stub, isPlaying becomes true only through Play or PlayDelayed, so the
        // click must reach the scene's ButtonSound.
        ui.PlayButtonSound();
        Assert.True(scene.Sound.ButtonSound.isPlaying);
    }

    [Fact]
    public void LCDMapsValuesToFillWithinItsSpeedAndBlinksAboveTheEffectValue()
    {
        AnalogGaugeLCD lcd = new RaceScene().LCD;
        Color normal = lcd.EffectSprite1.color;
        lcd.Value = 4500;   // the first value after it is enabled goes unlimited
        Assert.Equal(0.5f, lcd.FilledSprite.fillAmount, 3);
        GameObject.RunFrame(0.1f);
        lcd.Value = 9000;   // 9000 a second: 900 in a tenth
        // If the fill is proportional to the value, 4500 giving 0.5 puts full at 9000. The second
        // value is capped at 4500 + 900 = 5400, which gives 0.6.
        Assert.Equal(0.6f, lcd.FilledSprite.fillAmount, 3);

        // A rate this large lets each value be taken at once, so only the blinking is under test.
        lcd.MaxSpeed = 1e9f;
        Color[] seen = new Color[4];
        for(int frame = 0; frame < 4; frame++)
        {
            GameObject.RunFrame(0.06f);
            lcd.Value = 8000;
            seen[frame] = lcd.EffectSprite1.color;
        }
        // 8000 is above the effect value, so the colour alternates: the effect colour on the first
        // and fourth 0.06 s frames, the normal colour between them.
        Assert.Equal(new Color[] { lcd.EffectColor1, normal, normal, lcd.EffectColor1 }, seen);
        lcd.Value = 1000;
        Assert.Equal(normal, lcd.EffectSprite1.color);

        // The object stays inactive until FilledSprite and the mid point are set, so the component
        // is enabled only once they are in place.
        GameObject go = new GameObject("LCD");   // with a mid point: each side on its own ratio
        go.SetActive(false);
        lcd = go.AddComponent<AnalogGaugeLCD>();
        lcd.FilledSprite = go.AddComponent<UISprite>();
        lcd.midValue = 1000;
        lcd.midFill = 0.5f;
        lcd.MaxSpeed = 1e9f;
        go.SetActive(true);
        lcd.Value = 500;
        // Below the mid point the fill follows its own ratio: 500 / 1000 × 0.5 = 0.25.
        Assert.Equal(0.25f, lcd.FilledSprite.fillAmount, 3);
        lcd.Value = 5000;
        Assert.Equal(0.75f, lcd.FilledSprite.fillAmount, 3);
    }

    [Fact]
    public void NeedleTurnsThroughItsThreeSegmentsWithinItsSpeed()
    {
        AnalogGaugeThree gauge = new RaceScene().Speedometer;
        Transform needle = gauge.needle.transform;
        gauge.Value = 25;
        // The first segment spans 0 to 50 and 135 to 180 degrees, so 25 gives 157.5.
        Assert.Equal(135f + 25f * 45f / 50f, needle.localRotation.eulerAngles.y, 1);
        gauge.MaxSpeed = 1000;
        GameObject.RunFrame(0.1f);
        gauge.Value = 65;
        // The higher MaxSpeed lets the value jump 40 in one tenth. The second segment spans 50 to
        // 80 and 180 to 200 degrees, so 65 gives 190.
        Assert.Equal(180f + 15f * 20f / 30f, needle.localRotation.eulerAngles.y, 1);
        gauge.Value = 95;
        Assert.Equal(200f + 15f * 100f / 25f, needle.localRotation.eulerAngles.y, 1);
        gauge.MaxSpeed = 100;
        gauge.Value = 0;    // 100 a second: 10 in a tenth
        // The move down from 95 stops at 85, which is 5 into the third segment: 200 + 5 × 4 = 220
        // degrees.
        Assert.Equal(200f + 5f * 100f / 25f, needle.localRotation.eulerAngles.y, 1);
    }
}
