// Stand-in for Unity's UnityEngine.Time: GameObject.RunFrame, the host's call, sets it each frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
    }
}
