// Stand-in for FairyGUI, which no registry serves: only the members that the library, its tests and the
// example call. A package is a text file under Resources, one item a line: `name` or `name=text`.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public enum RelationType
    {
        Size
    }

    public class DisplayObject
    {
        public Transform cachedTransform { get; } = new GameObject("DisplayObject").transform;
    }

    public class GObject
    {
        private readonly List<GObject> sizeFollowers = new List<GObject>();
        public bool visible = true, enabled = true;
        public Vector2 scale = new Vector2(1f, 1f);
        public Vector3 position;
        public float rotation;
        public object data;
        public string resourceURL, text;
        public GComponent parent { get; internal set; }
        public float width { get; private set; }
        public float height { get; private set; }
        public DisplayObject displayObject { get; } = new DisplayObject();

        public void SetSize(float width, float height)
        {
            this.width = width;
            this.height = height;
            foreach (var follower in sizeFollowers)
            {
                follower.SetSize(width, height);
            }
        }

        public void MakeFullScreen()
        {
            SetSize(GRoot.inst.width, GRoot.inst.height);
        }

        public void AddRelation(GObject target, RelationType relationType)
        {
            // The follower copies the target's size here, unlike FairyGUI, where a Size relation
            // adds the target's size change to the follower's own size.
            target.sizeFollowers.Add(this);
        }

        public void RemoveFromParent()
        {
            parent?.RemoveChild(this);
        }
    }

    public class GComponent : GObject
    {
        public GObject AddChild(GObject child)
        {
            // This stub only sets parent, unlike FairyGUI, which also adds the child to the
            // component's child list and display list.
            child.parent = this;
            return child;
        }

        public GObject RemoveChild(GObject child)
        {
            child.parent = null;
            return child;
        }
    }

    public class GRoot : GComponent
    {
        public static GRoot inst { get; } = new GRoot();

        private GRoot()
        {
            // The size is fixed here, unlike FairyGUI, where the root takes the screen size.
            SetSize(1920, 1080);
        }
    }

    public class PackageItem
    {
        public string name, text;
    }

    public class UIPackage
    {
        private static readonly Dictionary<string, PackageItem> items = new Dictionary<string, PackageItem>();
        private static Dictionary<string, string> strings = new Dictionary<string, string>();

        public static UIPackage AddPackage(string path)
        {
            var packageName = path.Substring(path.LastIndexOf('/') + 1);
            foreach (var line in Resources.Load<TextAsset>(path).text.Split('\n',
                         StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var parts = line.Split('=', 2);
                items[GetItemURL(packageName, parts[0])] =
                    new PackageItem { name = parts[0], text = parts.Length > 1 ? parts[1] : null };
            }
            return new UIPackage();
        }

        public static void RemoveAllPackages()
        {
            items.Clear();
        }

        public static void SetStringsSource(XML source)
        {
            strings = source.element.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
        }

        public static string GetItemURL(string packageName, string resourceName)
        {
            return "ui://" + packageName + "/" + resourceName;
        }

        public static PackageItem GetItemByURL(string url)
        {
            return items.GetValueOrDefault(url);
        }

        public static GObject CreateObjectFromURL(string url)
        {
            var item = GetItemByURL(url);
            var obj = (GObject)Activator.CreateInstance(UIObjectFactory.extensions.GetValueOrDefault(url, typeof(GComponent)));
            obj.resourceURL = url;
            // An unknown URL leaves item null, so this throws, unlike FairyGUI, which logs an
            // error and returns null.
            obj.text = strings.GetValueOrDefault(item.name, item.text);
            return obj;
        }
    }

    public static class UIObjectFactory
    {
        internal static readonly Dictionary<string, Type> extensions = new Dictionary<string, Type>();

        public static void SetPackageItemExtension(string url, Type type)
        {
            extensions[url] = type;
        }
    }
}

namespace FairyGUI.Utils
{
    public class XML
    {
        internal readonly XElement element;

        public XML(string text)
        {
            element = XElement.Parse(text);
        }
    }
}
