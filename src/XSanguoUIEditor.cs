using System.Collections.Generic;
using System.Text;
using System.Xml;
using CommonUI.Cell;
using CommonUI.Display;
using CommonUI.Editor;
using CommonUI.Loader;
using CommonUI_Unity3D.Impl;
using UnityEngine;

/// <summary>
/// The game's layout editor and resource cache. Layouts are under RES_PARENT_PATH/xml; other UI
/// resources (images, sprite atlases) are kept by their path below GetRoot(), e.g.
/// "/xSanguo/icons/spicon/x.png", in one of two maps: the static map for paths under the prefixes
/// given to setStaticResPaths, which only CleanResourceMap with cleanStatic empties, and the dynamic
/// map for the rest. Cleaning skips what is held (HoldonRes) and what the onCleanRes listeners put
/// into the exclude list; story resources (paths holding "/story/") are cleaned on their own by
/// CleanStoryMap.
/// </summary>
public class XSanguoUIEditor : UIEditor
{
    public const string RES_PARENT_PATH = "/ui_edit";

    public delegate void DelegateOnCleanRes(HashSet<string> excludeList);

    private static XSanguoUIEditor instance;

    public DelegateOnCleanRes onCleanRes;
    /// <summary>How many times each resource is held; held resources are not cleaned.</summary>
    public Dictionary<string, int> mHoldonRes = new Dictionary<string, int>();
    /// <summary>The sprite atlas of the emoticons used in rich text.</summary>
    public string XmlPathEmotion = "xSanguo/effect/biaoqing/output/biaoqing.xml";

    private CPJResource cpjEmotion;
    private string[] staticResPaths = new string[0];
    private Dictionary<string, object> staticMap = new Dictionary<string, object>();
    private Dictionary<string, object> dynamicMap = new Dictionary<string, object>();
    private Dictionary<string, XmlElement> xmlCache = new Dictionary<string, XmlElement>();

    public XSanguoUIEditor(string root) : base(root)
    {
    }

    public static XSanguoUIEditor Instance
    {
        get
        {
            if (instance == null)
                instance = new XSanguoUIEditor(RES_PARENT_PATH);
            return instance;
        }
    }

    public string GetRoot()
    {
        return RES_PARENT_PATH;
    }

    public CPJResource CpjEmotion
    {
        get
        {
            if (cpjEmotion == null)
                LoadCpjEmotion();
            return cpjEmotion;
        }
    }

    public void LoadCpjEmotion()
    {
        cpjEmotion = CreateAtlas(XmlPathEmotion);
    }

    public void setStaticResPaths(string[] paths)
    {
        staticResPaths = paths ?? new string[0];
    }

    /// <summary>
    /// The layout file's root element, read once and kept until CleanXMLCache.
    /// </summary>
    public XmlElement Preload(string path)
    {
        XmlElement root;
        if (xmlCache.TryGetValue(path, out root))
            return root;
        byte[] data = UnityDriver.LoadData(path);
        if (data == null)
            return null;
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(Encoding.UTF8.GetString(data).TrimStart('\uFEFF'));
        root = doc.DocumentElement;
        xmlCache[path] = root;
        return root;
    }

    public void CleanXMLCache()
    {
        xmlCache.Clear();
    }

    /// <summary>
    /// The image at path below the root, kept in the maps; a missing file gives a blank image.
    /// </summary>
    public Image GetImage(string path)
    {
        object res = Find(path);
        Image image = res as Image;
        if (image == null)
        {
            image = LoadImage(path);
            Keep(path, image);
        }
        return image;
    }

    /// <summary>
    /// The image at path below the root, read again and not kept; a missing file gives a blank image.
    /// </summary>
    public Image LoadImage(string path)
    {
        Texture2D texture = new Texture2D(1, 1);
        byte[] data = UnityDriver.LoadData(GetRoot() + path);
        if (data != null)
            texture.LoadImage(data);
        return new UnityImage(path, texture);
    }

    public AbstractLoader AddImage(string path)
    {
        return AddAtlas(path);
    }

