/*
 * Exposes static UIUtils helpers to Lua. Every _s wrapper reads its arguments from slot 1, since
 * no instance is passed, calls the helper and pushes one result when the helper returns a value.
 * Callbacks arrive as SLua.LuaFunction references and tables as SLua.LuaTable handles, which lets
 * the helpers call back into scripts or read Lua data. FormatHtmlText_s alone chooses among C#
 * overloads at run time by testing the argument types on the stack. Exceptions become Lua errors,
 * and reg adds every wrapper to the UIUtils table together with a constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIUtils : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			UIUtils o;
			// Lua may still create a UIUtils object, although every member registered in reg is
			// static.
			o=new UIUtils();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChangeTab_s(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<int, CommonUI.Editor.UI.UEToggleButton> a1;
			// Slot 1 must hold a value SLua can convert to Dictionary<int, UEToggleButton>. The
			// int from slot 2 is passed to ChangeTab unchanged.
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			UIUtils.ChangeTab(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FormatHtmlText_s(IntPtr l) {
		try {
			// lua_gettop gives the number of arguments, which matchType uses with start slot 1 to
			// test each overload's type list.
			int argc = LuaDLL.lua_gettop(l);
			// Type lists are tested in this order, so a call that fits more than one runs the
			// earliest matching branch.
			if(matchType(l,argc,1,typeof(string),typeof(object[]))){
				string a1;
				checkType(l,1,out a1);
				object[] a2;
				// checkParams gathers the values from slot 2 upward into the params array, while
				// the three-argument branch reads slot 2 as a single array value.
				checkParams(l,2,out a2);
				var ret=UIUtils.FormatHtmlText(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(object[]),typeof(bool))){
				string a1;
				checkType(l,1,out a1);
				object[] a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
				var ret=UIUtils.FormatHtmlText(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string))){
				// Reached only when neither earlier type list matched, and calls the one-string
				// overload.
				string a1;
				checkType(l,1,out a1);
				var ret=UIUtils.FormatHtmlText(a1);
				pushValue(l,ret);
				return 1;
			}
			// No type list matched, so the call ends in a Lua error rather than in a guessed
			// overload.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseColorRGBAFromHtml_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			// The three color parsers share this shape: a string from slot 1 and one pushed
			// result, differing only in which UIUtils parser runs.
			var ret=UIUtils.ParseColorRGBAFromHtml(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseColorARGBFromHtml_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=UIUtils.ParseColorARGBFromHtml(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseColorHexARGBFromHtml_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=UIUtils.ParseColorHexARGBFromHtml(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowEquipInfo_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			// ShowEquipInfo takes an int and two strings from slots 1 to 3 and returns nothing to
			// Lua.
			UIUtils.ShowEquipInfo(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int challenge_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			// The two LuaFunction arguments are references to script functions, passed on so that
			// challenge can call back into Lua. This wrapper pushes nothing.
			UIUtils.challenge(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setHeadImg96_s(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvas a1;
			checkType(l,1,out a1);
			UIUtils.setHeadImg96(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RoleHeadBorder_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			var ret=UIUtils.RoleHeadBorder(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateTA_s(IntPtr l) {
		try {
			// CreateTA takes no arguments, and its result is the wrapper's one pushed value.
			var ret=UIUtils.CreateTA();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StringLength_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			// StringLength and LengthLua both take a single string from slot 1 and push one
			// result. The wrappers differ only in the helper they call.
			var ret=UIUtils.StringLength(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LengthLua_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=UIUtils.LengthLua(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SubStringLua_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			// The ints from slots 2 and 3 are passed unchanged, and this wrapper does no range
			// checking of them against the string.
			var ret=UIUtils.SubStringLua(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReqStar_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			// ReqStar takes three strings in slots 1 to 3, then a callback function in slot 4.
			UIUtils.ReqStar(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReqSmelt_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			// ReqSmelt, ReqSale and UseItem all end with a LuaFunction callback as their last
			// argument.
			UIUtils.ReqSmelt(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReqSale_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			UIUtils.ReqSale(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitMediaVoice_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			UIUtils.InitMediaVoice(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartRecordMedia_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			UIUtils.StartRecordMedia(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopRecordMedia_s(IntPtr l) {
		try {
			bool a1;
			checkType(l,1,out a1);
			// The bool in slot 1 is the only argument StopRecordMedia takes.
			UIUtils.StopRecordMedia(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayChatMedia_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			UIUtils.PlayChatMedia(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int stopPlayVoice_s(IntPtr l) {
		try {
			// stopPlayVoice takes no arguments, so nothing is read from the stack.
			UIUtils.stopPlayVoice();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UseItem_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			UIUtils.UseItem(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SortRonglianList_s(IntPtr l) {
		try {
			// The three list builders without arguments push their result as one value.
			// SortShengxingConsumeList is the only one that also takes an int.
			var ret=UIUtils.SortRonglianList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SortShengxingList_s(IntPtr l) {
		try {
			var ret=UIUtils.SortShengxingList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SortShengxingConsumeList_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			var ret=UIUtils.SortShengxingConsumeList(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SortTaozhuanghuaList_s(IntPtr l) {
		try {
			var ret=UIUtils.SortTaozhuanghuaList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ActionExist_s(IntPtr l) {
		try {
			UnityEngine.Animation a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			var ret=UIUtils.ActionExist(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemType_s(IntPtr l) {
		try {
			object a1;
			// Slot 1 is read as object, so any Lua value SLua can convert is accepted.
			checkType(l,1,out a1);
			var ret=UIUtils.GetItemType(a1);
			// The enum result crosses to Lua as its integer value through pushEnum.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRelationLevel_s(IntPtr l) {
		try {
			YuanfenBuffConfig a1;
			checkType(l,1,out a1);
			HeroData a2;
			checkType(l,2,out a2);
			// GetRelationLevel takes the config first and the hero second. This is the reverse of
			// isActiveRelations below, which takes hero, config and then an int.
			var ret=UIUtils.GetRelationLevel(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isActiveRelations_s(IntPtr l) {
		try {
			HeroData a1;
			checkType(l,1,out a1);
			YuanfenBuffConfig a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			var ret=UIUtils.isActiveRelations(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MakeArray_s(IntPtr l) {
		try {
			SLua.LuaTable a1;
			checkType(l,1,out a1);
			// MakeArray takes a Lua table in slot 1 and pushes nothing back.
			UIUtils.MakeArray(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInfoPropertys_s(IntPtr l) {
		try {
			object a1;
			checkType(l,1,out a1);
			SLua.LuaTable a2;
			checkType(l,2,out a2);
			// GetInfoPropertys takes any object plus a Lua table and pushes one result.
			var ret=UIUtils.GetInfoPropertys(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMineHeadImgBorder_s(IntPtr l) {
		try {
			var ret=UIUtils.GetMineHeadImgBorder();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetMineHeadImgBorder_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			// SetMineHeadImgBorder takes two strings. Its counterpart GetMineHeadImgBorder takes
			// none and pushes one value.
			UIUtils.SetMineHeadImgBorder(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the UIUtils table, and each _s wrapper below is added to it as a
		// static member.
		getTypeTable(l,"UIUtils");
		addMember(l,ChangeTab_s);
		addMember(l,FormatHtmlText_s);
		addMember(l,ParseColorRGBAFromHtml_s);
		addMember(l,ParseColorARGBFromHtml_s);
		addMember(l,ParseColorHexARGBFromHtml_s);
		addMember(l,ShowEquipInfo_s);
		addMember(l,challenge_s);
		addMember(l,setHeadImg96_s);
		addMember(l,RoleHeadBorder_s);
		addMember(l,CreateTA_s);
		addMember(l,StringLength_s);
		addMember(l,LengthLua_s);
		addMember(l,SubStringLua_s);
		addMember(l,ReqStar_s);
		addMember(l,ReqSmelt_s);
		addMember(l,ReqSale_s);
		addMember(l,InitMediaVoice_s);
		addMember(l,StartRecordMedia_s);
		addMember(l,StopRecordMedia_s);
		addMember(l,PlayChatMedia_s);
		addMember(l,stopPlayVoice_s);
		addMember(l,UseItem_s);
		addMember(l,SortRonglianList_s);
		addMember(l,SortShengxingList_s);
		addMember(l,SortShengxingConsumeList_s);
		addMember(l,SortTaozhuanghuaList_s);
		addMember(l,ActionExist_s);
		addMember(l,GetItemType_s);
		addMember(l,GetRelationLevel_s);
		addMember(l,isActiveRelations_s);
		addMember(l,MakeArray_s);
		addMember(l,GetInfoPropertys_s);
		addMember(l,GetMineHeadImgBorder_s);
		addMember(l,SetMineHeadImgBorder_s);
		// A constructor is registered, but no parent type is given, unlike the battle binding.
		createTypeMetatable(l,constructor, typeof(UIUtils));
	}
}
