/// <summary>
/// Basic clips of a duel hero, as indexes into SoloUtil.ACTION_NAMES_STRING.
/// </summary>
public enum RoleAction
{
    ACTION_IDLE = (int)ACTION_TYPE.ACTION_PREPARE,
    ACTION_ATTACK = (int)ACTION_TYPE.ACTION_P_ATTACK01,
}
