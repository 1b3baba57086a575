/*
 * Holds static challenge-failure and challenge-start callbacks, the latter taking fight details
 * and a Lua function; both bodies do nothing.
 */
using XSANGOCommonProtocol;
using XSANGO.Protocol;

public class NorthBattleSession
{
    /// <summary>
    /// 挑战失败回调
    /// </summary>
    public static void FailChallenge(int code)
    {
    }

    /// <summary>
    /// 开始挑战回调
    /// </summary>
    public static void beginChallenge(int challengeType, string fightIsEnforce, string attackerName,string defenderName,int outPos,int addExp,int attackerArmy,SLua.LuaFunction callback)
    {
    }
}
