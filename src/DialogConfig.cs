/// <summary>
/// Holds one SceneDialog row: five dialogue strings, each paired with an array that
/// PvEDialogueManager fills by splitting that string on newlines.
/// </summary>
public class DialogConfig
{
    public int ID { get; set; }
    public string Dialogue1 { get; set; }
    public string[] DialogueParsed1 { get; set; }
    public string Dialogue2 { get; set; }
    public string[] DialogueParsed2 { get; set; }
    public string Dialogue3 { get; set; }
    public string[] DialogueParsed3 { get; set; }
    public string WinDialogue { get; set; }
    public string[] WinDialogueParsed { get; set; }
    public string LoseDialogue1 { get; set; }
    public string[] LoseDialogueParsed1 { get; set; }
}
