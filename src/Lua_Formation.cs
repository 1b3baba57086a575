/*
 * Exposes the Formation class to Lua under the name Formation. Lua calls Formation() to build an
 * instance, then uses its nineteen methods, which take the instance from stack slot 1 and any
 * argument from slot 2. Seven constants are read from the class table with no instance, and
 * sixteen instance properties are reached through objects, six of them read-only because no setter
 * is registered. Every function reports a C# exception to Lua as an error carrying the exception
 * text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Formation : LuaObject {
	/// <summary>
	/// Takes no arguments; Formation() in Lua returns a new instance holding whatever state the C#
	/// constructor sets up.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Formation o;
			o=new Formation();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Instance methods like this one take the Formation from slot 1 and their argument from slot
	/// 2; here an int goes in and one result comes back, so 1 is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetBreakLevel(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetBreakLevel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Query methods without arguments need only self; each pushes its result and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsFullHeros(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsFullHeros();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsPosValid(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsPosValid();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsNoneHeros(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsNoneHeros();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroPosNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetHeroPosNum();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsSoloFormation(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsSoloFormation();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsSoloHero(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.IsSoloHero();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLastFightHero(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetLastFightHero();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRandomHeroPos(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetRandomHeroPos();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHelpHeros(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetHelpHeros();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Returns 0 because UpdateMasterSkill gives nothing back; the MasterSkillConfig is read from
	/// slot 2 as a C# object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateMasterSkill(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			MasterSkillConfig a1;
			checkType(l,2,out a1);
			self.UpdateMasterSkill(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsPosChange takes a FormationView from slot 2 and passes the method's answer to Lua as its
	/// one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsPosChange(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			com.GardeVan.Protocol.FormationView a1;
			checkType(l,2,out a1);
			var ret=self.IsPosChange(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The int in slot 2 selects the position handed to GetMasterSkillByPos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMasterSkillByPos(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetMasterSkillByPos(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationPosList(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetFormationPosList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationHeroList(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			var ret=self.GetFormationHeroList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The hero ID arrives as a string in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationPosByHeroID(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetFormationPosByHeroID(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The position type arrives as an integer and checkEnum converts it to HeroPositionType before
	/// the lookup.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationPos(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			Constants.HeroPositionType a1;
			checkEnum(l,2,out a1);
			var ret=self.GetFormationPos(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same enum conversion as GetFormationPos, but this call changes the formation and pushes
	/// nothing, so 0 is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveFormationPos(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			Constants.HeroPositionType a1;
			checkEnum(l,2,out a1);
			self.RemoveFormationPos(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments and no result; Lua calls it only for its effect on the instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RecordHeroInfo(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			self.RecordHeroInfo();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Constant getters read static members of Formation, so they skip checkSelf and work without
	/// an instance; reg registers them with no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ARMY_TYPE_1(IntPtr l) {
		try {
			pushValue(l,Formation.ARMY_TYPE_1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ARMY_TYPE_2(IntPtr l) {
		try {
			pushValue(l,Formation.ARMY_TYPE_2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ARMY_TYPE_3(IntPtr l) {
		try {
			pushValue(l,Formation.ARMY_TYPE_3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MASTER_SKILL_POS_1(IntPtr l) {
		try {
			pushValue(l,Formation.MASTER_SKILL_POS_1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MASTER_SKILL_POS_2(IntPtr l) {
		try {
			pushValue(l,Formation.MASTER_SKILL_POS_2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MASTER_SKILL_POS_3(IntPtr l) {
		try {
			pushValue(l,Formation.MASTER_SKILL_POS_3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MASTER_SKILL_POS_4(IntPtr l) {
		try {
			pushValue(l,Formation.MASTER_SKILL_POS_4);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Property accessors share one pattern: self from slot 1, the new value from slot 2 in
	/// setters, 1 returned after a push and 0 after an assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_formationBreak(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.formationBreak);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_formationBreak(IntPtr l) {
		// The FormationBreakConfig object in slot 2 replaces the current formationBreak.
		try {
			Formation self=(Formation)checkSelf(l);
			FormationBreakConfig v;
			checkType(l,2,out v);
			self.formationBreak=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BreakLevels(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.BreakLevels);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_BreakLevels(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// BreakLevels is replaced as a whole by the int-to-int dictionary read from slot 2.
			System.Collections.Generic.Dictionary<int, int> v;
			checkType(l,2,out v);
			self.BreakLevels=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currBreakType(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.currBreakType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currBreakType(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// currBreakType is a plain int here; no enum conversion is applied.
			self.currBreakType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CompositeCombat(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.CompositeCombat);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CompositeCombat(IntPtr l) {
		try {
			// The setter assigns the int directly; the wrapper performs no range check.
			Formation self=(Formation)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CompositeCombat=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_index(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.index);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_index(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.index=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// PosInfo has only a getter; reg passes null for its setter, so Lua cannot assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PosInfo(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.PosInfo);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ValidPosNum and TotalHeroNum are likewise read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ValidPosNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.ValidPosNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TotalHeroNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.TotalHeroNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrMaxHeroNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.CurrMaxHeroNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike TotalHeroNum, CurrMaxHeroNum can be set from Lua with an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrMaxHeroNum(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CurrMaxHeroNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MasterSkillConfigs(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.MasterSkillConfigs);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MasterSkillConfigs(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// The setter takes a dictionary keyed by int with MasterSkillConfig values and assigns
			// it in place of the current one.
			System.Collections.Generic.Dictionary<int, MasterSkillConfig> v;
			checkType(l,2,out v);
			self.MasterSkillConfigs=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// MasterSkillList, FormateMasterSkillIDs and MasterSkillTemplateIDList are exposed read-only;
	/// there is no matching set_ function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MasterSkillList(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.MasterSkillList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FormateMasterSkillIDs(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.FormateMasterSkillIDs);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MasterSkillTemplateIDList(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.MasterSkillTemplateIDList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currFormationBuff(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.currFormationBuff);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currFormationBuff(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// currFormationBuff is read as a FormationBuffItem object from slot 2.
			FormationBuffItem v;
			checkType(l,2,out v);
			self.currFormationBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HerosBeforeFight(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			pushValue(l,self.HerosBeforeFight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HerosBeforeFight(IntPtr l) {
		try {
			Formation self=(Formation)checkSelf(l);
			// HerosBeforeFight maps string keys to HeroSimpleInfo values; the setter replaces the
			// whole dictionary.
			System.Collections.Generic.Dictionary<string, HeroSimpleInfo> v;
			checkType(l,2,out v);
			self.HerosBeforeFight=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Fills the Formation type table: methods first, then properties, then the metatable with the
	/// constructor and no base type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Formation");
		// Plain method registrations keep the C# method name as the Lua name, since none of these
		// ends in _s.
		addMember(l,GetBreakLevel);
		addMember(l,IsFullHeros);
		addMember(l,IsPosValid);
		addMember(l,IsNoneHeros);
		addMember(l,GetHeroPosNum);
		addMember(l,IsSoloFormation);
		addMember(l,IsSoloHero);
		addMember(l,GetLastFightHero);
		addMember(l,GetRandomHeroPos);
		addMember(l,GetHelpHeros);
		addMember(l,UpdateMasterSkill);
		addMember(l,IsPosChange);
		addMember(l,GetMasterSkillByPos);
		addMember(l,GetFormationPosList);
		addMember(l,GetFormationHeroList);
		addMember(l,GetFormationPosByHeroID);
		addMember(l,GetFormationPos);
		addMember(l,RemoveFormationPos);
		addMember(l,RecordHeroInfo);
		// false marks these seven as static members of the class table, and the null setter makes
		// them read-only.
		addMember(l,"ARMY_TYPE_1",get_ARMY_TYPE_1,null,false);
		addMember(l,"ARMY_TYPE_2",get_ARMY_TYPE_2,null,false);
		addMember(l,"ARMY_TYPE_3",get_ARMY_TYPE_3,null,false);
		addMember(l,"MASTER_SKILL_POS_1",get_MASTER_SKILL_POS_1,null,false);
		addMember(l,"MASTER_SKILL_POS_2",get_MASTER_SKILL_POS_2,null,false);
		addMember(l,"MASTER_SKILL_POS_3",get_MASTER_SKILL_POS_3,null,false);
		addMember(l,"MASTER_SKILL_POS_4",get_MASTER_SKILL_POS_4,null,false);
		// true marks instance properties; a null setter among them means Lua may read but not
		// write.
		addMember(l,"formationBreak",get_formationBreak,set_formationBreak,true);
		addMember(l,"BreakLevels",get_BreakLevels,set_BreakLevels,true);
		addMember(l,"currBreakType",get_currBreakType,set_currBreakType,true);
		addMember(l,"CompositeCombat",get_CompositeCombat,set_CompositeCombat,true);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"index",get_index,set_index,true);
		addMember(l,"PosInfo",get_PosInfo,null,true);
		addMember(l,"ValidPosNum",get_ValidPosNum,null,true);
		addMember(l,"TotalHeroNum",get_TotalHeroNum,null,true);
		addMember(l,"CurrMaxHeroNum",get_CurrMaxHeroNum,set_CurrMaxHeroNum,true);
		addMember(l,"MasterSkillConfigs",get_MasterSkillConfigs,set_MasterSkillConfigs,true);
		addMember(l,"MasterSkillList",get_MasterSkillList,null,true);
		addMember(l,"FormateMasterSkillIDs",get_FormateMasterSkillIDs,null,true);
		addMember(l,"MasterSkillTemplateIDList",get_MasterSkillTemplateIDList,null,true);
		addMember(l,"currFormationBuff",get_currFormationBuff,set_currFormationBuff,true);
		addMember(l,"HerosBeforeFight",get_HerosBeforeFight,set_HerosBeforeFight,true);
		// Called after all members are added, as it completes the registration begun by
		// getTypeTable.
		createTypeMetatable(l,constructor, typeof(Formation));
	}
}
