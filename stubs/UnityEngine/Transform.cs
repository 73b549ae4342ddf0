// Stand-in for the Unity engine: Transform (parent, children, local and world placement) and RectTransform.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        internal Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + rotation * Vector3.Scale(lossyScale, point);
        }

        internal Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 s = lossyScale;
            Vector3 p = Quaternion.Inverse(rotation) * (point - position);
            return new Vector3(s.x != 0f ? p.x / s.x : 0f, s.y != 0f ? p.y / s.y : 0f, s.z != 0f ? p.z / s.z : 0f);
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            bool wasInScene = gameObject.InScene;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = newParent == null ? Vector3.one : newParent.lossyScale;
                localScale = new Vector3(ps.x != 0f ? scale.x / ps.x : 0f, ps.y != 0f ? scale.y / ps.y : 0f, ps.z != 0f ? scale.z / ps.z : 0f);
            }
            if (wasActive != gameObject.activeInHierarchy || wasInScene != gameObject.InScene)
            {
                Engine.Refresh(gameObject);
            }
        }

        // Self space, as Unity's default.
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        // A child name or a path "A/B"; a leading '/' starts from the scene roots.
        public Transform Find(string path)
        {
            string[] parts = path.Split('/');
            IEnumerable<Transform> level = children;
            int first = 0;
            if (path.StartsWith("/"))
            {
                var roots = new List<Transform>();
                foreach (GameObject go in Engine.Objects())
                {
                    if (go.transform.parent == null)
                    {
                        roots.Add(go.transform);
                    }
                }
                level = roots;
                first = 1;
            }
            Transform found = null;
            for (int i = first; i < parts.Length; i++)
            {
                found = null;
                foreach (Transform t in level)
                {
                    if (t.name == parts[i])
                    {
                        found = t;
                        break;
                    }
                }
                if (found == null)
                {
                    return null;
                }
                level = found.children;
            }
            return found;
        }
    }

    // Every GameObject's transform is one, so UI code can ask any object for it.
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);

        /// <summary>
        /// Here just the local x and y, where Unity measures it from the anchors, so the two agree
        /// only when the anchor point sits at the parent's pivot.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        /// <summary>
        /// Always centred on the local origin, as Unity's rect is for a pivot of (0.5, 0.5); there
        /// is no pivot here to move it.
        /// </summary>
        public Rect rect { get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); } }
    }
}
