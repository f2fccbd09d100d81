// Stand-in for the Unity engine (UnityEngine): not the engine, but a plain replacement written from
// what the game's scripts call, so that they build and run here.
namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object. Once destroyed it converts to false and compares equal to null.
    /// </summary>
    public class Object
    {
        public string name;

        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            if (obj)
            {
                obj.MarkDestroyed();
            }
        }

        internal virtual void MarkDestroyed()
        {
            destroyed = true;
        }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b)
            {
                return !a && !b;
            }

            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object obj && this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
