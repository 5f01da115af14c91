// Stand-in for Unity's UnityEngine.Vector2.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float aX, float aY)
        {
            x = aX;
            y = aY;
        }
    }
}
