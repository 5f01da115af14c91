// Stand-in for Unity's UnityEngine.Behaviour: a component that can be enabled and disabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool mEnabled = true;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                mEnabled = value;
                if(gameObject != null)
                    Refresh();
            }
        }

        internal override bool IsEnabled()
        {
            return mEnabled;
        }
    }
}
