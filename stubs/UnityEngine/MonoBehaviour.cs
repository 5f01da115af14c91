// Stand-in for Unity's UnityEngine.MonoBehaviour: the base of every script.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
    }
}
