using UnityEngine;

public class RPMMeterCircular : MonoBehaviour
{
    public float maxValue = 10000f;

    public void SetRMPLimitNumber(float aValue, float aFromValue, float aToValue, float aFromFill, float aToFill)
    {
    }

    public void SetRMPLimit(float aValue, float aFromValue, float aToValue, float aFromFill, float aToFill)
    {
    }

    public void SetRedline(float aValue, float aFromValue, float aToValue, float aFromFill, float aToFill)
    {
    }
}
