/*
 * Runs a guild copy fight against monsters whose HP and MP can be carried over from the server
 * result view. init reads the scene config, builds our default formation with the view's addition
 * bonus, then builds the enemy side, leaving out monsters the view no longer lists, and spreads
 * the view's loot between the boss and the other monsters. At game over a coroutine writes each
 * surviving monster's slot, HP and MP back into the view and totals the damage dealt. It reports
 * the result through FactionSession.EndChallenge and, once that answers, shows the result dialog
 * with gold derived from the damage.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using System.Collections;

using CommonAI;
using CommonAI.ZoneClient;
using CommonUI;

using XSangoCommon;
using com.GardeVan.Protocol;

/// <summary>
/// 门派副本
/// </summary>
public class GuildCopyBattle : UnityPVPBattle
{
    /// <summary>
    /// 掉落列表
    /// </summary>
	private List<ItemView> lootList;
    /// <summary>
    /// Set to the surviving hero count on a win and 0 otherwise, then capped at 5 before the result
    /// dialog is built.
    /// </summary>
    private int stars = 0;
    /// <summary>
    /// Default formation taken in init; it is also passed to the result dialog.
    /// </summary>
    Formation formation;

    /// <summary>
    /// Boss unit found by LordID among the alive monsters. It stays null when the boss is no longer
    /// listed in the view, and then no loot is given to a boss.
    /// </summary>
    XSanguoUnitDimic bossXUnitDimic;
    HeroMonsterConfig bossMonsterConfig;
    /// <summary>
    /// The last four characters of the config title, returned as the stage name.
    /// </summary>
    private string titleName;

    private GuildCopySceneConfig config;
    /// <summary>
    /// Server result view. Its monsters array is read to filter and restore enemies, and after the
    /// battle it is replaced with the survivors.
    /// </summary>
    FactionCopyResultView items;
    public GuildCopyBattle()
        : base()
    { }

    /// <summary>
    /// Order matters: sceneID and battleCD are set, and both sides are built, before OnEnter.
    /// titleName must be at least four characters long, because Substring is called with a start of
    /// Length - 4.
    /// </summary>
    public void init(FactionCopyResultView items, GuildCopySceneConfig config)
    {
        isValidateRecorder = true;
        this.items = items;
        
        this.config = config;
        Debuger.LogWarning(config.goldMax);
        Debuger.LogWarning(config.goldRate);
        titleName = config.titleName.Substring(config.titleName.Length - 4, 4);
        isOurAuto = false;
        
        preStageName = "Guild_Copy_";
        sceneID = config.ResID;
        battleCD = config.battleTime;

        formation = GameDataManager.Instance.formationData.GetDefaultFormation();
        formation.RecordHeroInfo();

        FormationDetail formationDetail = GameDataManager.Instance.formationData.GetMyFormationDetail(formation);
        our = formationDetail;
        ourVIPLv = formationDetail.roleVip;
        // Our units get the view's addition type and value; the enemy side is built afterwards
        // from the same view.
        this.InitUnitDimic(formationDetail, true,items.addType,items.addValue);
        this.InitEnemyFormate(items,config);


        this.OnEnter();
        this.SetOurAutoFight();
    }
    
    /// <summary>
    /// Config Monster holds ';'-separated entries of the form {id,slot}; for example "{101,3}"
    /// places monster 101 at slot 3. Each entry is parsed inside its own try, so a malformed entry
    /// is logged and skipped while the rest are still read.
    /// </summary>
    void InitEnemyFormate(FactionCopyResultView items,GuildCopySceneConfig config)
    {
        try
        {
            List<HeroMonsterConfig> monsterList=new List<HeroMonsterConfig>();

            // Keyed by slot index, so a later entry with the same slot replaces an earlier one,
            // and iteration runs in ascending slot order.
            SortedDictionary<int, XSanguoUnitDimic> battleMonsterDic = new SortedDictionary<int, XSanguoUnitDimic>();

            string[] monsterStr = config.Monster.Split(';');
            foreach (var temp in monsterStr)
            {
                try
                {
                    string[] monsterModel = temp.Replace("{", string.Empty).Replace("}", string.Empty).Split(',');
                    int id = Convert.ToInt32(monsterModel[0]);
                    int newIndex = Convert.ToInt32(monsterModel[1]);
                    HeroMonsterConfig heroMonsterConfig = HeroMonsterConfig.QueryHeroMonsterByID(id);
                    if (heroMonsterConfig == null)
                    {
                        Util.PopDebugError("The monster is not exists.id:" + id);
                        continue;
                    }
                    monsterList.Add(heroMonsterConfig);

                    XSanguoUnitDimic xunitDimic = heroMonsterConfig.GetUnitDimic();
                    xunitDimic.index = newIndex;
                    // A monster the view does not list is left off the field. If it is the lord,
                    // it still becomes enemyLorderUnitDimic, flagged as a dead boss with its head
                    // icon preloaded, so the quality and image getters have a unit to read.
                    if(!isAlive(xunitDimic))
                    {
                        if (id == config.LordID)
                        {
                            enemyLorderUnitDimic = xunitDimic;
                            enemyLorderUnitDimic.isBossDead = true;
                            enemyLorderUnitDimic.isBoss = true;
                            enemyLorderUnitDimic.PreLoadHeadIcon();
                        }
                        continue;
                    }

                    battleMonsterDic[xunitDimic.index] = xunitDimic;
                    if (id == config.LordID)
                    {
                        enemyLorderUnitDimic = xunitDimic;
                        bossMonsterConfig = heroMonsterConfig;
                        xunitDimic.isBoss = true;
                    }
                }
                catch (Exception e)
                {
                    Debuger.LogError(e);
                    continue;
                }
            }

            bossXUnitDimic = null;
            List<XSanguoUnitDimic> nonBossMonsterList = new List<XSanguoUnitDimic>();
            // Upper limit on how many loot items the boss draws while other monsters are alive.
            int bossIndex = 5;
            foreach (var kv in battleMonsterDic)
            {
                XSanguoUnitDimic item = kv.Value;
                if (item.monsterID == config.LordID)
                {
                    bossXUnitDimic = item;
                }
                else
                {
					nonBossMonsterList.Add(item);
                }
            }       

            // The loot is copied into a new list so drawn items can be removed without changing
            // the view's own array.
            lootList = new List<ItemView>();
            foreach (ItemView l in items.items)
            {
                lootList.Add(l);
            }
			
			
			//随机分配BOSS的掉落物品
			if(lootList != null&&lootList.Count>0)
			{
				if(bossXUnitDimic != null)
				{
					
					int count = lootList.Count;
					// With no other monster alive the boss takes all the loot; otherwise it takes
					// at most five items. Example: with 8 items and 3 other monsters, the boss
					// draws 5 at random, and each of the remaining 3 goes to a random other
					// monster.
					if(nonBossMonsterList.Count > 0)
					{
						count = Mathf.Min(lootList.Count,bossIndex);
					}
					Debug.Log("allot lootItem for Boss LootCount="+count);
					for(int i = 0;i<count;i++)
					{
						//找出落物
						int index = UnityEngine.Random.Range(0,lootList.Count);
						bossXUnitDimic.lootList.Add(lootList[index]);
						lootList.RemoveAt(index);
					}		
				}
				
				//剩下的分配给杂兵，毕竟有时间杂兵没有落物
				foreach(ItemView l in lootList)
				{
					//找出落物
					int index = UnityEngine.Random.Range(0,nonBossMonsterList.Count);
					nonBossMonsterList[index].lootList.Add(l);
				}
			}
			
			
            // Only monsters that passed isAlive make up the enemy formation.
            enemyFormteUnitDic = battleMonsterDic;		
			
            foreach (MonsterView m in items.monsters)
            {
			    Debuger.LogWarning(m.id+"          ;"+m.anger+"        ;"+m.blood);
            }
            
			// Restores the saved HP and MP by matching the view's id string to the slot index, the
			// same values isAlive already assigned.
			if(items.monsters.Length>0)
			{				
				foreach (XSanguoUnitDimic d in enemyFormteUnitDic.Values)
	            {
				    foreach (MonsterView m in items.monsters)
				    {    
                        if (int.Parse(m.id) == d.index)
                        {
                            d.prop.HP = m.blood;
                            d.prop.MP = m.anger;
                            break;
                        }                   
				    }
	            }
            }
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    /// <summary>
    /// When the view's monsters array is empty, every unit counts as alive. Otherwise a unit is
    /// alive only if the view lists its slot index, and in that case its HP and MP are overwritten
    /// with the saved values as a side effect.
    /// </summary>
    bool isAlive(XSanguoUnitDimic unit)
    {
        if (items.monsters.Length > 0)
        {
            foreach (MonsterView m in items.monsters)
            {
                if (int.Parse(m.id) == unit.index)
                {
                    unit.prop.HP = m.blood;
                    unit.prop.MP = m.anger;
                    return true;
                }
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Continues the battle as soon as the formation is ready.
    /// </summary>
    protected override void OnFormateReady()
    {
        BattleContinue();
    }

    /// <summary>
    /// 游戏结束事件
    /// </summary>
    /// <param name="isWin"></param>
    protected override void OnBattleGameOverEvent(bool isWin)
    {
        base.OnBattleGameOverEvent(isWin);
        // isWin is overwritten after the base call, so DefaultGameOver, the 2.6 second delay and
        // the result coroutine always take the win path.
        isWin = true;
        DefaultGameOver(isWin);
        if (isWin)
        {
            delayShowResult = 2.6f;
        }
        Util.BattleMgr.StartCoroutine(showResultUI(isWin));
    }


    /// <summary>
    /// 显示结算界面的延时
    /// </summary>
    /// <param name="isWin"></param>
    /// <returns></returns>
    IEnumerator showResultUI(bool isWin = false)
    {
        yield return new WaitForSeconds(delayShowResult);
        NGUIExtraPanel<PanelBaseBattle>.Hide();

        byte remainHeroNum = 0;
        if (isWin)
        {
            // A win records the number of remaining units on our side, cast to byte, which later
            // becomes the star count.
            remainHeroNum = (byte)getRemainUnitCount();
        }

        bool isHurtBlood=false; 
       
        
        int killCount = 0;
        int dropBlood = 0;

        int[] percentS = config.getBossTarget();

        // The first pass counts enemies with RemainHP above zero to size the array, and the second
        // pass fills it with units that are not dead.
        int monsterCount = 0;
        foreach (var unit in enemyUnitDimicList)
        {
            if (unit.RemainHP > 0)
            {
                monsterCount++;
            }
        }
        items.monsters = new MonsterView[monsterCount];
        int monsterIndex = 0;
        foreach (var unit in enemyUnitDimicList)
        {
            Debuger.LogWarning(dropBlood);
            Debuger.LogWarning((int)unit.selfDamage);
            // Damage is summed over every enemy, dead or alive, as InitHP minus RemainHP. Example:
            // InitHP 1000 and RemainHP 400 adds 600.
            dropBlood += (unit.InitHP-unit.RemainHP);
            Debuger.LogWarning("after add"+dropBlood);
            
            if (unit.isBoss)
            {
                // Only the boss decides isHurtBlood, checked against the boss targets from the
                // config.
                isHurtBlood = unit.IsContentBossPercent(percentS);
            }
            if (unit.IsDead)
            {
                killCount++;
            }
            else
            {
                MonsterView monsterU = new MonsterView();
                monsterU.id = unit.index.ToString();
                monsterU.blood = unit.RemainHP;
                monsterU.anger = unit.RemainMP();

                items.monsters[monsterIndex++] = monsterU;
            }
        }

        // True when at least one enemy died, not only the boss.
        bool isKill = killCount > 0;
        
        foreach (MonsterView m in items.monsters)
        {
            Debuger.LogWarning(m.id+"          ;"+m.anger+"        ;"+m.blood);
        }
        Debuger.LogWarning(isKill);
        Debuger.LogWarning(isHurtBlood);
        Debuger.LogWarning(dropBlood);
        // The result screen waits for the server reply; stars and gold are settled inside this
        // callback.
        FactionSession.EndChallenge(items.monsters, isKill, isHurtBlood, dropBlood, () =>
        {
            if (isWin)
            {
                stars = remainHeroNum;
            }
            else
            {
                stars = 0;
            }


            // Gold is damage times goldRate, capped at goldMax. Example: 600 damage at a rate of
            // 0.5 gives 300, lowered to goldMax if that is smaller.
            float getGold = dropBlood* config.goldRate;
            getGold = Math.Min(getGold, config.goldMax);
            showBattleResultUI(isWin, isKill, isHurtBlood, getGold);            
        });
    }

    /// <summary>
    /// 显示战斗结果界面 只调用一次 因为服务器只结算一次
    /// </summary>
    /// <param name="isWin"></param>
    void showBattleResultUI(bool isWin, bool isKill, bool isHurtBlood, float getGold)
    {
        Debuger.LogWarning("showBattleResultUI");
        byte result = 0;
        if (!isWin)
        {
            result = 1;
        }
        if (stars > 5)
        {
            stars = 5;
        }
        GuildCopyBattleResultUI resultDialog = new GuildCopyBattleResultUI(0, items, 0, formation, ourUnitDimicList, enemyUnitDimicList, isKill, isHurtBlood, getGold);
        resultDialog.Show();
    }

    /// <summary>
    /// 设置手动控制的控件状态
    /// </summary>
    protected override void SetManualContol()
    {
        // Lets the player switch auto fight on and off by hand in this battle.
        isCanManualControlAuto = true;
    }

    /// <summary>
    /// 获取活动名称
    /// </summary>
    /// <returns></returns>
    public override string GetStageName()
    {
        return titleName;
    }

    /// <summary>
    /// 获取敌人品阶Color
    /// </summary>
    /// <returns></returns>
    public override string GetEnemyQuality()
    {
        // Returns null with an error log when no lord unit was assigned; a lord marked dead in
        // InitEnemyFormate still returns a value here.
        if (enemyLorderUnitDimic == null)
        {
            Debuger.LogError("boss has dead");
            return null;
        }
        return enemyLorderUnitDimic.QualityColorName;
    }

    /// <summary>
    /// 获取敌人升阶品阶
    /// </summary>
    /// <returns></returns>
    public override string GetEnemyQualityAdvance()
    {
        if (enemyLorderUnitDimic == null)
        {
            Debuger.LogError("boss has dead");
            return null;
        }
        return enemyLorderUnitDimic.QualityPlusName;
    }

    /// <summary>
    /// 获取敌人头像
    /// </summary>
    /// <returns></returns>
    public override CommonUI.Display.Image GetEnemyImage()
    {
        if (enemyLorderUnitDimic == null)
        {
            Debuger.LogError("boss has dead");
            return null;
        }
        return enemyLorderUnitDimic.IconImage;
    }
    
    /// <summary>
    /// 点击撤退按钮
    /// </summary>
    /// <param name="sender"></param>
    public override void OnBtnRetreatClicked(NGUIExtraControl sender)
    {
        if (!isCanControlUI)
        {
            return;
        }
        // Retreating is refused here: only a toast is shown and the battle goes on.
        Tip.Toast(LangManager.GetMsg(LangMsgType.PvPLang, "pvp_tip_77"));
    }

    public override void CountDownOver()
    {
        // When the countdown ends, the result is shown with no delay and with true passed.
        DelayShowResult = 0;
        ShowResult(true);
    }
}
