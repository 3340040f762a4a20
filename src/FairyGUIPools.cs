/*
 * Global registry of FairyGUIPool instances, one per resource URL, created lazily and kept in
 * static dictionaries. Every Spawn overload resolves a URL and hands off to that URL's pool. The
 * URL can be given directly, built from package and resource names, or read from a type's URL
 * field. Despawn sends an object back to the pool of its own resourceURL. Each new pool parks its
 * objects under a child transform of the singleton.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;

namespace Utility.FairyGUI
{
    public class FairyGUIPools : SingletonBehaviour<FairyGUIPools>
    {

        private static readonly Dictionary<string, FairyGUIPool> PoolDict=new Dictionary<string, FairyGUIPool>();
        private static readonly Dictionary<Type, string> UrlDict=new Dictionary<Type, string>();

        public static FairyGUIPool GetPool(string url)
        {
            if (!PoolDict.TryGetValue(url, out var pool))
            {
                // The holder is named "Pool_" plus the item's name, so an item named Button gets
                // Pool_Button under the singleton's transform.
                var tf=Inst.transform.FindOrCreateChild("Pool_"+UIPackage.GetItemByURL(url).name);
                pool = new FairyGUIPool(url, tf);
                PoolDict[url] = pool;
            }
            return pool;
        }

        /// <summary>
        /// Resolves a type's URL. The type must derive from GObject and have a field named URL
        /// holding a non-empty string, or this throws. The result is cached per type, so reflection
        /// runs once for each type.
        /// </summary>
        private static string GetTypeUrl(Type type)
        {
            if (!UrlDict.TryGetValue(type,out var url))
            {
                if (!type.IsSubclassOf(typeof(GObject)))
                {
                    throw new Exception($"Type is not subclass of GObject: {type}");
                }
                // GetField with no binding flags finds public static fields and constants. If the
                // field is missing, the value here is null, and the next check rejects it.
                url = type.GetField("URL")?.GetValue(null) as string;
                if (url.IsNullOrEmpty())
                {
                    throw new Exception($"Cannot find URL from type: {type}");
                }
                UrlDict[type] = url;
            }
            return url;
        }

        public static GObject SpawnByUrl(string url, object parameters = null)
        {
            return GetPool(url).Spawn(parameters);
        }

        public static T SpawnByUrl<T>(string url,object parameters = null) where T : GObject
        {
            return GetPool(url).Spawn<T>(parameters);
        }
        
        public static GObject Spawn(string packageName, string resourceName, object parameters = null)
        {
            return SpawnByUrl(UIPackage.GetItemURL(packageName, resourceName), parameters);
        }
        
        public static T Spawn<T>(string packageName, string resourceName, object parameters = null) where T : GObject
        {
            return SpawnByUrl<T>(UIPackage.GetItemURL(packageName, resourceName), parameters);
        }

        public static GObject Spawn(Type type, object parameters = null)
        {
            return GetPool(GetTypeUrl(type)).Spawn(parameters);
        }
        
        public static T Spawn<T>(object parameters = null) where T : GObject
        {
            return GetPool(GetTypeUrl(typeof(T))).Spawn<T>(parameters);
        }

        public static bool Despawn(GObject obj)
        {
            // Null is reported as false rather than thrown. Any other object goes to the pool for
            // its own resourceURL, created if needed, so the URL check in FairyGUIPool.Despawn
            // matches.
            if (obj == null)
            {
                return false;
            }
            return GetPool(obj.resourceURL).Despawn(obj);
        }
    }
}
