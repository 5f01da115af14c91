using UnityEngine;

// What the race's dialogs share: the click, their own widget faded in and out, and a countdown.
// An answer (a button, or the time running out) closes the dialog and calls its callback, once.
public class UIDialog : MonoBehaviour
{
    public UILabel SecondsLabel;
    public float TransitionTime = 0.18f;

    protected IMenuSoundInterface mSound;
    private float mTimeLeft;
    private System.Action mOnTimeOut;
    private bool mActive;

    public void SetSoundInterface(IMenuSoundInterface aSound)
    {
        mSound = aSound;
    }

    public bool IsActive()
    {
        return mActive;
    }

    protected FadeAnimatedEnable Fade()
    {
        return new FadeAnimatedEnable(GetComponent<UIWidget>(), TransitionTime, 0f);
    }

    protected void ShowDialog(float aTimeOut, System.Action onTimeOut)
    {
        mTimeLeft = aTimeOut;
        mOnTimeOut = onTimeOut;
        mActive = true;
        Fade().Show(TransitionTime, 0f);
    }

    protected void HideDialog(float aDuration, float aDelay, System.Action onComplete)
    {
        mActive = false;
        Fade().Hide(aDuration, aDelay, onComplete);
    }

    // A pressed button: the click, then its answer.
    protected void Click(System.Action aAnswer)
    {
        if(mSound != null)
            mSound.PlayButtonSound();
        Answer(aAnswer);
    }

    private void Answer(System.Action aAnswer)
    {
        if(mActive == false)
            return;
        HideDialog(TransitionTime, 0f, null);
        if(aAnswer != null)
            aAnswer();
    }

    void Update()
    {
        if(mActive == false)
            return;
        mTimeLeft -= Time.deltaTime;
        SecondsLabel.text = Mathf.CeilToInt(mTimeLeft).ToString();
        if(mTimeLeft <= 0f)
            Answer(mOnTimeOut);
    }
}
