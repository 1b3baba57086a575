/// <summary>
/// Plain data holder for one dialog line: image name, speaker name, a color as an int, the dialog
/// text and a position value, set by constructor or properties.
/// </summary>
public class HeroDialogData
{
    public HeroDialogData()
    {
    }

    public HeroDialogData(string img, string name, int colorInt, string dialog, int pos)
    {
        this.img = img;
        this.name = name;
        this.colorInt = colorInt;
        this.dialog = dialog;
        this.pos = pos;
    }

    public string img { get; set; }

    public string name { get; set; }

    public int colorInt { get; set; }

    public string dialog { get; set; }

    public int pos { get; set; }
}
