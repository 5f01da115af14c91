// Stand-in for Unity's UnityEngine.Quaternion: Euler turns about z, then x, then y, as Unity does.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float aX, float aY, float aZ, float aW)
        {
            x = aX;
            y = aY;
            z = aZ;
            w = aW;
        }

        public static Quaternion Euler(Vector3 aEuler)
        {
            float half = System.MathF.PI / 360f;
            float cx = System.MathF.Cos(aEuler.x * half), sx = System.MathF.Sin(aEuler.x * half);
            float cy = System.MathF.Cos(aEuler.y * half), sy = System.MathF.Sin(aEuler.y * half);
            float cz = System.MathF.Cos(aEuler.z * half), sz = System.MathF.Sin(aEuler.z * half);
            return new Quaternion(
                cy * sx * cz + sy * cx * sz,
                sy * cx * cz - cy * sx * sz,
                cy * cx * sz - sy * sx * cz,
                cy * cx * cz + sy * sx * sz);
        }

        public Vector3 eulerAngles
        {
            get
            {
                float toDegrees = 180f / System.MathF.PI;
                float ex = System.MathF.Asin(Mathf.Clamp(2f * (w * x - y * z), -1f, 1f));
                float ey = System.MathF.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
                float ez = System.MathF.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
                return new Vector3(Degrees(ex * toDegrees), Degrees(ey * toDegrees), Degrees(ez * toDegrees));
            }
        }

        private static float Degrees(float aAngle)
        {
            return aAngle < 0f ? aAngle + 360f : aAngle;
        }
    }
}
