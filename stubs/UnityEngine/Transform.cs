// Stand-in for Unity's UnityEngine.Transform: position is the parent's position plus localPosition (rotation and scale stay out of it).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> mChildren = new List<Transform>();
        private Transform mParent;

        public Vector3 localPosition;
        public Quaternion localRotation = new Quaternion(0, 0, 0, 1);
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return mParent; }
            set
            {
                if(mParent != null)
                    mParent.mChildren.Remove(this);
                mParent = value;
                if(mParent != null)
                    mParent.mChildren.Add(this);
                gameObject.Refresh();
            }
        }

        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.position + localPosition; }
        }

        /// <summary>
        /// This only subtracts the world position, unlike Unity's InverseTransformPoint, which also
        /// undoes rotation and scale.
        /// </summary>
        public Vector3 InverseTransformPoint(Vector3 aPosition)
        {
            return aPosition - position;
        }
    }
}
