/*
 * Holds one duelist's stats and live combat state and works out the numbers of each exchange.
 * Rates and buffs are scaled by 10000: powerBuff multiplies power in GetPower, damage resistance
 * removes a share of incoming damage, and a skill's effectValue adds a share. GenDamage reads the
 * flags that SetDoBigSkill and GetPActionType set, applies damage through the target's reduceHp,
 * and awards SP through setSp, which caps SP at 1000 and refreshes the big-skill button for the
 * local side. Timed skill effects are stored in buffMap on whichever player receives them, while
 * RealGenSoloSkillBuff keeps at most one of three stat buffs active.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using com.GardeVan.Protocol;
using Object = UnityEngine.Object;

public  class PlayerInfo  {

	/// <summary>
	/// Set by GetPActionType when a big-skill action is chosen; GenDamage consumes it and clears
	/// both flags.
	/// </summary>
	public bool doBigSkillAction = false;
	/// <summary>
	/// Requested by SetDoBigSkill for the local side; GetPActionType turns it into
	/// doBigSkillAction.
	/// </summary>
	public bool doBigSkill = false;
	private int level;
	
	private int brave;
	
	private int calm;
	
	private int intel;
	
	private int dodge;
	
	private int critRate;
	
	private int critResRate;
	
	private int damageRes;
	
	private int power;
	private int initPower;
	private com.GardeVan.Protocol.DuelSkillTemplateView skillT;
	
	private int identity;

	private int star;
	private int breakLevel;
	private int colorLevel;
	private com.GardeVan.Protocol.QualityColor qcolor;
	
	private int heroId;
	private string res_url;
	private string name;
	private int maxHp;
	private int hp;
	private int sp;
	private com.GardeVan.Protocol.DuelTemplateType type;
	
	private int templateId;

	public int dodgeBuff = 0;
	public int damageResBuff = 0;
	/// <summary>
	/// Multiplier in ten-thousandths: the default 10000 leaves power unchanged in GetPower, and
	/// each power buff adds its effectValue.
	/// </summary>
	public int powerBuff = 10000;
	private bool hasAttBuff = false;
	private bool hasDefBuff = false;
	private bool hasCritBuff = false;
	
	/// <summary>
	/// Keyed by skill id; GenDamage expires and removes an entry before adding one with the same
	/// id, and getSoloSkill draws nothing while key -1, -2 or -3 is present.
	/// </summary>
	private Dictionary<int,AbsDuelBuff> buffMap = new Dictionary<int, AbsDuelBuff>();
	
	public POS_TYPE pos = POS_TYPE.POS_NONE;

	public PlayerInfo(com.GardeVan.Protocol.QualityColor qcolr, int color, int breakLv, int star, string name, int level, int hp,
	                  int maxHp, int brave, int calm, int power, int intel, int dodge,
	                  int critRate, int critResRate, int damageRes, 
	                  com.GardeVan.Protocol.DuelSkillTemplateView skillT, int identity) 
	{
		qcolor = qcolr;
		colorLevel = color;
		breakLevel = breakLv;
		this.star = star;
		this.name = name;
		this.level = level;
		this.maxHp = maxHp;
		this.hp = hp;
		this.brave = brave;
		this.calm = calm;
		this.power = power;
		this.initPower = power;
		this.intel = intel;
		this.dodge = dodge;
		this.critRate = critRate;
		this.critResRate = critResRate;
		this.damageRes = damageRes;
		this.skillT = skillT;
		this.identity = identity;
	}

	public void SetDoBigSkill()
	{
		doBigSkill = true;
		// The big skill's 1000 SP is paid here, up front; the clamp keeps SP from going negative.
		sp -= 1000;
		sp = Mathf.Max(0,sp);
	}
	
	public int getCalm() {
		return calm;
	}
	
	public int getIntel() {
		return intel;
	}
	
	public int Power
	{
		get { return power; }
	}
	
	public com.GardeVan.Protocol.DuelSkillTemplateView SkillT
	{
		get { return skillT; }
	}
	
	public int getIdentity() {
		return identity;
	}
	
	public void setIdentity(int i) {
		identity = i;
	}
	
	public int Star
	{
		get { return star; }
	}

	public int BreakLevel
	{
		get { return breakLevel; }
	}

	public int ColorLevel
	{
		get { return colorLevel; }
	}
	
	public com.GardeVan.Protocol.QualityColor Qcolor
	{
		get { return qcolor; }
	}
	
	public int HeroId
	{
		get { return heroId; }
	}
	
	public string Res_url
	{
		get { return res_url; }
	}
	
	public string Name
	{
		get { return name; }
	}
	 

	public string headIcon{
		get;
		set;
	}
	
	public int MaxHp
	{
		get { return maxHp; }
	}
	
	public int Hp
	{
		get { return hp; }
	}
	
	public int Sp
	{
		get { return sp; }
	}
	
	public bool isSpFull
	{
		get { return Sp >= 1000;}
	}
	
	public float SpScale
	{
		// Fill ratio against the full mark of 1000, capped at 1: sp 500 gives 0.5.
		get { float res = sp / 1000.0f;
			return res > 1 ? 1 : res;
		}
	}
	
	public  float HpScale
	{
		get {
			// Guards the division; a player with maxHp 0 shows an empty bar.
			if (maxHp == 0)
				return 0;
			float res = hp * 1.0f / maxHp;
			return res > 1 ? 1 : res;
		}
	}
	
	public com.GardeVan.Protocol.DuelTemplateType Type
	{
		get { return type; }
	}
	
	public bool isDead() {
		return hp < 1;
	}
	
	public int getSp() {
		return sp;
	}
	
	public void setSp(int sp) {
		// Caps SP at 1000 but not at 0; callers that subtract SP clamp on their own.
		sp = Mathf.Min(sp, 1000);
		this.sp = sp;
		// The position check covers the whole bracket, so only the local side's button is
		// refreshed, and only while recording and not replaying, in a story PvE battle, on a
		// famous-hero visit or in the troops single battle.
		if (pos == Util.OneVsOneLocal.PlayerPos&&(Util.OneVsOneLocal.RecordingRec  && !Util.OneVsOneLocal.PlayingRec
		    || Util.BattleMgr.isStoryPvEBattle
		    || Util.OneVsOneLocal.visitFamousHero 
		    || Util.BattleMgr.isTroopsPVEBattleStorySingle()   // 检查是否是6V6跳转到1V1
		    ))
			Util.OneVsOneLocal.Ui.CheckBigSkillBtn(isSpFull);
	}
	
	public void reduceHp(int damage) {
		// While playing back without recording, hp is left alone here; RecHpChange applies the
		// same clamped subtraction regardless of these flags.
		if (Util.OneVsOneLocal.PlayingRec && !Util.OneVsOneLocal.RecordingRec)
			return;
		
		hp -= damage;
		hp = Mathf.Max(0, hp);
	}
	
	public void RecHpChange(int damage)
	{
		hp -= damage;
		hp = Mathf.Max(0, hp); 
	}
	
	public int getCritResRate() {
		return critResRate;
	}
	
	public int GetPower()
	{
		// Integer math in ten-thousandths: power 500 with powerBuff 12000 gives 500 * 12000 /
		// 10000 = 600.
		return power * powerBuff / 10000;
	}
	private int GetDamageRes() {
		// Clamped to 0..6600, so at most 66% of a hit is removed: damage 1000 against 3000
		// resistance becomes 1000 - 300 = 700.
		int res = damageRes + damageResBuff;
		if( res < 0)
			res = 0;
		if (res > 6600)
			res = 6600;
		return res;
	}
	
	public int getCritRate() {
		return critRate;
	}
	
	public int getDodge() {
		// Only the lower bound is clamped; a debuff larger than base dodge yields 0.
		int res = dodge + dodgeBuff;
		if (res < 0) 
		{
			res = 0;
		}
		return res;
	}
	
	public Dictionary<int,AbsDuelBuff> BuffMap
	{
		get {return buffMap;}
	}
	
	public void InitDetail(int heroId, string res_url, com.GardeVan.Protocol.DuelTemplateType type,  int templateId, POS_TYPE pos)
	{	
		this.heroId = heroId;
		// Ids above 10000 are cut down by integer division, e.g. 123456 becomes 12.
		if(this.heroId > 10000)
		{
			this.heroId = this.heroId / 10000;
		}
		this.res_url = res_url;
		this.type = type;
		this.templateId = templateId;
		this.pos = pos;
	}
	
	public ACTION_TYPE GetPActionType(PlayerStruct player)
	{
		bool bigSkill = false;
		// For the local side a big skill happens only if SetDoBigSkill requested it, which has
		// already taken the SP; the other side fires automatically once SP is full and pays its
		// 1000 SP here.
		if(player.Pos == Util.OneVsOneLocal.PlayerPos)
		{
			bigSkill = false;
			if(player.Info.doBigSkill)
			{
				player.Info.doBigSkill = false;
				player.Info.doBigSkillAction = true;
				bigSkill = true;
			}
		}
		else
		{
			if(isSpFull)
			{
				player.Info.doBigSkillAction = true;
				bigSkill =  true;
				sp -= 1000;
				sp = Mathf.Max(0,sp);
			}
		}
		
		// The flag only selects the animation; the damage side is driven by doBigSkillAction in
		// GenDamage.
		return player.Ani.GetPActionType(bigSkill);
	}
	
	public bool showBigSkillGuild(PlayerStruct player)
	{
		bool bigSkillGuild = false;
		// True only when the local side has full SP and has not yet requested the big skill.
		if(player.Pos == Util.OneVsOneLocal.PlayerPos && isSpFull && !doBigSkill)
		{
			bigSkillGuild =  true;
		}
		return bigSkillGuild;
	}
	
	public bool isEscape(PlayerStruct player)
	{
		// mustNotEsc wins over mustEsc; mustEsc forces escape once hp falls just below max, e.g.
		// maxHp 1000 with hp 990 gives 1.0101.
		if (Util.OneVsOneLocal.mustNotEsc)
		{	
			return false;
		}
		if (Util.OneVsOneLocal.mustEsc && maxHp / (float)hp >= 1.01)
			return true;
		try
		{
			// Integer division: 1000 / 250 = 4 qualifies but 1000 / 251 = 3 does not, so hp must
			// be at most a quarter of max and below the opponent's hp. With Hp 0 the division
			// throws and the catch returns false.
			if (MaxHp / Hp >= 4 && Hp < Util.OneVsOneLocal.GetOppPlayer(player.Pos).Info.Hp)
			{
				player.HeroUnit.AlreadyCheckEscape = true;
				// AlreadyCheckEscape is set before the roll, whatever it returns; escape is the
				// negation of the isHit roll on brave out of 100.
				return !SoloUtil.isHit(brave, 100);
			}
		}
		catch(Exception e)
		{
			Debuger.LogError(e.ToString());
			return false;
		}
		return false;
	}
	
	public ACTION_TYPE handleKillEscape(PlayerInfo target)
	{
		// A runType other than ACTION_ERROR overrides the comparison; otherwise a tie in calm
		// gives RUNKILL_ESCAPE.
		if (Util.OneVsOneLocal.runType != ACTION_TYPE.ACTION_ERROR)
			return Util.OneVsOneLocal.runType;
		if(getCalm() > target.getCalm())
		{
			return ACTION_TYPE.ACTION_SHOT_ESCAPE;
		} 
		else 
		{
			return ACTION_TYPE.ACTION_RUNKILL_ESCAPE;
		}
	}
	
	public bool handleEscape(PlayerInfo target, int fixRate)
	{
		if (Util.OneVsOneLocal.mustNotRun)
		{	
			return false; 
		}
		if (Util.OneVsOneLocal.mustRun)
		{	
			return true; 
		}
		// The escaper's share of combined calm in ten-thousandths, plus fixRate * 10: calm 60
		// against 40 with fixRate 50 gives 6000 + 500 = 6500 out of 10000.
		int rate =  getCalm() * 10000 / (getCalm() + target.getCalm());
		rate += fixRate * 10;
		if (!SoloUtil.isHit(rate, 10000))
		{
			return false;
		}
		return true;
	}
	
	public bool TriggerSeckill(PlayerInfo target, int fixRate)
	{
		// Negative when the target is stronger: power 600 against 400 gives 200 * 10000 / 1000 =
		// 2000, before fixRate * 10 is added.
		int rate = (GetPower() - target.GetPower()) * 10000 / (GetPower() + target.GetPower());
		rate += fixRate * 10;
		
		if (SoloUtil.isHit(rate, 10000))
		{
			// mustNotSec only vetoes a successful roll, and mustSec only overrides a failed one.
			if (Util.OneVsOneLocal.mustNotSec)
				return false;
			return true;
		}
		else 
		{
			if (Util.OneVsOneLocal.mustSec)
				return true;
		}
		return false;
	}

	public Damage tryArrow(PlayerInfo target, int fixDamage = 0)
	{
		Damage result = new Damage();
		int tryArrowPercent = 0;
		try
		{
			// If the skill lookup throws, the percent stays 0 and only the fixDamage * 20 bonus is
			// dealt.
			tryArrowPercent = SoloUtil.GetSoloSkill(2).effectValue;
		}
		catch(Exception e)
		{
			Debuger.LogError(e.ToString());
		}
		result.damage = GetPower() * tryArrowPercent / 10000;
		// Resistance applies before the flat bonus: power 600 at 5000 gives 300, 3000 resistance
		// leaves 210, and fixDamage 2 adds 40 for 250.
		result.damage = result.damage - result.damage * target.GetDamageRes() / 10000;
		result.damage += fixDamage * 20;
		target.reduceHp (result.damage);
		return result;
	}

	public DuelSkillTemplateView getSoloSkill() {
		if(buffMap.ContainsKey(-1)
		   || buffMap.ContainsKey(-2)
		   || buffMap.ContainsKey(-3))
		{
			return null;
		}
		
		// The int overload excludes 0, so one of skill ids -3, -2 or -1 is drawn.
		int skillId = UnityEngine.Random.Range(-3, 0);
		return SoloUtil.GetSoloSkill(skillId);
	}

	
	public void RealGenSoloSkillBuff(DuelSkillTemplateView skillT)
	{
		int value = skillT.effectValue;
		// Each branch applies its own stat once, guarded by its has flag, and strips the other
		// two, so at most one of the power, crit and dodge buffs is active. Removal subtracts the
		// current value of skill -1 for power, -2 for dodge and -3 for crit; crit changes critRate
		// itself rather than a buff field.
		if(skillT.effectProperty.Equals("武力%"))
		{

			if(!hasAttBuff)
			{
				powerBuff += value;
				hasAttBuff = true;
			}

			if(hasDefBuff)
			{
				hasDefBuff = false;
				dodgeBuff -= SoloUtil.GetSoloSkill(-2).effectValue;
			}
			if(hasCritBuff)
			{
				hasCritBuff = false;
				critRate -= SoloUtil.GetSoloSkill(-3).effectValue;
			}
		}
		else if(skillT.effectProperty.Equals("暴击%"))
		{

			if(!hasCritBuff)
			{
				critRate += value;
				hasCritBuff = true;
			}
			if(hasDefBuff)
			{
				hasDefBuff = false;
				dodgeBuff -= SoloUtil.GetSoloSkill(-2).effectValue;
			}
			if(hasAttBuff)
			{
				hasAttBuff = false;
				powerBuff -= SoloUtil.GetSoloSkill(-1).effectValue;
			}
		}
		else if(skillT.effectProperty.Equals("闪避%"))
		{

			if(!hasDefBuff)
			{
				dodgeBuff += value;
				hasDefBuff = true;
			}
			if(hasAttBuff)
			{
				hasAttBuff = false;
				powerBuff -= SoloUtil.GetSoloSkill(-1).effectValue;
			}
			if(hasCritBuff)
			{
				hasCritBuff = false;
				critRate -= SoloUtil.GetSoloSkill(-3).effectValue;
			}
		}
		// Runs even when effectProperty matched none of the branches.
		Util.OneVsOneLocal.RefreshPower();
	}

	public void GenSoloSkillBuff(PlayerStruct player, DuelSkillTemplateView skillT)
	{
		// Only builds the bundle path from the skill icon and starts the effect on the hero unit;
		// no stats change here.
		player.HeroUnit.DoSoloSkillEffect("/res/xSanguo/effect/"+skillT.icon+".assetBundles");
	}
	
	public Damage GenDamage(PlayerInfo target) {
		Damage result = new Damage();
		result.buff = null;
		result.skillId = 0;
		// sp is the attacker's SP gain and tsp the target's; a big skill leaves sp at 0.
		int sp = 0;
		int tsp = 0;
		result.damage = GetPower();
		result.damage = result.damage - result.damage * target.GetDamageRes() / 10000;
		result.attackResult = AttackResult.Hit;
		result.crit = false;
		// A big-skill action consumes both flags even when skillT is null; in that case the result
		// is a plain hit with no dodge or block roll.
		if (doBigSkillAction)
		{
			doBigSkillAction = false;
			doBigSkill = false;
			if (skillT != null)
			{
				result.skillId = skillT.id;
				// Template time in whole seconds: anything under 1000 gives 0 and makes the skill
				// an instant damage boost, e.g. 700 + 700 * 5000 / 10000 = 1050.
				int effectTime = skillT.time / 1000;
				int effectValue = skillT.effectValue;
				if (effectTime == 0) {
					result.damage += result.damage * effectValue / 10000;
				}
				else {
					// A timed skill deals no damage and puts a buff on self or target instead;
					// redbg marks the self case.
					result.damage = 0;
					PlayerInfo buffTarget = skillT.target.Equals("self")? this : target;
					result.redbg = skillT.target.Equals("self")? true : false;
					// Removing the old entry first keeps the Dictionary.Add below from throwing
					// when the same skill is cast again.
					if (buffTarget.buffMap.ContainsKey(result.skillId))
					{
						buffTarget.buffMap[result.skillId].expire(buffTarget);
						buffTarget.buffMap.Remove(result.skillId);
					}
					// The view is created even if effectProperty matches none of the branches; in
					// that case no stat or map entry changes.
					result.buff = new DuelBuffView(buffTarget.getIdentity(), skillT.desc, skillT.icon);
					if (skillT.effectProperty.Equals("武力%"))
					{
						buffTarget.powerBuff += effectValue;
						buffTarget.buffMap.Add(result.skillId, new AbsDuelBuff(skillT, buffTarget.getIdentity(), effectTime));
					}
					else if (skillT.effectProperty.Equals("免伤%"))
					{
						buffTarget.damageResBuff += effectValue;
						buffTarget.buffMap.Add(result.skillId, new AbsDuelBuff(skillT, buffTarget.getIdentity(), effectTime));
					}
					else if (skillT.effectProperty.Equals("闪避%"))
					{
						buffTarget.dodgeBuff += effectValue;
						buffTarget.buffMap.Add(result.skillId, new AbsDuelBuff(skillT, buffTarget.getIdentity(), effectTime));
					}
				}
				// Only an instant-damage skill can be blocked, with factor 1f instead of the 0.8f
				// used for normal attacks.
				if (result.buff == null && SoloUtil.calculateBlock(this, target, 1f))
				{
					result.attackResult = AttackResult.Block;
				}
			}
		}
		else
		{
			// A normal attack grants the attacker 200 SP and rolls dodge before block; a dodge
			// zeroes the damage.
			sp = 200;
			if (SoloUtil.calculateDodge(this, target))
			{
				result.attackResult = AttackResult.Dodge;
				result.damage = 0;
			}
			else if (SoloUtil.calculateBlock(this, target, 0.8f))
			{
				result.attackResult = AttackResult.Block;
			}
		}
		if (result.attackResult == AttackResult.Block)
		{	
			// Integer halving: 701 becomes 350.
			result.damage /= 2;
		}
		// The target earns no SP when the skill buffed the attacker, and 200 otherwise.
		tsp = (result.buff != null && result.buff.targetId == identity)? 0 : 200;
		if (result.attackResult != AttackResult.Dodge
		    && SoloUtil.calculateCrit(this, target))
		{
			result.crit = true;
			// A crit adds half with integer division: damage 701 becomes 1051, and an SP gain of
			// 200 becomes 300.
			result.damage = result.damage + result.damage / 2;
			tsp = tsp + tsp / 2;
			if (sp > 0) {
				sp = sp + sp / 2;
			}
		}
		target.reduceHp(result.damage);
		// setSp caps each sum at 1000, so SP earned beyond full is lost.
		setSp(getSp() + sp);
		target.setSp(target.getSp() + tsp);
		return result;
	}
	
	public Damage GenShowDamage(PlayerInfo target) {
		Damage showDamage = new Damage();
		showDamage.buff = null;
		showDamage.skillId = 0;
		int sp = 0;
		int tsp = 0;
		showDamage.damage = GetPower();
		showDamage.damage = showDamage.damage - showDamage.damage * target.GetDamageRes() / 10000;
		showDamage.attackResult = AttackResult.Hit;
		showDamage.crit = false;
        // Unlike GenDamage, this ignores doBigSkillAction: whenever skillT is set it casts the
        // skill and clears both flags, and it never rolls dodge.
        if (skillT != null)
        {
			doBigSkill = false;
			doBigSkillAction = false;
			showDamage.skillId = skillT.id;
			int effectTime = skillT.time / 1000;
			int effectValue = skillT.effectValue;
			if (effectTime == 0) {
				showDamage.damage += showDamage.damage * effectValue / 10000;
			}
			else {
				showDamage.damage = 0;
				PlayerInfo buffTarget = skillT.target.Equals("self")? this : target; // 增益或减益效果施加在自己或是对方上
				showDamage.redbg = skillT.target.Equals("self")? true : false;
				if (buffTarget.buffMap.ContainsKey(showDamage.skillId)) {
					buffTarget.buffMap[showDamage.skillId].expire(buffTarget);
					buffTarget.buffMap.Remove(showDamage.skillId);
				}
				showDamage.buff = new DuelBuffView(buffTarget.getIdentity(), skillT.desc, skillT.icon);
				if (skillT.effectProperty.Equals("武力%"))
				{
					buffTarget.powerBuff += effectValue;	
					buffTarget.buffMap.Add(showDamage.skillId, new AbsDuelBuff(skillT, buffTarget.getIdentity(), effectTime));
				}
				else if (skillT.effectProperty.Equals("免伤%"))
				{
					buffTarget.damageResBuff	+= effectValue;	
					buffTarget.buffMap.Add(showDamage.skillId, new AbsDuelBuff(skillT, buffTarget.getIdentity(), effectTime));
				}
				else if (skillT.effectProperty.Equals("闪避%"))
				{
					buffTarget.dodgeBuff += effectValue;	
					buffTarget.buffMap.Add(showDamage.skillId, new AbsDuelBuff(skillT, buffTarget.getIdentity(), effectTime));
				}
			}
			if (showDamage.buff == null && SoloUtil.calculateBlock(this, target, 1f))
			{
				showDamage.attackResult = AttackResult.Block;
			}
		}
		if (showDamage.attackResult == AttackResult.Block)
		{	
			showDamage.damage /= 2;
		}
		tsp = (showDamage.buff != null && showDamage.buff.targetId == identity)? 0 : 200; // 如果技能buff的目标是自己则tsp为0
		if (showDamage.attackResult != AttackResult.Dodge
		    && SoloUtil.calculateCrit(this, target))
		{
			showDamage.crit = true;
			showDamage.damage = showDamage.damage + showDamage.damage / 2;
			tsp = tsp + tsp / 2;
			if (sp > 0) {
				sp = sp + sp / 2;
			}
		}
		// Damage and SP go to the real players as in GenDamage, and any buff has already changed
		// the receiver's stats and buffMap.
		target.reduceHp(showDamage.damage);
		setSp(getSp() + sp);
		target.setSp(target.getSp() + tsp);
		return showDamage;
	}
}
