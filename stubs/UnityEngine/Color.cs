// Stand-in for Unity's UnityEngine.Color.
namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float aR, float aG, float aB, float aA = 1f)
        {
            r = aR;
            g = aG;
            b = aB;
            a = aA;
        }
    }
}
