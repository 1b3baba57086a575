/*
 * Exposes UETutoialSystem to Lua: a static wrapper returns the object from GetInstance, four
 * instance wrappers call its methods, and three properties can be read and written. Instance
 * wrappers take the receiver from slot 1, and any exception becomes a Lua error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UETutoialSystem : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			UETutoialSystem o;
			o=new UETutoialSystem();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			var ret=UETutoialSystem.GetInstance();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RenderLayer(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			var ret=self.RenderLayer();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isGuideStatus(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			var ret=self.isGuideStatus();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			// Show needs five arguments in slots 2 to 6: two UICompment values, a string, a
			// Point2D and an ITutoialCommunicateInterface object. All are read before Show runs.
			CommonUI.UI.UICompment a1;
			checkType(l,2,out a1);
			CommonUI.UI.UICompment a2;
			checkType(l,3,out a2);
			string a3;
			checkType(l,4,out a3);
			CommonUI.Gemo.Point2D a4;
			checkType(l,5,out a4);
			UETutoialSystem.ITutoialCommunicateInterface a5;
			checkType(l,6,out a5);
			self.Show(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EndTutoial(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			// EndTutoial takes only the instance and returns nothing to Lua.
			self.EndTutoial();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_GuidingIndex(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			// GuidingIndex is an enum, so it crosses to Lua as its integer value, and
			// set_GuidingIndex converts an integer back with checkEnum.
			pushEnum(l,(int)self.GuidingIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_GuidingIndex(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			UETutoialSystem.GuidingIndexType v;
			checkEnum(l,2,out v);
			self.GuidingIndex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_tempData(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			pushValue(l,self.tempData);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_tempData(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			// tempData is typed object, so the value in slot 2 is stored as whatever object SLua
			// maps it to, with no type check here.
			object v;
			checkType(l,2,out v);
			self.tempData=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HasAlertUI(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			pushValue(l,self.HasAlertUI);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HasAlertUI(IntPtr l) {
		try {
			UETutoialSystem self=(UETutoialSystem)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.HasAlertUI=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// Order matters only in that every addMember must fall between getTypeTable and
		// createTypeMetatable.
		getTypeTable(l,"UETutoialSystem");
		addMember(l,GetInstance_s);
		addMember(l,RenderLayer);
		addMember(l,isGuideStatus);
		addMember(l,Show);
		addMember(l,EndTutoial);
		// The three properties are instance members, marked by the trailing true.
		addMember(l,"GuidingIndex",get_GuidingIndex,set_GuidingIndex,true);
		addMember(l,"tempData",get_tempData,set_tempData,true);
		addMember(l,"HasAlertUI",get_HasAlertUI,set_HasAlertUI,true);
		// No parent type is passed here, unlike the battle binding, so the metatable is built for
		// UETutoialSystem alone.
		createTypeMetatable(l,constructor, typeof(UETutoialSystem));
	}
}
