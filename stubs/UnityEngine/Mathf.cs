// Stand-in for Unity's UnityEngine.Mathf.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Clamp(float aValue, float aMin, float aMax)
        {
            return aValue < aMin ? aMin : (aValue > aMax ? aMax : aValue);
        }

        public static float Clamp01(float aValue)
        {
            return Clamp(aValue, 0f, 1f);
        }

        public static float Abs(float aValue)
        {
            return System.MathF.Abs(aValue);
        }

        public static float Lerp(float aFrom, float aTo, float aFactor)
        {
            return aFrom + (aTo - aFrom) * Clamp01(aFactor);
        }

        public static int CeilToInt(float aValue)
        {
            return (int)System.MathF.Ceiling(aValue);
        }
    }
}
