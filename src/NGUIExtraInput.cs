/// <summary>
/// The NGUIExtra text field: an NGUI input that the debug console and Util.isInputGUI recognise as
/// a field the player is typing into.
/// </summary>
public class NGUIExtraInput : UIInput
{
}