    /// <summary>
    /// The loader of the sprite atlas at path (relative to the root, without the leading '/').
    /// </summary>
    public AbstractLoader AddAtlas(string path)
    {
        string key = "/" + path;
        AbstractLoader loader = Find(key) as AbstractLoader;
        if (loader == null)
        {
            loader = new CPJLoader(GetRoot() + key);
            Keep(key, loader);
        }
        return loader;
    }

    public CPJResource CreateAtlas(string path)
    {
        return AddAtlas(path).GetAtlasResource(GetRoot() + "/" + path);
    }

    object Find(string key)
    {
        object res;
        if (staticMap.TryGetValue(key, out res) || dynamicMap.TryGetValue(key, out res))
            return res;
        return null;
    }

    void Keep(string key, object res)
    {
        if (IsStatic(key))
            staticMap[key] = res;
        else
            dynamicMap[key] = res;
    }

    bool IsStatic(string key)
    {
        foreach (string prefix in staticResPaths)
        {
            if (key.StartsWith(prefix))
                return true;
        }
        return false;
    }

    static bool IsStory(string key)
    {
        return key.Contains("/story/");
    }

    public void HoldonRes(string path)
    {
        int count;
        mHoldonRes.TryGetValue(path, out count);
        mHoldonRes[path] = count + 1;
    }

    public void UnHoldRes(string path)
    {
        int count;
        if (!mHoldonRes.TryGetValue(path, out count))
            return;
        if (count <= 1)
            mHoldonRes.Remove(path);
        else
            mHoldonRes[path] = count - 1;
    }

    /// <summary>
    /// Lets go of every held resource; with cleanNow the dynamic map is cleaned at once.
    /// </summary>
    public void CleanHoldonRes(bool cleanNow)
    {
        mHoldonRes.Clear();
        if (cleanNow)
            CleanResourceMap(true);
    }

    public void CleanResource(string path)
    {
        Release(staticMap, path);
        Release(dynamicMap, path);
    }

    /// <summary>
    /// Drops the kept resources that are neither held nor excluded by the onCleanRes listeners: the
    /// dynamic map's with cleanDynamic, the static map's with cleanStatic.
    /// </summary>
    public void CleanResourceMap(bool cleanDynamic, bool cleanStatic = false)
    {
        HashSet<string> exclude = new HashSet<string>(mHoldonRes.Keys);
        if (onCleanRes != null)
            onCleanRes(exclude);
        if (cleanDynamic)
            Clean(dynamicMap, exclude, false);
        if (cleanStatic)
            Clean(staticMap, exclude, false);
    }

    public void CleanStoryMap()
    {
        HashSet<string> exclude = new HashSet<string>(mHoldonRes.Keys);
        Clean(dynamicMap, exclude, true);
        Clean(staticMap, exclude, true);
    }

    /// <summary>
    /// Drops everything kept but what is held.
    /// </summary>
    public void CleanMap()
    {
        HashSet<string> exclude = new HashSet<string>(mHoldonRes.Keys);
        Clean(dynamicMap, exclude, false);
        Clean(staticMap, exclude, false);
    }

    void Clean(Dictionary<string, object> map, HashSet<string> exclude, bool storyOnly)
    {
        foreach (string key in new List<string>(map.Keys))
        {
            if (exclude.Contains(key) || (storyOnly && !IsStory(key)))
                continue;
            Release(map, key);
        }
    }

    static void Release(Dictionary<string, object> map, string key)
    {
        object res;
        if (!map.TryGetValue(key, out res))
            return;
        map.Remove(key);
        Image image = res as Image;
        if (image != null)
            image.Dispose();
    }

    public int GetMapCount(bool countStatic, bool countDynamic)
    {
        return (countStatic ? staticMap.Count : 0) + (countDynamic ? dynamicMap.Count : 0);
    }

    public void DumpDynamicMapInfo()
    {
        Dump("dynamic", dynamicMap);
    }

    public void DumpStaticMapInfo()
    {
        Dump("static", staticMap);
    }

    static void Dump(string name, Dictionary<string, object> map)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("XSanguoUIEditor ").Append(name).Append(" map: ").Append(map.Count);
        foreach (string key in map.Keys)
            sb.Append('\n').Append(key);
        Debug.Log(sb.ToString());
    }
}
