/*
 * Runs a PVP battle that turns on replay and validation recording before the base setup, prefers
 * its own stageName when one is set, and handles the end of the countdown with
 * CountDownOverDetail.
 */
using com.GardeVan.Protocol;
using CommonUI.Display;
public class BattleArena : UnityPVPBattle
{
    public override void setup(FormationDetail ourFormationDetail, FormationDetail enemyFormationDetail, SLua.LuaFunction LuaCallback = null, bool inPlayRec = false, bool inRecordRec = false)
    {
        isReplayRecorder = true;
        isValidateRecorder = true;
        base.setup(ourFormationDetail, enemyFormationDetail, LuaCallback, inPlayRec, inRecordRec);
    }

    //获取战场的名字 
    public override string GetStageName()
    {
        if (stageName.IsNotEmpty())
        {
            return stageName;
        }
        return base.GetStageName();
    }
    //倒计时结束
    public override void CountDownOver()
    {
        CountDownOverDetail();
    }
}
