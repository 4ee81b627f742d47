// Stand-in for Unity's Transform and RectTransform (engine not available here): the parent/child
// hierarchy with local position, rotation and scale; world values are computed through the parents.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform m_parent;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>
        /// No setter here, so a parent can only be changed through SetParent; Unity's
        /// Transform.parent can also be set.
        /// </summary>
        public Transform parent
        {
            get { return m_parent; }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform p) { SetParent(p, true); }

        // With worldPositionStays the world position, rotation and scale are kept.
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            Attach(p);
            if (worldPositionStays)
            {
                localPosition = m_parent == null ? wp : m_parent.InverseTransformPoint(wp);
                localRotation = m_parent == null ? wr : Quaternion.Inverse(m_parent.rotation) * wr;
                localScale = m_parent == null ? ws : Div(ws, m_parent.lossyScale);
            }
            EngineLoop.AwakeTree(this);
        }

        void Attach(Transform p)
        {
            if (m_parent != null) m_parent.children.Remove(this);
            m_parent = p == null ? null : p;
            if (m_parent != null) m_parent.children.Add(this);
        }

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
            set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        /// <summary>
        /// Read-only here; Unity's rotation has a setter.
        /// </summary>
        public Quaternion rotation
        {
            get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
        }

        /// <summary>
        /// Internal in this stub; Unity's lossyScale is public.
        /// </summary>
        internal Vector3 lossyScale
        {
            get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 q = localPosition + localRotation * Vector3.Scale(localScale, p);
            return m_parent == null ? q : m_parent.TransformPoint(q);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 q = m_parent == null ? p : m_parent.InverseTransformPoint(p);
            return Div(Quaternion.Inverse(localRotation) * (q - localPosition), localScale);
        }

        static Vector3 Div(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }

        // A direct child by name, or a "a/b/c" path below this transform; inactive children count.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.children.Find(c => c.name == part && !c.destroyed);
                if (t == null) return null;
            }
            return t;
        }

        internal void Detach() { Attach(null); }

        internal virtual void CopyLocal(Transform from, Transform newParent)
        {
            Attach(newParent);
            localPosition = from.localPosition;
            localRotation = from.localRotation;
            localScale = from.localScale;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }

        internal override void CopyLocal(Transform from, Transform newParent)
        {
            base.CopyLocal(from, newParent);
            offsetMin = ((RectTransform)from).offsetMin;
            offsetMax = ((RectTransform)from).offsetMax;
        }
    }
}
