// Stand-in for Unity's UnityEngine.Screen: the size of the window, in pixels.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }
}
