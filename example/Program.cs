// Does the engine's part that Unity does in a game: starts the UI and calls the library. Run it in this folder,
// where Resources holds the package "Main" and the English language pack.
using System;
using FairyGUI;
using UnityEngine;
using Utility.FairyGUI;

UIObjectFactory.SetPackageItemExtension(MainView.URL, typeof(MainView));
FairyGUICenter.InitUi(args.Length > 0 ? Enum.Parse<SystemLanguage>(args[0]) : SystemLanguage.Unknown, "Main");
var view = FairyGUIUtility.CreateView<MainView>();
view.SetVisible(true);
Console.WriteLine($"View: {view.text}, {view.width}x{view.height}");
var item = FairyGUIPools.Spawn("Main", "Item");
FairyGUIPools.Despawn(item);
Console.WriteLine($"Despawned item parked under: {item.displayObject.cachedTransform.parent.name}");
Console.WriteLine($"Same item spawned again: {FairyGUIPools.Spawn("Main", "Item") == item}");

public class MainView : GComponent
{
    public const string URL = "ui://Main/View";

    public static MainView CreateInstance()
    {
        return (MainView)UIPackage.CreateObjectFromURL(URL);
    }
}
