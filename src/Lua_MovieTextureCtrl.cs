/*
 * Binds MovieTextureCtrl, a MonoBehaviour, for Lua. Most members are static: Get, SetViewport,
 * Play, Stop and SetFinishCallback. Destroy and LoopCount belong to an instance. A script can set
 * the viewport and the finish callback and call Play with a string, a bool and a float. No
 * constructor is registered.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MovieTextureCtrl : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Get_s(IntPtr l) {
		try {
			var ret=MovieTextureCtrl.Get();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetViewport_s(IntPtr l) {
		try {
			UnityEngine.Rect a1;
			// UnityEngine.Rect is read from index 1 because the call is static.
			checkType(l,1,out a1);
			MovieTextureCtrl.SetViewport(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play_s(IntPtr l) {
		try {
			string a1;
			// The string, bool and float are read from indexes 1 to 3 in that order.
			checkType(l,1,out a1);
			bool a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			MovieTextureCtrl.Play(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop_s(IntPtr l) {
		try {
			MovieTextureCtrl.Stop();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFinishCallback_s(IntPtr l) {
		try {
			SLua.LuaFunction a1;
			// The Lua function is kept as a SLua.LuaFunction reference and passed to the C# side.
			checkType(l,1,out a1);
			MovieTextureCtrl.SetFinishCallback(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Destroy(IntPtr l) {
		try {
			MovieTextureCtrl self=(MovieTextureCtrl)checkSelf(l);
			// Unlike the static members, Destroy needs the object at index 1, such as one returned
			// from Get.
			self.Destroy();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoopCount(IntPtr l) {
		try {
			MovieTextureCtrl self=(MovieTextureCtrl)checkSelf(l);
			pushValue(l,self.LoopCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LoopCount(IntPtr l) {
		try {
			MovieTextureCtrl self=(MovieTextureCtrl)checkSelf(l);
			int v;
			// LoopCount takes an int from index 2 and can be read back through get_LoopCount.
			checkType(l,2,out v);
			self.LoopCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MovieTextureCtrl");
		addMember(l,Get_s);
		addMember(l,SetViewport_s);
		addMember(l,Play_s);
		addMember(l,Stop_s);
		addMember(l,SetFinishCallback_s);
		addMember(l,Destroy);
		addMember(l,"LoopCount",get_LoopCount,set_LoopCount,true);
		createTypeMetatable(l,null, typeof(MovieTextureCtrl),typeof(UnityEngine.MonoBehaviour));
	}
}
