// Fades a widget in (activating it first) and out (deactivating it after).
public class FadeAnimatedEnable
{
    private UIWidget mWidget;

    public FadeAnimatedEnable(UIWidget aWidget, float aTransitionTime, float aDelayTime)
    {
        mWidget = aWidget;
    }

    public void Show(float aDuration, float aDelay, System.Action onComplete = null)
    {
        // Activated before the tween starts, because Run treats an inactive object as already
        // hidden and would skip the fade-in.
        mWidget.gameObject.SetActive(true);
        Run(TweenAlpha.Begin(mWidget.gameObject, aDuration, 1f), aDelay, false, onComplete);
    }

    public void Hide(float aDuration, float aDelay, System.Action onComplete = null)
    {
        Run(TweenAlpha.Begin(mWidget.gameObject, aDuration, 0f), aDelay, true, onComplete);
    }

    // Starts aTween after aDelay; once it is done, deactivates its object when asked, then calls onComplete.
    public static void Run(UITweener aTween, float aDelay, bool aDeactivate, System.Action onComplete)
    {
        aTween.delay = aDelay;
        aTween.SetOnFinished(()=>{
            // Deactivation comes before onComplete, so onComplete already sees the object
            // inactive.
            if(aDeactivate)
                aTween.gameObject.SetActive(false);
            if(onComplete != null)
                onComplete();
        });
        // A hidden object's tween never runs: it is hidden already.
        if(aTween.gameObject.activeSelf == false)
        {
            aTween.enabled = false;
            // A Hide of an inactive widget therefore completes at once, with no fade.
            if(onComplete != null)
                onComplete();
        }
    }
}
