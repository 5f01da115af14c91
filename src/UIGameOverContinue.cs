// The offer to continue the race for coins or for a video: accepted, rejected, the video, or the time running out.
public class UIGameOverContinue : UIDialog
{
    public UILabel CoinLabel;
    public UIWidget WatchVideoButton;

    private System.Action mOnAccept;
    private System.Action mOnReject;
    private System.Action mOnWatchVideo;

    public void ShowGameOverContinueMenu(float aTimeOut, int aCoinCount, bool aShowVideoContinue, bool aDontShowCoin,
                                         System.Action onAccept, System.Action onReject,
                                         System.Action onWatchVideo, System.Action onTimeOut)
    {
        // The count is written even when the label is hidden. aDontShowCoin set to true hides the
        // label.
        CoinLabel.text = aCoinCount.ToString();
        CoinLabel.gameObject.SetActive(aDontShowCoin == false);
        // The video button is shown only when aShowVideoContinue is true, but its callback stays
        // stored either way.
        WatchVideoButton.gameObject.SetActive(aShowVideoContinue);
        mOnAccept = onAccept;
        mOnReject = onReject;
        mOnWatchVideo = onWatchVideo;
        ShowDialog(aTimeOut, onTimeOut);
    }

    public void HideGameOverContinueMenu(float aDuration, float aDelay, System.Action onComplete = null)
    {
        HideDialog(aDuration, aDelay, onComplete);
    }

    /// <summary>
    /// Whichever answer comes first hides the dialog and runs its callback. After that, a second
    /// click or the time running out does nothing.
    /// </summary>
    public void OnAcceptButtonClicked()
    {
        Click(mOnAccept);
    }

    public void OnRejectButtonClicked()
    {
        Click(mOnReject);
    }

    public void OnWatchVideoButtonClicked()
    {
        // Watching the video closes the dialog the same way, and the callback itself must start
        // the video.
        Click(mOnWatchVideo);
    }
}
