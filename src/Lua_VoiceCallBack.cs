/*
 * Exposes the VoiceCallBack MonoBehaviour to Lua. It registers three instance methods that each
 * take one string, a static GetInstance, two properties that hold Lua functions (showTip,
 * stopPlay), and a write-only delegate property voicePlayComplete. No constructor is registered,
 * so scripts reach the object through GetInstance. Wrappers read self from slot 1 and arguments
 * from slot 2, and they turn exceptions into Lua errors.
 */
using System;
using SLua;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
public class Lua_VoiceCallBack : LuaObject {

	static public void reg(IntPtr l) {
		getTypeTable(l, "VoiceCallBack");
		addMember(l, new LuaCSFunction(OnVoiceUploadSuc));
		addMember(l, new LuaCSFunction(OnVoicePlayComplete));
		addMember(l, new LuaCSFunction(OnVoiceTips));
		addMember(l, new LuaCSFunction(GetInstance_s));
		addMember(l, "showTip", new LuaCSFunction(get_showTip), new LuaCSFunction(set_showTip), true);
		addMember(l, "stopPlay", new LuaCSFunction(get_stopPlay), new LuaCSFunction(set_stopPlay), true);
		// The null getter makes voicePlayComplete write-only, so scripts can set or change its
		// handlers but cannot read the delegate back.
		addMember(l, "voicePlayComplete", (LuaCSFunction)null, new LuaCSFunction(set_voicePlayComplete), true);
		createTypeMetatable(l, (LuaCSFunction)null, typeof(VoiceCallBack), typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnVoiceUploadSuc(IntPtr l) {
		try {
			VoiceCallBack obj = (VoiceCallBack)checkSelf(l);
			string arg0;
			checkType(l, 2, out arg0);
			obj.OnVoiceUploadSuc(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnVoicePlayComplete(IntPtr l) {
		try {
			VoiceCallBack obj = (VoiceCallBack)checkSelf(l);
			string arg0;
			checkType(l, 2, out arg0);
			obj.OnVoicePlayComplete(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnVoiceTips(IntPtr l) {
		try {
			VoiceCallBack obj = (VoiceCallBack)checkSelf(l);
			string arg0;
			checkType(l, 2, out arg0);
			obj.OnVoiceTips(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			// GetInstance is static, so no self is read. The result is cast to UnityEngine.Object
			// to use the Unity object overload of pushValue.
			VoiceCallBack o = VoiceCallBack.GetInstance();
			pushValue(l, (UnityEngine.Object)o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_showTip(IntPtr l) {
		try {
			VoiceCallBack obj = (VoiceCallBack)checkSelf(l);
			// The stored LuaFunction is pushed through the object overload of pushValue.
			pushValue(l, (object)obj.showTip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_showTip(IntPtr l) {
		try {
			VoiceCallBack obj = (VoiceCallBack)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			// The Lua function from slot 2 replaces whatever showTip held before.
			obj.showTip = arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_stopPlay(IntPtr l) {
		try {
			VoiceCallBack obj = (VoiceCallBack)checkSelf(l);
			pushValue(l, (object)obj.stopPlay);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_stopPlay(IntPtr l) {
		try {
			VoiceCallBack obj = (VoiceCallBack)checkSelf(l);
			LuaFunction arg0;
			checkType(l, 2, out arg0);
			obj.stopPlay = arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_voicePlayComplete(IntPtr l) {
		try {
			VoiceCallBack obj = (VoiceCallBack)checkSelf(l);
			VoiceCallBack.VoicePlayComplete arg0;
			// checkDelegate reads slot 2 and reports how to apply it. op 0 replaces the delegate,
			// op 1 appends arg0 with Delegate.Combine, and op 2 removes it with Delegate.Remove,
			// while any other op leaves the field unchanged. For example, op 1 with handler A and
			// then op 1 with handler B makes the delegate invoke A and then B. A later op 2 with A
			// leaves only B.
			int op=LuaDelegation.checkDelegate(l,2,out arg0);
			if(op==0) obj.voicePlayComplete=arg0;
			else if(op==1) obj.voicePlayComplete=(VoiceCallBack.VoicePlayComplete)Delegate.Combine(obj.voicePlayComplete,arg0);
			else if(op==2) obj.voicePlayComplete=(VoiceCallBack.VoicePlayComplete)Delegate.Remove(obj.voicePlayComplete,arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
}
