/*
 * Gives each subclass one lazily made instance, on a new GameObject named after the type.
 */
using UnityEngine;

namespace Utility
{
    public class SingletonBehaviour<T> : MonoBehaviour where T : SingletonBehaviour<T>
    {
        private static T inst;

        public static T Inst => inst ?? (inst = new GameObject(typeof(T).Name).AddComponent<T>());
    }
}
