using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;

/// <summary>
/// What the tutorial shows over a form: the component the player is led to (curCompment) and the
/// guide's words beside the spot it points at. It takes no touches itself, so the tap reaches the
/// form under it.
/// </summary>
public class UETutoialRenderLayer : DisplayNode
{
    public UICompment curCompment;

    private UELabel lblWords;

    /// <param name="spot">The spot pointed at, in the parent's coordinates.</param>
    public UETutoialRenderLayer(UICompment target, string words, Point2D spot) : base("UETutoialRenderLayer")
    {
        curCompment = target;
        Enable = false;
        X = spot.x;
        Y = spot.y;
        lblWords = new UELabel();
        lblWords.Name = "lbl_yindao";
        lblWords.Text = words ?? string.Empty;
        AddChild(lblWords);
    }
}
