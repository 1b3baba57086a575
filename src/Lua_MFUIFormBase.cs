/*
 * Binds the form base class to Lua: a parameterless constructor, lifecycle calls such as Init,
 * loading, Show, Hide, Close, the fades and Dispose, and fields such as root, layer and the close
 * delegate. Each wrapper takes self from index 1 with checkSelf, reads the call's own arguments
 * from index 2 on, calls the C# member and pushes at most one result. AddOpacity, Show and Close
 * each choose a C# overload at run time from the count and types of the arguments. Every wrapper
 * turns a C# exception into a Lua error carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIFormBase : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIFormBase o;
			// No arguments are read, so any value passed after the called table is ignored.
			o=new MFUIFormBase();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLuaListener(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			// The listener must be a Lua table, not a function.
			SLua.LuaTable a1;
			checkType(l,2,out a1);
			self.SetLuaListener(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadFromFile(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			bool a2;
			// The path is read from index 2 and the flag from index 3, both positionally.
			checkType(l,3,out a2);
			self.LoadFromFile(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadFromXml(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			System.Xml.XmlNode a1;
			// This takes an XmlNode object rather than a path, which is the only difference from
			// LoadFromFile at this level.
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.LoadFromXml(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddOpacity(IntPtr l) {
		try {
			// argc counts self as well, and together with the argument types it decides which
			// AddOpacity overload runs.
			int argc = LuaDLL.lua_gettop(l);
			// With no types listed after start index 2, this matches only when self is the sole
			// argument; for example, form:AddOpacity() gives argc 1.
			if(matchType(l,argc,2)){
				MFUIFormBase self=(MFUIFormBase)checkSelf(l);
				self.AddOpacity();
				return 0;
			}
			else if(matchType(l,argc,2,typeof(uint))){
				MFUIFormBase self=(MFUIFormBase)checkSelf(l);
				uint a1;
				checkType(l,2,out a1);
				self.AddOpacity(a1);
				return 0;
			}
			// Any other shape of call, such as two extra arguments, ends here as a Lua error.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddOpacityCanvas_s(IntPtr l) {
		try {
			// This is static: no self is read, so it is called on the MFUIFormBase table, and
			// whatever it returns is pushed as the one result.
			var ret=MFUIFormBase.AddOpacityCanvas();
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
			int argc = LuaDLL.lua_gettop(l);
			// The dispatch is the same as for AddOpacity: form:Show() takes this branch,
			// form:Show(true) takes the next one, and form:Show(true, 1) with argc 3 falls through
			// to the error.
			if(matchType(l,argc,2)){
				MFUIFormBase self=(MFUIFormBase)checkSelf(l);
				self.Show();
				return 0;
			}
			else if(matchType(l,argc,2,typeof(bool))){
				MFUIFormBase self=(MFUIFormBase)checkSelf(l);
				bool a1;
				checkType(l,2,out a1);
				self.Show(a1);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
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
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Hide(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			self.Hide();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Close(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// form:Close() with argc 1 runs the parameterless overload, and form:Close(b) with
			// argc 2 runs Close(bool).
			if(matchType(l,argc,2)){
				MFUIFormBase self=(MFUIFormBase)checkSelf(l);
				self.Close();
				return 0;
			}
			else if(matchType(l,argc,2,typeof(bool))){
				MFUIFormBase self=(MFUIFormBase)checkSelf(l);
				bool a1;
				checkType(l,2,out a1);
				self.Close(a1);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FadeIn(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			self.FadeIn();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Fadeout(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			bool a1;
			// Unlike FadeIn, Fadeout has only one form and requires this bool at index 2.
			checkType(l,2,out a1);
			self.Fadeout(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnFadeoutEnd(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			self.OnFadeoutEnd();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_eventClose(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			// The delegate stored on the form is pushed to Lua as it is.
			pushValue(l,self.eventClose);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_eventClose(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			MFUIFormBase.DelegateClose v;
			// op says how the value is applied: 0 replaces the delegate, 1 adds the handler to it
			// and 2 removes it. Any other op leaves eventClose unchanged.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.eventClose=v;
			else if(op==1) self.eventClose+=v;
			else if(op==2) self.eventClose-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ShowCompleteEvents(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			pushValue(l,self.ShowCompleteEvents);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ShowCompleteEvents(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			LuaEvent v;
			checkType(l,2,out v);
			// The whole LuaEvent is replaced here, whereas eventClose can have handlers added or
			// removed one at a time.
			self.ShowCompleteEvents=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_root(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			pushValue(l,self.root);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_root(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			CommonUI.UI.UICompment v;
			checkType(l,2,out v);
			// Any UICompment read from index 2 becomes the new root.
			self.root=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maskLayer(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			pushValue(l,self.maskLayer);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maskLayer(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			self.maskLayer=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_layer(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			// The enum is pushed as its integer value, and set_layer reads it back the same way
			// with checkEnum.
			pushEnum(l,(int)self.layer);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_layer(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			FormLayer v;
			checkEnum(l,2,out v);
			self.layer=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_formState(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			// formState is also pushed as an integer, and it has no setter.
			pushEnum(l,(int)self.formState);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsFullScreen(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			pushValue(l,self.IsFullScreen);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsFullScreen(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsFullScreen=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RedDotMenu(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			pushValue(l,self.RedDotMenu);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_RedDotMenu(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.RedDotMenu=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsClickClose(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			pushValue(l,self.IsClickClose);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsClickClose(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsClickClose=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsDynamic(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			pushValue(l,self.IsDynamic);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsDynamic(IntPtr l) {
		try {
			MFUIFormBase self=(MFUIFormBase)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsDynamic=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIFormBase");
		addMember(l,SetLuaListener);
		addMember(l,Init);
		addMember(l,LoadFromFile);
		addMember(l,LoadFromXml);
		addMember(l,AddOpacity);
		addMember(l,AddOpacityCanvas_s);
		addMember(l,Show);
		addMember(l,Dispose);
		addMember(l,Hide);
		addMember(l,Close);
		addMember(l,FadeIn);
		addMember(l,Fadeout);
		addMember(l,OnFadeoutEnd);
		// true marks each of these properties as per-object, so they are read and written through
		// a form instance.
		addMember(l,"eventClose",get_eventClose,set_eventClose,true);
		addMember(l,"ShowCompleteEvents",get_ShowCompleteEvents,set_ShowCompleteEvents,true);
		addMember(l,"root",get_root,set_root,true);
		addMember(l,"maskLayer",get_maskLayer,set_maskLayer,true);
		addMember(l,"layer",get_layer,set_layer,true);
		// The null setter makes formState read-only from Lua.
		addMember(l,"formState",get_formState,null,true);
		addMember(l,"IsFullScreen",get_IsFullScreen,set_IsFullScreen,true);
		addMember(l,"RedDotMenu",get_RedDotMenu,set_RedDotMenu,true);
		addMember(l,"IsClickClose",get_IsClickClose,set_IsClickClose,true);
		addMember(l,"IsDynamic",get_IsDynamic,set_IsDynamic,true);
		// UICompment is named as the base type of this binding, and constructor is what runs when
		// Lua calls the MFUIFormBase table.
		createTypeMetatable(l,constructor, typeof(MFUIFormBase),typeof(CommonUI.UI.UICompment));
	}
}
