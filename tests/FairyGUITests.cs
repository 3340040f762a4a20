/*
 * Tests the FairyGUI helpers against the package files: initialisation with and without a language
 * pack, pooled spawn and despawn, spawning by type through a URL constant, and creating
 * full-screen views. The constructor runs before each test. It registers View for its URL and
 * initialises the UI again.
 */
using System;
using FairyGUI;
using UnityEngine;
using Utility.FairyGUI;
using Xunit;

public class View : GComponent
{
    public const string URL = "ui://Main/View";

    public static View CreateInstance()
    {
        return (View)UIPackage.CreateObjectFromURL(URL);
    }
}

// FairyGUI's state is static, so every test stays in this one class and runs in turn.
public class FairyGUITests
{
    public FairyGUITests()
    {
        UIObjectFactory.SetPackageItemExtension(View.URL, typeof(View));
        FairyGUICenter.InitUi(SystemLanguage.Unknown, "Main");
    }

    [Fact]
    public void InitUiLoadsPackagesAndLanguagePack()
    {
        // With Unknown the text is expected to come from the package item, and with English from
        // the language pack.
        Assert.Equal("Main view", View.CreateInstance().text);
        FairyGUICenter.InitUi(SystemLanguage.English, "Main");
        Assert.Equal("English view", View.CreateInstance().text);
    }

    [Fact]
    public void DespawnResetsAndParksAndSpawnReusesIt()
    {
        var item = FairyGUIPools.Spawn("Main", "Item");
        Assert.True(item.visible);
        GRoot.inst.AddChild(item);
        item.scale = new Vector2(2f, 2f);
        item.position = new Vector3 { x = 5f };
        item.rotation = 30f;
        item.data = "data";

        Assert.True(FairyGUIPools.Despawn(item));
        Assert.False(item.visible);
        Assert.Null(item.parent);
        // Despawn is expected to reset scale to 1, clear position, rotation and data, and detach
        // the item from its parent.
        Assert.Equal((1f, 0f, 0f, null), (item.scale.x, item.position.x, item.rotation, item.data));
        Assert.Equal("Pool_Item", item.displayObject.cachedTransform.parent.name);

        // The same instance comes back by URL, and Spawn is expected to take it off the pool
        // parent again.
        Assert.Same(item, FairyGUIPools.SpawnByUrl(UIPackage.GetItemURL("Main", "Item")));
        Assert.True(item.visible);
        Assert.Null(item.displayObject.cachedTransform.parent);
    }

    [Fact]
    public void DespawnRefusesNullIdleAndForeignObjects()
    {
        var item = FairyGUIPools.Spawn("Main", "Item");
        Assert.True(FairyGUIPools.Despawn(item));
        Assert.False(FairyGUIPools.Despawn(item));
        Assert.False(FairyGUIPools.Despawn(null));
        // A View belongs to another URL's pool, so this pool is expected to throw.
        Assert.Throws<Exception>(() => FairyGUIPools.GetPool(item.resourceURL).Despawn(FairyGUIPools.Spawn<View>()));
    }

    [Fact]
    public void SpawnByTypeUsesItsUrlField()
    {
        Assert.IsType<View>(FairyGUIPools.Spawn<View>());
        Assert.IsType<View>(FairyGUIPools.Spawn(typeof(View)));
        // Neither string nor GComponent declares a URL constant, so both calls are expected to
        // throw.
        Assert.Throws<Exception>(() => FairyGUIPools.Spawn(typeof(string)));
        Assert.Throws<Exception>(() => FairyGUIPools.Spawn<GComponent>());
    }

    [Fact]
    public void CreateViewIsHiddenFullScreenAndFollowsTheRoot()
    {
        var view = FairyGUIUtility.CreateView<View>();
        Assert.False(view.visible);
        Assert.Same(GRoot.inst, view.parent);
        Assert.Equal((1920f, 1080f), (view.width, view.height));
        // The view takes the root's new size, so it follows the root instead of copying its size
        // once.
        GRoot.inst.SetSize(800, 600);
        Assert.Equal((800f, 600f), (view.width, view.height));
        Assert.Throws<Exception>(() => FairyGUIUtility.CreateView<GComponent>());
    }
}
