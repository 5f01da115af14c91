/*
 * Shows and updates the game-over panel, fading its own widget through UIDialog's Fade rather than
 * ShowDialog. Because of that, the inherited countdown never starts here. Earnings must be set
 * before Show, which copies it into the label.
 */
using UnityEngine;

// The game-over panel: the race's earnings, the watch-video button and the carrier mode's bonus.
public class UIGameOverManager : UIDialog
{
    public int Earnings;
    public UILabel EarningsLabel;
    public UIWidget WatchVideoButton;
    public UILabel BonusLabel;

    public void Show(float aDuration, float aDelay, bool aShowWatchVideo, bool aWithEffect, System.Action onComplete = null)
    {
        EarningsLabel.text = Earnings.ToString();
        // Alpha is reset to 1 because HideWatchVideoButton may have faded the button out on an
        // earlier showing.
        WatchVideoButton.alpha = 1f;
        WatchVideoButton.gameObject.SetActive(aShowWatchVideo);
        // The cash sound is delayed until the fade-in ends. For example, a delay of 0.5 and a
        // duration of 0.3 start it at 0.8 seconds.
        if(aWithEffect && mSound != null)
            mSound.PlayCashSound(aDelay + aDuration);
        Fade().Show(aDuration, aDelay, onComplete);
    }

    public void DuplicateEarning(float aDuration)
    {
        // Doubles the amount in place: 150 becomes 300, and a second call makes it 600.
        Earnings *= 2;
        EarningsLabel.text = Earnings.ToString();
        if(mSound != null)
            mSound.PlayCashSound(0f);
    }

    public void HideWatchVideoButton(float aDuration)
    {
        new FadeAnimatedEnable(WatchVideoButton, aDuration, 0f).Hide(aDuration, 0f);
    }

    public void Hide(float aDuration, float aDelay, System.Action onComplete = null)
    {
        Fade().Hide(aDuration, aDelay, onComplete);
    }

    public void ShowCarrierModeBonusMenu(string aBonus, float aDuration, float aDelay)
    {
        BonusLabel.text = aBonus;
        new FadeAnimatedEnable(BonusLabel, aDuration, aDelay).Show(aDuration, aDelay);
    }
}
