/// <summary>
/// Button of the duel panel that the duel guide points at (SoloUtil.guide_Btn).
/// </summary>
public enum GUIDE_BTN_TYPE
{
    GUIDE_BTN_NONE,
    GUIDE_BTN_ATT,
    GUIDE_BTN_DEF,
    GUIDE_BTN_TRICK,
    GUIDE_BTN_BIGSKILL,
    GUIDE_BTN_SKIP,
}
