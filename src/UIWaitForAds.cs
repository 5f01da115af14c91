// Waits for an advert: counts down to the time-out unless skipped first. No ad service is called: it only waits.
public class UIWaitForAds : UIDialog
{
    private System.Action mOnSkip;

    public void ShowWidget(float aTimeOut, System.Action onTimeOut, System.Action onSkip)
    {
        mOnSkip = onSkip;
        ShowDialog(aTimeOut, onTimeOut);
    }

    public void HideWidget(float aDuration, float aDelay, System.Action onComplete = null)
    {
        HideDialog(aDuration, aDelay, onComplete);
    }

    public void OnSkipButtonClicked()
    {
        Click(mOnSkip);
    }
}
