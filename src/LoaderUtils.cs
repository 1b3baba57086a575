using CommonUI.Display;

/// <summary>
/// Loads the UI's images by folder and name: LoadImage("/common/", "ui_common_x") is the file
/// /xSanguo/common/ui_common_x.png below the UI editor's root, kept in its resource maps;
/// LoadImageDirect reads the file again without keeping it. Art that is missing gives a blank
/// image; no name (a caller that has no image to show) gives none.
/// </summary>
public class LoaderUtils
{
    public const string IMG_DEFAULT_SUFFIX = ".png";

    public static Image LoadImage(string dir, string name)
    {
        return LoadImage(dir, name, IMG_DEFAULT_SUFFIX);
    }

    public static Image LoadImage(string dir, string name, string suffix)
    {
        if (name == null)
            return null;
        return XSanguoUIEditor.Instance.GetImage(PathOf(dir, name, suffix));
    }

    public static Image LoadImageDirect(string dir, string name, string suffix)
    {
        return XSanguoUIEditor.Instance.LoadImage(PathOf(dir, name, suffix));
    }

    static string PathOf(string dir, string name, string suffix)
    {
        return "/xSanguo" + dir + name + suffix;
    }
}
