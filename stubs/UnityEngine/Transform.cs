// Stand-in for the Unity engine (UnityEngine): positions are world positions, and a child does not
// move with its parent, since nothing in the game's scripts needs it to.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position;
        public Vector3 localScale = Vector3.one;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }
    }
}
