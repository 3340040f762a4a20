/*
 * Holds settings types and a cache of them. SettingCenter keeps one instance per type and builds a
 * new one with the parameterless constructor on the first request, or whenever reload is true,
 * replacing the cached instance. SingletonSetting builds its own settings object once per
 * instance, and nothing links it to that cache.
 */
using System;
using System.Collections.Generic;

namespace Utility.SettingSystem
{
    /// <summary>
    /// The attributes only mark the fields of a settings window.
    /// </summary>
    public class SingletonSettingProjectOptionGroupAttribute : Attribute
    {
        public SingletonSettingProjectOptionGroupAttribute(string name, int order)
        {
        }
    }

    public class ProjectOptionAttribute : Attribute
    {
        public ProjectOptionAttribute(string label)
        {
        }
    }

    public class SingletonSettingObject<TSetting>
    {
    }

    public class SingletonSetting<TSettingObject> where TSettingObject : new()
    {
        public TSettingObject SettingObject { get; } = new TSettingObject();
    }

    public static class SettingCenter
    {
        private static readonly Dictionary<Type, object> settings = new Dictionary<Type, object>();

        public static T GetSetting<T>(bool reload) where T : new()
        {
            // With reload true, callers that kept the old instance still hold it, while later
            // calls get the new one.
            if (reload || !settings.TryGetValue(typeof(T), out var setting))
            {
                setting = new T();
                settings[typeof(T)] = setting;
            }
            return (T)setting;
        }
    }
}
