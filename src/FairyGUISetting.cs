/*
 * Holds two project options, the Resources folders for UI packages and for language packs. They
 * are stored on a singleton setting object and read through FairyGUISetting, which FairyGUICenter
 * uses to build load paths.
 */
using UnityEngine;
using Utility.ResourceSystem;
using Utility.SettingSystem;

namespace Utility.FairyGUI
{
    [SingletonSettingProjectOptionGroup("FairyGUI", 0)]
    public class FairyGUISettingObject : SingletonSettingObject<FairyGUISetting>
    {
        [ProjectOption("资源路径-UI包")] public string resourcePath_uiPackages = "UIPackages/";
        [ProjectOption("资源路径-UI语言包")] public string resourcePath_uiLanguagePacks = "UILanguagePack/";
    }

    public class FairyGUISetting : SingletonSetting<FairyGUISettingObject>
    {
        public string ResourcePath_UIPackages => SettingObject.resourcePath_uiPackages;
        public string ResourcePath_UILanguagePacks => SettingObject.resourcePath_uiLanguagePacks;
    }
}
