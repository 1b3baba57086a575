/*
 * Makes CommonUI.Editor.UI.UEHero3D usable from Lua. It wraps six methods and three read-write
 * properties (camera, heroObject, actorObject) whose values are Unity objects. Each wrapper reads
 * self from slot 1 and any arguments from the slots that follow, and turns exceptions into Lua
 * errors. reg chains the type to the UEImageBoxEx binding, so members registered there are also
 * reachable.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_Editor_UI_UEHero3D : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D o;
			o=new CommonUI.Editor.UI.UEHero3D();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Both sizes are read as Single from slots 2 and 3 and passed on in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setSize(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.setSize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Visit(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			CommonUI.Display.Graphics a1;
			checkType<CommonUI.Display.Graphics>(l,2,out a1);
			self.Visit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Show takes a string from slot 2 and a float from slot 3. A missing or mistyped argument
	/// raises a Lua error before Show is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.Show(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Only self is read, so any extra arguments given by script are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AppendEvents(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			self.AppendEvents();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The layer comes from slot 3 as Int32, so a fractional Lua number must pass SLua's integer
	/// check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int changeLayer(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.changeLayer(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_camera(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			// The camera is pushed as a Unity object reference. The setter below replaces it with
			// whatever Camera script passes in slot 2.
			pushValue(l,self.camera);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_camera(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			UnityEngine.Camera v;
			checkType<UnityEngine.Camera>(l,2,out v);
			self.camera=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// heroObject and actorObject have matching get/set wrappers, and each setter assigns the
	/// GameObject from slot 2 directly to the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroObject(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			pushValue(l,self.heroObject);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroObject(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			UnityEngine.GameObject v;
			checkType<UnityEngine.GameObject>(l,2,out v);
			self.heroObject=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_actorObject(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			pushValue(l,self.actorObject);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_actorObject(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEHero3D self=(CommonUI.Editor.UI.UEHero3D)checkSelf(l);
			UnityEngine.GameObject v;
			checkType<UnityEngine.GameObject>(l,2,out v);
			self.actorObject=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Each named member is registered with true as an instance property, so script uses obj.camera
	/// rather than a method call.
	/// </summary>
	public static void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UEHero3D");
		addMember(l,setSize);
		addMember(l,Visit);
		addMember(l,Show);
		addMember(l,AppendEvents);
		addMember(l,Dispose);
		addMember(l,changeLayer);
		addMember(l,"camera",get_camera,set_camera,true);
		addMember(l,"heroObject",get_heroObject,set_heroObject,true);
		addMember(l,"actorObject",get_actorObject,set_actorObject,true);
		// UEImageBoxEx is passed as the base type, so UEHero3D objects in Lua also get that
		// binding's members.
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UEHero3D),typeof(CommonUI.Editor.UI.UEImageBoxEx));
	}
}
