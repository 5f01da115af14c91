using UnityEngine;

// Slides a widget in to the place it stood when this was made, and out by the offset, off screen.
// position: +1 comes in from the offset's side, -1 leaves toward it.
public class PositionAnimatedEnable
{
    private UIWidget mWidget;
    private Vector3 mShownPosition;
    private Vector3 mOffset;

    public PositionAnimatedEnable(UIWidget aWidget, Vector3 aOffset)
    {
        mWidget = aWidget;
        mShownPosition = aWidget.transform.localPosition;
        mOffset = aOffset;
    }

    public void Show(float aDuration, float aDelay, System.Action onComplete = null, System.Action onStart = null, int position = +1)
    {
        if(mWidget.gameObject.activeSelf == false)
        {
            mWidget.transform.localPosition = mShownPosition + mOffset * position;
            mWidget.gameObject.SetActive(true);
        }
        FadeAnimatedEnable.Run(TweenPosition.Begin(mWidget.gameObject, aDuration, mShownPosition), aDelay, false, onComplete);
    }

    public void Hide(float aDuration, float aDelay, System.Action onComplete = null, System.Action onStart = null, int position = -1)
    {
        FadeAnimatedEnable.Run(TweenPosition.Begin(mWidget.gameObject, aDuration, mShownPosition - mOffset * position), aDelay, true, onComplete);
    }
}
