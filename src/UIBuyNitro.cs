// The offer to buy nitro: accepted, or left until its time runs out.
public class UIBuyNitro : UIDialog
{
    private System.Action mOnAccept;

    public void ShowBuyNitroMenu(float aTimeOut, System.Action onAccept, System.Action onTimeOut)
    {
        mOnAccept = onAccept;
        ShowDialog(aTimeOut, onTimeOut);
    }

    public void HideBuyNitroMenu(float aDuration, float aDelay, System.Action onComplete = null)
    {
        HideDialog(aDuration, aDelay, onComplete);
    }

    public void OnAcceptButtonClicked()
    {
        Click(mOnAccept);
    }
}
