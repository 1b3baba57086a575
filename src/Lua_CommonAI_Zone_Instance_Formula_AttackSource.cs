/*
 * Binds CommonAI.Zone.Instance.Formula.AttackSource for Lua, so scripts can build one and read or
 * set six values. These are an InstanceUnit Attacker, a SkillTemplate FromSkill, a BuffTemplate
 * FromBuff, an int OutHP, and two bools, OutIsCritical and OutIsDodge. Every property has both a
 * getter and a setter, so Lua may write any of them as well as read them.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonAI_Zone_Instance_Formula_AttackSource : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// With the type table in slot 1, AttackSource() gives argc 1 and takes the empty form
			// checked first; AttackSource(unit, skill) gives argc 3 and is read from slots 2 and
			// 3.
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2)){
				CommonAI.Zone.Instance.Formula.AttackSource o;
				o=new CommonAI.Zone.Instance.Formula.AttackSource();
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(CommonAI.Zone.Instance.InstanceUnit),typeof(CommonAI.Zone.SkillTemplate))){
				CommonAI.Zone.Instance.InstanceUnit a1;
				checkType(l,2,out a1);
				CommonAI.Zone.SkillTemplate a2;
				checkType(l,3,out a2);
				CommonAI.Zone.Instance.Formula.AttackSource o;
				o=new CommonAI.Zone.Instance.Formula.AttackSource(a1,a2);
				pushValue(l,o);
				return 1;
			}
			// Any other argument count or types reach here and raise a Lua error instead of
			// building an object.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Attacker(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			pushValue(l,self.Attacker);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Attacker(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit v;
			checkType(l,2,out v);
			// Setters read the new value from slot 2, after the object in slot 1, and push nothing
			// back, hence they return 0.
			self.Attacker=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FromSkill(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			pushValue(l,self.FromSkill);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_FromSkill(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			CommonAI.Zone.SkillTemplate v;
			checkType(l,2,out v);
			self.FromSkill=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FromBuff(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			pushValue(l,self.FromBuff);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_FromBuff(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			CommonAI.Zone.BuffTemplate v;
			checkType(l,2,out v);
			// FromBuff takes a BuffTemplate rather than a SkillTemplate, so a script must pass the
			// matching template type.
			self.FromBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OutHP(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			pushValue(l,self.OutHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OutHP(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// OutHP is read as an int, and checkType converts the Lua number before the
			// assignment.
			self.OutHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OutIsCritical(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			pushValue(l,self.OutIsCritical);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OutIsCritical(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			bool v;
			// The two flags take Lua booleans through checkType.
			checkType(l,2,out v);
			self.OutIsCritical=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OutIsDodge(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			pushValue(l,self.OutIsDodge);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OutIsDodge(IntPtr l) {
		try {
			CommonAI.Zone.Instance.Formula.AttackSource self=(CommonAI.Zone.Instance.Formula.AttackSource)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.OutIsDodge=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.Instance.Formula.AttackSource");
		// Each property is registered as an instance member with its getter and setter, and these
		// six calls plus the constructor are the whole Lua view of the type.
		addMember(l,"Attacker",get_Attacker,set_Attacker,true);
		addMember(l,"FromSkill",get_FromSkill,set_FromSkill,true);
		addMember(l,"FromBuff",get_FromBuff,set_FromBuff,true);
		addMember(l,"OutHP",get_OutHP,set_OutHP,true);
		addMember(l,"OutIsCritical",get_OutIsCritical,set_OutIsCritical,true);
		addMember(l,"OutIsDodge",get_OutIsDodge,set_OutIsDodge,true);
		// Registering the constructor lets Lua call the type table to build an AttackSource.
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.Instance.Formula.AttackSource));
	}
}
