// The extra-life offer: accepted, rejected, or left until its time runs out.
public class UIExtraLife : UIDialog
{
    /// <summary>
    /// This callback is kept until a button is clicked. Click passes it to UIDialog's Answer, which
    /// ignores any click once the dialog has been answered.
    /// </summary>
    private System.Action mOnAccept;
    private System.Action mOnReject;

    public void ShowExtraLifeMenu(float aTimeOut, System.Action onAccept, System.Action onReject, System.Action onTimeOut)
    {
        mOnAccept = onAccept;
        mOnReject = onReject;
        // ShowDialog starts the countdown. When the countdown reaches zero, onTimeOut runs and
        // later button clicks do nothing.
        ShowDialog(aTimeOut, onTimeOut);
    }

    public void HideExtraLifeMenu(float aDuration, float aDelay, System.Action onComplete = null)
    {
        HideDialog(aDuration, aDelay, onComplete);
    }

    public void OnAcceptButtonClicked()
    {
        Click(mOnAccept);
    }

    public void OnRejectButtonClicked()
    {
        Click(mOnReject);
    }
}
