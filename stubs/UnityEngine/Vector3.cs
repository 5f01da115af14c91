// Stand-in for Unity's UnityEngine.Vector3.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float aX, float aY, float aZ)
        {
            x = aX;
            y = aY;
            z = aZ;
        }

        public static Vector3 operator +(Vector3 aLeft, Vector3 aRight)
        {
            return new Vector3(aLeft.x + aRight.x, aLeft.y + aRight.y, aLeft.z + aRight.z);
        }

        public static Vector3 operator -(Vector3 aLeft, Vector3 aRight)
        {
            return new Vector3(aLeft.x - aRight.x, aLeft.y - aRight.y, aLeft.z - aRight.z);
        }

        public static Vector3 operator *(Vector3 aVector, float aScale)
        {
            return new Vector3(aVector.x * aScale, aVector.y * aScale, aVector.z * aScale);
        }
    }
}
