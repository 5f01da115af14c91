using UnityEngine;

// A round RPM meter: its limit number, RPM limit and redline are sprite fills.
public class RPMMeterCircular : MonoBehaviour
{
    public float maxValue = 10000f;
    public UISprite RPMLimitNumberSprite;
    public UISprite RPMLimitSprite;
    public UISprite RedlineSprite;

    public void SetRPMLimitNumber(float aValue, float aFromValue, float aToValue, float aFromFill, float aToFill)
    {
        SetFill(RPMLimitNumberSprite, aValue, aFromValue, aToValue, aFromFill, aToFill);
    }

    public void SetRPMLimit(float aValue, float aFromValue, float aToValue, float aFromFill, float aToFill)
    {
        SetFill(RPMLimitSprite, aValue, aFromValue, aToValue, aFromFill, aToFill);
    }

    public void SetRedline(float aValue, float aFromValue, float aToValue, float aFromFill, float aToFill)
    {
        SetFill(RedlineSprite, aValue, aFromValue, aToValue, aFromFill, aToFill);
    }

    // aValue mapped linearly from [aFromValue, aToValue] onto [aFromFill, aToFill].
    private static void SetFill(UISprite aSprite, float aValue, float aFromValue, float aToValue, float aFromFill, float aToFill)
    {
        // Not clamped, so values outside the range give fills past the ends. Example: 7500 over
        // [7000, 10000] onto [0.1, 0.4] gives 0.1 + 500 * 0.3 / 3000 = 0.15. Equal from and to
        // values divide by zero.
        aSprite.fillAmount = aFromFill + (aValue - aFromValue) * (aToFill - aFromFill) / (aToValue - aFromValue);
    }
}
