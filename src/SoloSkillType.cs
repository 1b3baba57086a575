/// <summary>
/// Ids of the duel's buff skills, looked up with SoloUtil.GetSoloSkill; they are the attack,
/// defend and trick ids of SoloUtil (attID, defID, trickID).
/// </summary>
public enum SoloSkillType
{
    NormalBuff = SoloUtil.attID,
    DefSkillBuff = SoloUtil.defID,
    TrickSkillBuff = SoloUtil.trickID,
}
