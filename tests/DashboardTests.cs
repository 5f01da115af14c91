using UnityEngine;
using Xunit;

// The engine's time and the game's singletons are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DashboardTests
{
    [Fact]
    public void StartHidesTheMenusAndHandsOnTheSoundController()
    {
        RaceScene scene = new RaceScene();
        GameObject.RunFrame(0.02f);

        Assert.False(scene.UI.PauseMenu.gameObject.activeSelf);
        Assert.False(scene.UI.BGSprite.gameObject.activeSelf);
        Assert.False(scene.UI.CrackedTexture.gameObject.activeSelf);
        scene.UI.PlayButtonSound();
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
        Assert.Equal(5400f / 9000f, lcd.FilledSprite.fillAmount, 3);

        lcd.MaxSpeed = 100000;
        GameObject.RunFrame(0.06f);
        Color[] seen = new Color[4];
        for(int frame = 0; frame < 4; frame++)
        {
            lcd.Value = 8000;
            seen[frame] = lcd.EffectSprite1.color;
            GameObject.RunFrame(0.06f);
        }
        Assert.Equal(new Color[] { lcd.EffectColor1, normal, normal, lcd.EffectColor1 }, seen);
        lcd.Value = 1000;
        Assert.Equal(normal, lcd.EffectSprite1.color);
    }

    [Fact]
    public void LCDWithAMidPointMapsEachSideOnItsOwnRatio()
    {
        GameObject go = new GameObject("LCD");
        go.SetActive(false);
        AnalogGaugeLCD lcd = go.AddComponent<AnalogGaugeLCD>();
        lcd.FilledSprite = go.AddComponent<UISprite>();
        lcd.midValue = 1000;
        lcd.midFill = 0.5f;
        lcd.MaxSpeed = 1e9f;
        go.SetActive(true);

        lcd.Value = 500;
        Assert.Equal(0.25f, lcd.FilledSprite.fillAmount, 3);
        lcd.Value = 5000;
        Assert.Equal(0.75f, lcd.FilledSprite.fillAmount, 3);
    }

    [Fact]
    public void NeedleTurnsThroughItsThreeSegmentsWithinItsSpeed()
    {
        AnalogGaugeThree gauge = new RaceScene().Speedometer;

        gauge.Value = 25;
        Assert.Equal(135f + 25f * 45f / 50f, NeedleAngle(gauge), 1);
        gauge.MaxSpeed = 1000;
        GameObject.RunFrame(0.1f);
        gauge.Value = 65;
        Assert.Equal(180f + 15f * 20f / 30f, NeedleAngle(gauge), 1);
        gauge.Value = 95;
        Assert.Equal(200f + 15f * 100f / 25f, NeedleAngle(gauge), 1);
        gauge.MaxSpeed = 100;
        gauge.Value = 0;    // 100 a second: 10 in a tenth
        Assert.Equal(200f + 5f * 100f / 25f, NeedleAngle(gauge), 1);
    }

    private static float NeedleAngle(AnalogGaugeThree aGauge)
    {
        return aGauge.needle.transform.localRotation.eulerAngles.y;
    }
}
