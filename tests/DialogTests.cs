/*
 * Drives the race scene's pop-up dialogs through UIManager and checks, frame by frame, when each
 * one appears, which callbacks it fires and when it and the shared background sprite go away. Each
 * test builds a fresh scene with Started and moves time on with Frames, so the asserts depend on
 * how many frames pass between calls. Callbacks append words to a string or bump a counter, so the
 * order of the recorded answers is part of what is checked.
 */
using Xunit;
using static HudTests;
using static RaceScene;

public class DialogTests
{
    [Fact]
    public void GameOverComesAfterTheBackgroundWithItsEarningsAndLeavesOnAClick()
    {
        RaceScene scene = Started();
        UIManager ui = scene.UI;
        UIGameOverManager over = ui.mGameOverManager;
        // Set before the dialog is shown; doubling these 150 later gives the 300 expected in the
        // label.
        over.Earnings = 150;
        ui.ShowGameOverMenu(true, true);
        Frames(1);
        Assert.False(Shown(over));   // the background comes first
        // Five frames after the call, the dialog, its video button and the cash sound are all on.
        Frames(4);
        Assert.True(Shown(over) && Shown(over.WatchVideoButton) && scene.Sound.CashSound.isPlaying);
        ui.DuplicateGameOverEarnings();
        ui.HideGameOverWatchVideoButton();
        // The bonus text passed here appears unchanged in BonusLabel, after the doubled earnings.
        ui.ShowCarrierModeBonusMenu("+500", 0, 0);
        Frames(2);
        Assert.Equal("300 +500", over.EarningsLabel.text + " " + over.BonusLabel.text);
        Assert.False(Shown(over.WatchVideoButton));
        // The restart click takes away both the dialog and the background within three frames.
        ui.OnGameOverRestartButtonClicked();
        Frames(3);
        Assert.False(Shown(over) || Shown(ui.BGSprite));
        Assert.True(scene.Sound.ButtonSound.isPlaying);
    }

    [Fact]
    public void ExtraLifeTakesOneAnswerAndOnlyAnAcceptanceTakesTheBackground()
    {
        UIManager ui = Started().UI;
        string answers = "";
        // Each callback adds one word, so the final string shows which answer each of the three
        // showings produced, in order.
        System.Action accept = () => answers += "accept ", reject = () => answers += "reject ", timeOut = () => answers += "timeout ";
        ui.ShowExtraLifeMenu(1, accept, reject, timeOut);
        Frames(3);
        Assert.True(ui.IsExtraLifeActive() && ui.mExtraLifeMenu.SecondsLabel.text == "1");
        ui.mExtraLifeMenu.OnAcceptButtonClicked();
        // After an acceptance and fifteen frames, the dialog and the background are both gone.
        Frames(15);
        Assert.False(ui.IsExtraLifeActive() || Shown(ui.BGSprite));
        // This showing is left unanswered, so its timeout callback supplies the middle word of the
        // expected string.
        ui.ShowExtraLifeMenu(1, accept, reject, timeOut);
        Frames(15);
        ui.ShowExtraLifeMenu(1, accept, reject, timeOut);
        Frames(3);
        // Rejecting and then hiding with true as the second argument leaves the background shown,
        // unlike the acceptance above.
        ui.RejectExtraLifeMenu();
        ui.HideExtraLifeMenu(null, true);
        Frames(15);
        Assert.Equal("accept timeout reject ", answers);
        Assert.True(Shown(ui.BGSprite) && !Shown(ui.mExtraLifeMenu));
    }

    [Fact]
    public void BuyNitroIsActiveUntilAcceptedWithAClickOrHidden()
    {
        RaceScene scene = Started();
        int accepted = 0;
        scene.UI.ShowBuyNitroMenu(5, () => accepted++, null);
        Assert.True(scene.UI.IsBuyNitroActive());
        // Clicked twice, yet the counter ends at 1, so only the first acceptance reaches the
        // callback.
        scene.UI.mButNitroMenu.OnAcceptButtonClicked();
        scene.UI.mButNitroMenu.OnAcceptButtonClicked();
        Assert.True(accepted == 1 && scene.Sound.ButtonSound.isPlaying);   // the sound handed on at start
        scene.UI.ShowBuyNitroMenu(5, null, null);
        // Shown again with null callbacks and hidden straight away; after three frames it is
        // neither active nor shown.
        scene.UI.HideBuyNitroMenu();
        Frames(3);
        Assert.False(scene.UI.IsBuyNitroActive() || Shown(scene.UI.mButNitroMenu));
    }

    [Fact]
    public void ContinueShowsThePriceAndTheVideoOnlyAsAsked()
    {
        UIManager ui = Started().UI;
        UIGameOverContinue menu = ui.mGameOverContinue;
        string answers = "";
        // With the third flag true and the fourth false, the video button and the price of 40
        // coins are both shown.
        ui.ShowGameOverContinueMenu(5, 40, true, false, null, null, () => answers += "video ", null);
        Frames(3);
        Assert.True(ui.IsGameOverContinueActive() && Shown(menu.WatchVideoButton) && menu.CoinLabel.text == "40");
        menu.OnWatchVideoButtonClicked();
        // With the flags swapped, neither the video button nor the price label is shown.
        ui.ShowGameOverContinueMenu(5, 40, false, true, null, () => answers += "reject", null, null);
        Frames(3);
        Assert.False(Shown(menu.WatchVideoButton) || Shown(menu.CoinLabel));
        ui.RejectOverContinueMenu();
        ui.HideGameOverContinueMenu();
        Frames(3);
        Assert.Equal("video reject", answers);
        Assert.False(ui.IsGameOverContinueActive() || Shown(menu));
    }

    [Fact]
    public void WaitForAdsEndsOnSkipBeforeItsTime()
    {
        UIManager ui = Started().UI;
        string answers = "";
        // The wait lasts 1 second, but skip is clicked after three frames; fifteen more frames
        // pass and no "timeout" is added.
        ui.ShowUIWaitForAds(1, () => answers += "timeout", () => answers += "skip");
        Frames(3);
        ui.mUIWaitForAds.OnSkipButtonClicked();
        Frames(15);
        Assert.Equal("skip", answers);
        Assert.False(Shown(ui.mUIWaitForAds));
    }
}
