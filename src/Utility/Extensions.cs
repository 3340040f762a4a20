/*
 * Adds string and Transform helpers: a null-or-empty test, a lookup of a direct child by name that
 * creates the child when it is missing, and a reparent that resets local position, rotation and
 * scale.
 */
using UnityEngine;

namespace Utility
{
    public static class Extensions
    {
        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static Transform FindOrCreateChild(this Transform transform, string name)
        {
            var child = transform.Find(name);
            if (child == null)
            {
                child = new GameObject(name).transform;
                child.SetParent(transform, false);
            }
            return child;
        }

        public static Transform ResetToParent(this Transform transform, Transform parent, bool worldPositionStays)
        {
            transform.SetParent(parent, worldPositionStays);
            // The reset runs after SetParent, so these values are local to the new parent whatever
            // worldPositionStays kept.
            transform.localPosition = default;
            transform.localEulerAngles = default;
            transform.localScale = Vector3.one;
            return transform;
        }
    }
}
