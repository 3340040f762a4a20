/*
 * Pools FairyGUI objects that all come from one resource URL, on top of BasePool. New objects are
 * built with UIPackage.CreateObjectFromURL. On spawn an object is taken out of the pool holder and
 * made visible and enabled. On despawn it is hidden, detached, has its transform and data reset,
 * and is parked under the pool's transform. Despawn throws for objects made from another URL.
 */
using System;
using FairyGUI;
using UnityEngine;
using Utility.PoolSystem;

namespace Utility.FairyGUI
{
    public class FairyGUIPool : BasePool
    {

        private readonly Transform m_poolTransform;
        private readonly string m_url;


        public FairyGUIPool(string url, Transform poolTransform)
        {
            m_url = url;
            m_poolTransform = poolTransform;
        }

        protected override object CreateObj()
        {
            return UIPackage.CreateObjectFromURL(m_url);
        }

        protected override void OnSpawnObj(object obj, PoolEventContext context)
        {
            base.OnSpawnObj(obj, context);
            var gObject = (GObject) obj;
            // Takes the display object's transform out from under the pool holder, undoing the
            // last step of OnDespawnObj.
            gObject.displayObject.cachedTransform.ResetToParent(null, true);
            gObject.visible = true;
            gObject.enabled = true;
        }

        protected override void OnDespawnObj(object obj, PoolEventContext context)
        {
            base.OnDespawnObj(obj, context);
            var gObject = (GObject)obj;
            gObject.visible = false;
            gObject.enabled = false;
            gObject.RemoveFromParent();
            // Scale, position, rotation and data are reset so the next Spawn gets the object in a
            // default state, however it was last used.
            gObject.scale = new Vector2(1f, 1f);
            gObject.position = default;
            gObject.rotation = 0;
            gObject.data = null;
            gObject.displayObject.cachedTransform.ResetToParent(m_poolTransform, true);
        }

        public GObject Spawn(object parameters = null)
        {
            return (GObject)base.Spawn(parameters);
        }
        
        public T Spawn<T>(object parameters = null) where T : GObject
        {
            return (T) base.Spawn(parameters);
        }

        public bool Despawn(GObject obj)
        {
            // The URLs are compared as exact strings, so an object made from another URL throws
            // instead of joining this pool.
            if (obj.resourceURL != m_url)
            {
                throw new Exception("Url not matched");
            }
            return Despawn((object)obj);
        }
        
    }
}
