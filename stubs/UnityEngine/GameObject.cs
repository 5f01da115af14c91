// Stand-in for Unity's UnityEngine.GameObject, with the one call the host makes each frame (RunFrame).
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static List<GameObject> sAll = new List<GameObject>();

        private List<Component> mComponents = new List<Component>();
        private bool mActiveSelf = true;

        public Transform transform { get; private set; }

        public GameObject(string aName)
        {
            name = aName;
            transform = new Transform();
            transform.gameObject = this;
            mComponents.Add(transform);
            sAll.Add(this);
        }

        public bool activeSelf
        {
            get { return mActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get { return mActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool aActive)
        {
            mActiveSelf = aActive;
            Refresh();
        }

        // Sends the life cycle's messages to this object's components, then its children's.
        internal void Refresh()
        {
            foreach(var component in mComponents.ToArray())
                component.Refresh();
            foreach(var child in transform.mChildren.ToArray())
                child.gameObject.Refresh();
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)System.Activator.CreateInstance(typeof(T));
            component.gameObject = this;
            mComponents.Add(component);
            component.Refresh();
            return component;
        }

        public T GetComponent<T>()
        {
            foreach(var component in mComponents)
            {
                if(component is T found)
                    return found;
            }
            return default(T);
        }

        // The host's call: one frame of aDeltaTime seconds. Start runs before a component's first Update.
        public static void RunFrame(float aDeltaTime)
        {
            // Both deltas get the same value and Time.time grows by it too, so unlike Unity, which
            // scales these by Time.timeScale, the time scale has no effect here.
            Time.deltaTime = aDeltaTime;
            Time.unscaledDeltaTime = aDeltaTime;
            Time.time += aDeltaTime;
            RunMessage(null);
            RunMessage("Update");
        }

        private static void RunMessage(string aName)
        {
            foreach(var go in sAll.ToArray())
            {
                foreach(var component in go.mComponents.ToArray())
                {
                    if(component.mEnabledSent && !component.mStarted)
                    {
                        component.mStarted = true;
                        component.SendMessage("Start");
                    }
                    if(component.mEnabledSent && aName != null)
                        component.SendMessage(aName);
                }
            }
        }
    }
}
