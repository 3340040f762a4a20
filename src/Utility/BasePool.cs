/*
 * Keeps a stack of idle objects: Spawn pops one, or has the subclass create one when none is idle,
 * then lets the subclass prepare it with the given parameters. Despawn lets the subclass reset an
 * object and pushes it back. An object that is already idle is refused with false.
 */
using System.Collections.Generic;

namespace Utility.PoolSystem
{
    public class PoolEventContext
    {
        public object Parameters;
    }

    public abstract class BasePool
    {
        private readonly Stack<object> idleObjs = new Stack<object>();

        protected abstract object CreateObj();

        protected virtual void OnSpawnObj(object obj, PoolEventContext context)
        {
        }

        protected virtual void OnDespawnObj(object obj, PoolEventContext context)
        {
        }

        public object Spawn(object parameters = null)
        {
            var obj = idleObjs.Count > 0 ? idleObjs.Pop() : CreateObj();
            OnSpawnObj(obj, new PoolEventContext { Parameters = parameters });
            return obj;
        }

        public bool Despawn(object obj)
        {
            // The check keeps an object from sitting on the stack twice, where two later Spawn
            // calls would hand out the same instance.
            if (idleObjs.Contains(obj))
            {
                return false;
            }
            OnDespawnObj(obj, new PoolEventContext());
            idleObjs.Push(obj);
            return true;
        }
    }
}
