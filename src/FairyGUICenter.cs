/*
 * Sets up FairyGUI for the app. InitUi first drops every loaded package, then optionally installs
 * a language string table from Resources, then adds each named package through AddUIPackage.
 * Package and language-pack paths come from Setting, which is read from the setting center on
 * first use and cached in _setting.
 */
using System;
using System.Collections.Generic;
using Utility.ResourceSystem;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;



namespace Utility.FairyGUI
{
    public static class FairyGUICenter
    {
        /// <summary>
        /// FairyGUI配置
        /// </summary>
        private static FairyGUISetting _setting;

        //..属性
        public static GRoot Root => GRoot.inst;

        /// <summary>
        /// Fetched on the first read and kept in _setting, so later reads reuse the same instance.
        /// </summary>
        public static FairyGUISetting Setting => _setting ?? (_setting = SettingSystem.SettingCenter.GetSetting<FairyGUISetting>(false));

        private static GComponent defaultView;

        private static readonly List<string> loadedUIPackagesName = new List<string>();
        private static readonly List<UIPackage> loadedUIPackages = new List<UIPackage>();

        //..初始化
        public static void InitUi(SystemLanguage language = SystemLanguage.Unknown,
            params string[] packageNames)
        {
            DisposeUiPackage();
            // Unknown is the default and means no language pack, so the string source is left
            // unchanged. Any other value loads a TextAsset from the language-pack folder combined
            // with the enum name, for example Chinese.
            if (language != SystemLanguage.Unknown)
            {
                var languagePack = Resources.Load<TextAsset>(
                    PathUtility.Combine(Setting.ResourcePath_UILanguagePacks, language.ToString()));
                UIPackage.SetStringsSource(new XML(languagePack.text));
            }
            foreach (var name in packageNames)
            {
                AddUIPackage(name);
            }
        }

        //..方法

        private static void AddUIPackage(string name)
        {
            var package = UIPackage.AddPackage(PathUtility.Combine(Setting.ResourcePath_UIPackages, name));
            // The name list keeps each name only once, but loadedUIPackages gets an entry on every
            // call, so adding the same name twice stores the package twice.
            if (!loadedUIPackagesName.Contains(name))
            {
                loadedUIPackagesName.Add(name);
            }
            loadedUIPackages.Add(package);
        }

        //..方法

        private static void DisposeUiPackage()
        {
            // Only the package list is cleared here; the name list keeps its entries.
            loadedUIPackages.Clear();
            UIPackage.RemoveAllPackages();
        }
    }
}
