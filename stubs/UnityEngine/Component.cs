// Stand-in for Unity's UnityEngine.Component: a part of a GameObject, with the life cycle's bookkeeping.
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        internal bool mAwoken;
        internal bool mEnabledSent;
        internal bool mStarted;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual bool IsEnabled()
        {
            return true;
        }

        // Sends Awake, OnEnable and OnDisable as the object's active state and the component's enabled flag ask.
        internal void Refresh()
        {
            bool active = gameObject.activeInHierarchy;
            if(active && !mAwoken)
            {
                mAwoken = true;
                SendMessage("Awake");
            }
            bool live = active && IsEnabled();
            if(live != mEnabledSent)
            {
                mEnabledSent = live;
                SendMessage(live ? "OnEnable" : "OnDisable");
            }
        }

        // Calls the named method without parameters, private ones and base classes' included.
        internal void SendMessage(string aName)
        {
            for(System.Type type = GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(aName, BindingFlags.Instance | BindingFlags.Public |
                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                if(method != null)
                {
                    method.Invoke(this, null);
                    return;
                }
            }
        }
    }
}
