/*
 * Extension helpers for GComponent, plus a factory for full-screen views.
 */
using System;
using System.Reflection;
using UnityEngine;
using FairyGUI;

namespace Utility.FairyGUI
{
    public static class FairyGUIUtility
    {
        public static void SetEnable(this GComponent component, bool enabled)
        {
            component.enabled = enabled;
        }
        
        public static void SetVisible(this GComponent component, bool visible)
        {
            component.visible = visible;
        }
        
        /// <summary>
        /// Calls the view type's public static CreateInstance through reflection and throws if
        /// there is none. The new view is added hidden to GRoot, made full screen and kept sized
        /// with the root, so the caller decides when to show it.
        /// </summary>
        public static T CreateView<T>() where T : GComponent
        {
            var method = typeof(T).GetMethod("CreateInstance", BindingFlags.Public | BindingFlags.Static) ??
                         throw new Exception($"Cannot find CreateInstance function of {typeof(T)}");
            var view = (T) method.Invoke(null, null);
            view.visible = false;
            GRoot.inst.AddChild(view);
            view.MakeFullScreen();
            view.AddRelation(GRoot.inst, RelationType.Size);
            return view;
        }
    }
}
