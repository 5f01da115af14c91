// Stand-in for Unity's UnityEngine.Object: the engine is not rebuilt here, only what the scripts call.
namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach(var go in GameObject.sAll)
            {
                T found = go.GetComponent<T>();
                if(found != null && go.activeInHierarchy)
                    return found;
            }
            return null;
        }
    }
}
