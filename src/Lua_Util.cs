/*
 * Lets Lua scripts reach the static members of Util through SLua. Each wrapper reads its arguments
 * from the Lua stack by position with checkType or checkEnum. It then calls the matching Util
 * member, pushes any result with pushValue, and returns how many values it pushed. Overloaded Util
 * methods are chosen at run time by argument count and matchType tests, tried top to bottom so the
 * first match wins. Any exception becomes a Lua error carrying the exception text. reg builds the
 * Lua table named Util from these wrappers and from getter and setter pairs for Util's static
 * members, then attaches the constructor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using UnityEngine.UI;
using CommonUI;
using SLua;
using CommonAI;
/// <summary>
/// Inherits from LuaObject the stack helpers (checkType, checkEnum, matchType, pushValue) and the
/// registration helpers used by reg. It keeps no state of its own, and every wrapper below is
/// static.
/// </summary>
public class Lua_Util : LuaObject
{
	public Lua_Util () {}
	/// <summary>
	/// Called when Lua creates a Util. MonoPInvokeCallback marks the method as callable from native
	/// Lua code, which ahead-of-time compiled Unity builds require for functions handed to native
	/// code. One new Util is pushed, and the return value 1 tells Lua how many results are on the
	/// stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try {
			
			Util o;
			o=new Util();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error whose message is the full exception text, stack trace
			// included, so the Lua caller sees why the C# side failed. In standard Lua it does not
			// return, so the following return 0 is there for the C# compiler.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}




	/// <summary>
	/// Reads one Vector3 from stack slot 1 and pushes the single value Util returns. o is
	/// initialised before the try so it is definitely assigned before checkType fills it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ConvertToUIEffectCameraPos_s(IntPtr l) {
		Vector3 o = default( Vector3);
		try{
			checkType(l,1,out o);
			var ret=Util.ConvertToUIEffectCameraPos(o);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes no arguments and never inspects the stack size, so any extra values passed from Lua
	/// are ignored. One result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetUIEffectCameraLayer_s(IntPtr l) {
		try{
			var ret=Util.GetUIEffectCameraLayer();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The bool in slot 1 goes straight to ShowUIEffectCamera. Nothing is pushed and 0 is returned,
	/// so the Lua call yields no value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShowUIEffectCamera_s(IntPtr l) {
		try{
			bool a1;
			checkType(l,1,out a1);
			Util.ShowUIEffectCamera(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Chooses between two getChildBone overloads that differ only in the third argument: an int,
	/// or a Util.MatchPattern read with checkEnum. The int form is tested first, so a call that
	/// passes both tests goes to it. Example: getChildBone(t, "hand", 2) gives argc 3, with a
	/// Transform, a string and a number in slots 1 to 3, and takes the first branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getChildBone_s(IntPtr l) {
		try{
			// lua_gettop returns the index of the top stack slot, which at entry equals the number
			// of arguments the Lua caller passed.
			int argc = LuaDLL.lua_gettop(l);
			// matchType compares the argument count with the number of listed types and checks
			// each slot from index 1 against its type. A call with two or four arguments therefore
			// fails here even if the first slots fit.
			if(matchType(l,argc,1,typeof(Transform),typeof(string),typeof(int))){
				Transform a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				var ret=Util.getChildBone(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(Transform),typeof(string),typeof(Util.MatchPattern))){
				Transform a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				Util.MatchPattern a3;
				checkEnum(l,3,out a3);
				var ret=Util.getChildBone(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			// Reached when neither shape matches, including any call with a wrong count. A Lua
			// error is raised instead of calling Util.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Two overloads, each taking two objects of the same kind and then a bool: Transform pairs are
	/// tested before GameObject pairs. Mixing a Transform with a GameObject matches neither shape
	/// and ends in the no-match error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int NormalizeClonePosition_s(IntPtr l) {
		try{
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(Transform),typeof(Transform),typeof(bool))){
				Transform a1;
				checkType(l,1,out a1);
				Transform a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
				Util.NormalizeClonePosition(a1,a2,a3);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(GameObject),typeof(GameObject),typeof(bool))){
				GameObject a1;
				checkType(l,1,out a1);
				GameObject a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
				Util.NormalizeClonePosition(a1,a2,a3);
				return 0;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Dispatches in the same way as NormalizeClonePosition_s, but calls NormalizeClone. Both forms
	/// return nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int NormalizeClone_s(IntPtr l) {
		try{
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(Transform),typeof(Transform),typeof(bool))){
				Transform a1;
				checkType(l,1,out a1);
				Transform a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
				Util.NormalizeClone(a1,a2,a3);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(GameObject),typeof(GameObject),typeof(bool))){
				GameObject a1;
				checkType(l,1,out a1);
				GameObject a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
				Util.NormalizeClone(a1,a2,a3);
				return 0;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Three shapes are accepted. The first two are Transform or GameObject followed by two Vector3
	/// values and a bool, both tested with matchType. The last is any three-argument call, which is
	/// read as GameObject, GameObject, bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Normalize_s(IntPtr l) {
		try{
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(Transform),typeof(Vector3),typeof(Vector3),typeof(bool))){
				Transform a1;
				checkType(l,1,out a1);
				Vector3 a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
				bool a4;
				checkType(l,4,out a4);
				Util.Normalize(a1,a2,a3,a4);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(GameObject),typeof(Vector3),typeof(Vector3),typeof(bool))){
				GameObject a1;
				checkType(l,1,out a1);
				Vector3 a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
				bool a4;
				checkType(l,4,out a4);
				Util.Normalize(a1,a2,a3,a4);
				return 0;
			}
			else if(argc==3){
				GameObject a1;
				checkType(l,1,out a1);
				GameObject a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
				Util.Normalize(a1,a2,a3);
				return 0;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Single-form wrapper that reads one Transform from slot 1 and pushes no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int NormalizeScale_s(IntPtr l) {
		try{
			Transform a1;
			checkType(l,1,out a1);
			Util.NormalizeScale(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads a GameObject from slot 1 and pushes the one value GetLifeTime returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetLifeTime_s(IntPtr l) {
		try{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			var ret=Util.GetLifeTime(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The Lua number in slot 1 is read as a float before it is passed to Util.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetUICameraSize_s(IntPtr l) {
		try{
			float a1;
			checkType(l,1,out a1);
			Util.SetUICameraSize(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes no arguments and pushes one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int isInputGUI_s(IntPtr l) {
		try{
			var ret=Util.isInputGUI();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Forwards the string in slot 1 to Util._ and pushes its single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int __s(IntPtr l) {
		try{
			string a1;
			checkType(l,1,out a1);
			var ret=Util._(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes exactly three positional arguments in the order Transform, int, bool. A call with
	/// fewer values has nothing valid to read in the missing slots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int setLayer_s(IntPtr l) {
		try{
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			bool a3;
			checkType(l,3,out a3);
			Util.setLayer(a1,a2,a3);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 is read as the base UnityEngine.Object, so any Unity object can be passed there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PopDebugError_s(IntPtr l) {
		try{
			string a1;
			checkType(l,1,out a1);
			UnityEngine.Object a2;
			checkType(l,2,out a2);
			Util.PopDebugError(a1,a2);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads an int from slot 1 and pushes one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int inSoloPos_s(IntPtr l) {
		try{
			int a1;
			checkType(l,1,out a1);
			var ret=Util.inSoloPos(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Passes the bool in slot 1 to EnableBlur and returns no value to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EnableBlur_s(IntPtr l) {
		try{
			bool a1;
			checkType(l,1,out a1);
			Util.EnableBlur(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads a string key and pushes what GetRoot returns for it. clearRoot_s below takes the same
	/// kind of string but returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetRoot_s(IntPtr l) {
		try{
			string a1;
			checkType(l,1,out a1);
			var ret=Util.GetRoot(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int clearBattle_s(IntPtr l) {
		try{
			Util.clearBattle();
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads one GameObject from slot 1 and hands it to ReleaseDestroy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReleaseDestroy_s(IntPtr l) {
		try{
			GameObject a1;
			checkType(l,1,out a1);
			Util.ReleaseDestroy(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads a string from slot 1 and returns no value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int clearRoot_s(IntPtr l) {
		try{
			string a1;
			checkType(l,1,out a1);
			Util.clearRoot(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes no arguments. The member name is kept as Util spells it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AutoColectLootItem_s(IntPtr l) {
		try{
			Util.AutoColectLootItem();
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads two bools from slots 1 and 2, in that order, and returns no value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ChangeCamera_s(IntPtr l) {
		try{
			bool a1;
			checkType(l,1,out a1);
			bool a2;
			checkType(l,2,out a2);
			Util.ChangeCamera(a1,a2);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetBattleCamera_s(IntPtr l) {
		try{
			Util.SetBattleCamera();
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Dispatches on argument count alone, without matchType. Two arguments are read as floats; one
	/// argument is read as a CommonAI.RTS.Vector2, not a UnityEngine.Vector2. Example:
	/// GetU3DPosByUnitCell(3.5, 7) has argc 2 and calls the float form with 3.5 and 7.0. Calls with
	/// zero or three or more arguments raise the no-match error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetU3DPosByUnitCell_s(IntPtr l) {
		try{
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				float a1;
				checkType(l,1,out a1);
				float a2;
				checkType(l,2,out a2);
				var ret=Util.GetU3DPosByUnitCell(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(argc==1){
				CommonAI.RTS.Vector2 a1;
				checkType(l,1,out a1);
				var ret=Util.GetU3DPosByUnitCell(a1);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads one Vector3 from slot 1 and pushes the single value GetUnitPosByU3DPos returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetUnitPosByU3DPos_s(IntPtr l) {
		Vector3 o = default( Vector3);
		try{
			checkType(l,1,out o);
			var ret=Util.GetUnitPosByU3DPos(o);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads one GameObject and pushes one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetNGUIScreen_s(IntPtr l) {
		try{
			GameObject a1;
			checkType(l,1,out a1);
			var ret=Util.GetNGUIScreen(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Both forms take exactly one argument: a Vector3 is tested before a GameObject. Whichever
	/// test passes first decides which GetNGUIPosition overload runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetNGUIPosition_s(IntPtr l) {
		try{
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(Vector3))){
				Vector3 o;
				checkType(l,1,out o);
				var ret=Util.GetNGUIPosition(o);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(GameObject))){
				GameObject a1;
				checkType(l,1,out a1);
				var ret=Util.GetNGUIPosition(a1);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads a Vector3 from slot 1 and pushes one result. The same Vector3-in, one-value-out
	/// pattern is used by GetScrFromNGUIScale_s below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetNGUIPositionScale_s(IntPtr l) {
		Vector3 o = default( Vector3);
		try{
			checkType(l,1,out o);
			var ret=Util.GetNGUIPositionScale(o);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetScrFromNGUIScale_s(IntPtr l) {
		Vector3 o = default( Vector3);
		try{
			checkType(l,1,out o);
			var ret=Util.GetScrFromNGUIScale(o);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Three floats are read from slots 1 to 3 and passed in the same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetWorldPosition_s(IntPtr l) {
		try{
			float a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			var ret=Util.GetWorldPosition(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads a GameObject from slot 1 and a float from slot 2, then pushes one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetWorldPositionFromNGUI_s(IntPtr l) {
		try{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			var ret=Util.GetWorldPositionFromNGUI(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Tests GameObject before Vector3, the reverse of GetNGUIPosition_s. The order only matters
	/// for a value that could pass both tests.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetScrenPos_s(IntPtr l) {
		try{
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(GameObject))){
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				var ret=Util.GetScrenPos(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(Vector3))){
				Vector3 o;
				checkType(l,1,out o);
				var ret=Util.GetScrenPos(o);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Five positional arguments: a UITexture, a string, a float, and two values read as UInt32
	/// from slots 4 and 5. Nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetNGUITextureForString_s(IntPtr l) {
		try{
			UITexture a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			UInt32 a4;
			checkType(l,4,out a4);
			UInt32 a5;
			checkType(l,5,out a5);
			Util.SetNGUITextureForString(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads a UITexture, a CommonUI.Display.Image and a string, in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetNGUITexture_s(IntPtr l) {
		try{
			UITexture a1;
			checkType(l,1,out a1);
			CommonUI.Display.Image a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			Util.SetNGUITexture(a1,a2,a3);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// SetMainTexture_s and SetMainMaterial_s below read the same Transform and Image pair and
	/// differ only in which Util method they call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetMainTexture_s(IntPtr l) {
		try{
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			CommonUI.Display.Image a2;
			checkType(l,2,out a2);
			Util.SetMainTexture(a1,a2);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetMainMaterial_s(IntPtr l) {
		try{
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			CommonUI.Display.Image a2;
			checkType(l,2,out a2);
			Util.SetMainMaterial(a1,a2);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Calls Util.isLoadedAll but pushes nothing and returns 0, so a Lua caller gets no value back
	/// from this call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int isLoadedAll_s(IntPtr l) {
		try{
			Util.isLoadedAll();
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads a float from slot 1 and pushes the single value getCameraFOV returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getCameraFOV_s(IntPtr l) {
		try{
			float a1;
			checkType(l,1,out a1);
			var ret=Util.getCameraFOV(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads one string and returns nothing. showGuideTouchEffect_s below has the same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int showGuide_s(IntPtr l) {
		try{
			string a1;
			checkType(l,1,out a1);
			Util.showGuide(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int showGuideTouchEffect_s(IntPtr l) {
		try{
			string a1;
			checkType(l,1,out a1);
			Util.showGuideTouchEffect(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads seventeen strings from slots 1 through 17 and passes them positionally. The Lua call
	/// must supply them in exactly that order, since no names travel with them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int showGuildCopyInfo_s(IntPtr l) {
		try{
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			string a4;
			checkType(l,4,out a4);
			string a5;
			checkType(l,5,out a5);
			string a6;
			checkType(l,6,out a6);
			string a7;
			checkType(l,7,out a7);
			string a8;
			checkType(l,8,out a8);
			string a9;
			checkType(l,9,out a9);
			string a10;
			checkType(l,10,out a10);
			string a11;
			checkType(l,11,out a11);
			string a12;
			checkType(l,12,out a12);
			string a13;
			checkType(l,13,out a13);
			string a14;
			checkType(l,14,out a14);
			string a15;
			checkType(l,15,out a15);
			string a16;
			checkType(l,16,out a16);
			string a17;
			checkType(l,17,out a17);
			Util.showGuildCopyInfo(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11,a12,a13,a14,a15,a16,a17);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads an array of LightmapData from slot 1. The matching ClearMainCityLightMap_s takes no
	/// arguments, and Lua can inspect isHasManCityLightMap but not set it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetMainCityLightMap_s(IntPtr l) {
		try{
			UnityEngine.LightmapData[] a1;
			checkType(l,1,out a1);
			Util.SetMainCityLightMap(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClearMainCityLightMap_s(IntPtr l) {
		try{
			Util.ClearMainCityLightMap();
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The solo variant of the pair above: the setter takes a LightmapData array, its clear wrapper
	/// takes nothing, and isHasSoloLightMap is read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetSoloCityLightMap_s(IntPtr l) {
		try{
			UnityEngine.LightmapData[] a1;
			checkType(l,1,out a1);
			Util.SetSoloCityLightMap(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClearSoloCityLightMap_s(IntPtr l) {
		try{
			Util.ClearSoloCityLightMap();
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetLightMap_s(IntPtr l) {
		try{
			UnityEngine.LightmapData[] a1;
			checkType(l,1,out a1);
			Util.SetLightMap(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Unlike the city and solo clear wrappers, ClearLightMap takes a LightmapData array from slot
	/// 1, just as SetLightMap does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClearLightMap_s(IntPtr l) {
		try{
			UnityEngine.LightmapData[] a1;
			checkType(l,1,out a1);
			Util.ClearLightMap(a1);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads two bools from slots 1 and 2 and returns no value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ExcBattlePauseEvent_s(IntPtr l) {
		try{
			bool a1;
			checkType(l,1,out a1);
			bool a2;
			checkType(l,2,out a2);
			Util.ExcBattlePauseEvent(a1,a2);
			return 0;
		}
		catch(Exception e){
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Property getters read no arguments; they push the current value of the static Util member
	/// and return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_finalPosition(IntPtr l) {
		try {
			pushValue(l,Util.finalPosition);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Property setters read the new value from slot 2, not slot 1. When SLua dispatches a property
	/// write, slot 1 holds the table being indexed and the assigned value follows it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_finalPosition(IntPtr l) {
		Vector3 v = default( Vector3);
		try {
			checkType(l,2,out v);
			Util.finalPosition=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_finalNGUIPosition(IntPtr l) {
		try {
			pushValue(l,Util.finalNGUIPosition);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_finalNGUIPosition(IntPtr l) {
		Vector3 v = default( Vector3);
		try {
			checkType(l,2,out v);
			Util.finalNGUIPosition=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Lua keys are case-sensitive, so uiCamera here and UICamera further down are separate Lua
	/// members backed by separately named Util members.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_uiCamera(IntPtr l) {
		try {
			pushValue(l,Util.uiCamera);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_uiCamera(IntPtr l) {
		try {
			UICamera v;
			checkType(l,2,out v);
			Util.uiCamera=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// uIEffectCamera and UIEffectCamera below likewise differ only in case. Both have setters, and
	/// each writes its own Util member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_uIEffectCamera(IntPtr l) {
		try {
			pushValue(l,Util.uIEffectCamera);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_uIEffectCamera(IntPtr l) {
		try {
			UnityEngine.Camera v;
			checkType(l,2,out v);
			Util.uIEffectCamera=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter and setter for CurrentRoot, with NextRoot below following the same pattern. Each
	/// setter replaces the stored GameObject with whatever Lua passes in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CurrentRoot(IntPtr l) {
		try {
			pushValue(l,Util.CurrentRoot);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_CurrentRoot(IntPtr l) {
		try {
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			Util.CurrentRoot=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_NextRoot(IntPtr l) {
		try {
			pushValue(l,Util.NextRoot);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_NextRoot(IntPtr l) {
		try {
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			Util.NextRoot=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the Dictionary&lt;string, GameObject&gt; held in Util.RootDic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_RootDic(IntPtr l) {
		try {
			pushValue(l,Util.RootDic);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_RootDic(IntPtr l) {
		try {
			// The whole dictionary is replaced by the one Lua passes; no entries are merged.
			System.Collections.Generic.Dictionary<System.String,UnityEngine.GameObject> v;
			checkType(l,2,out v);
			Util.RootDic=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_notSkipSoloReport(IntPtr l) {
		try {
			pushValue(l,Util.notSkipSoloReport);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_notSkipSoloReport(IntPtr l) {
		try {
			bool v;
			checkType(l,2,out v);
			Util.notSkipSoloReport=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// A float property. Lua numbers assigned here are read as float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_battlefieldOfView(IntPtr l) {
		try {
			pushValue(l,Util.battlefieldOfView);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_battlefieldOfView(IntPtr l) {
		try {
			float v;
			checkType(l,2,out v);
			Util.battlefieldOfView=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_famousVisit(IntPtr l) {
		try {
			pushValue(l,Util.famousVisit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_famousVisit(IntPtr l) {
		try {
			bool v;
			checkType(l,2,out v);
			Util.famousVisit=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// A Vector3 property, whose Lua name keeps the spelling of the Util member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_battleCameraPiosition(IntPtr l) {
		try {
			pushValue(l,Util.battleCameraPiosition);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_battleCameraPiosition(IntPtr l) {
		Vector3 v = default( Vector3);
		try {
			checkType(l,2,out v);
			Util.battleCameraPiosition=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_callbackInvisilbel(IntPtr l) {
		try {
			pushValue(l,Util.callbackInvisilbel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_callbackInvisilbel(IntPtr l) {
		try {
			// Stores the LuaFunction read from slot 2 in Util.callbackInvisilbel, replacing the
			// previous one. set_callbackVisible below works the same way for callbackVisible.
			LuaFunction v;
			checkType(l,2,out v);
			Util.callbackInvisilbel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_callbackVisible(IntPtr l) {
		try {
			pushValue(l,Util.callbackVisible);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_callbackVisible(IntPtr l) {
		try {
			LuaFunction v;
			checkType(l,2,out v);
			Util.callbackVisible=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// An int property. zoneheight and LoadingCount below both read their new value as int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_zoneheight(IntPtr l) {
		try {
			pushValue(l,Util.zoneheight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_zoneheight(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
			Util.zoneheight=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LoadingCount(IntPtr l) {
		try {
			pushValue(l,Util.LoadingCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LoadingCount(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
			Util.LoadingCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_needRefreshModule(IntPtr l) {
		try {
			pushValue(l,Util.needRefreshModule);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_needRefreshModule(IntPtr l) {
		try {
			bool v;
			checkType(l,2,out v);
			Util.needRefreshModule=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Has no matching setter; reg passes null for it, so NGUIRoot can be read but not assigned
	/// from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_NGUIRoot(IntPtr l) {
		try {
			pushValue(l,Util.NGUIRoot);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_UICamera(IntPtr l) {
		try {
			pushValue(l,Util.UICamera);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_UIEffectCamera(IntPtr l) {
		try {
			pushValue(l,Util.UIEffectCamera);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// UIEffectCamera is the only one of the later properties with a setter. Its neighbours
	/// UICamera, NGUIExtraMan and BattleMgr are read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_UIEffectCamera(IntPtr l) {
		try {
			UnityEngine.Camera v;
			checkType(l,2,out v);
			Util.UIEffectCamera=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_NGUIExtraMan(IntPtr l) {
		try {
			pushValue(l,Util.NGUIExtraMan);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BattleMgr(IntPtr l) {
		try {
			pushValue(l,Util.BattleMgr);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The getters from here to the end of the list have no setters and are registered as
	/// read-only.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_OneVsOneLocal(IntPtr l) {
		try {
			pushValue(l,Util.OneVsOneLocal);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SpellEffectRoot(IntPtr l) {
		try {
			pushValue(l,Util.SpellEffectRoot);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_sceneWidth(IntPtr l) {
		try {
			pushValue(l,Util.sceneWidth);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_UIRoot(IntPtr l) {
		try {
			pushValue(l,Util.UIRoot);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isHasManCityLightMap(IntPtr l) {
		try {
			pushValue(l,Util.isHasManCityLightMap);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isHasSoloLightMap(IntPtr l) {
		try {
			pushValue(l,Util.isHasSoloLightMap);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


    /// <summary>
    /// Builds the Lua-side Util type. getTypeTable opens the table named Util, and each addMember
    /// adds a function or property to it. createTypeMetatable then finishes the table, so every
    /// member must be added between those two calls.
    /// </summary>
    public static void reg(IntPtr l)
    {
		getTypeTable(l,"Util");
		// Function members: addMember given only a wrapper registers it as a callable entry of the
		// Util table. The order of these calls does not affect dispatch.
		addMember(l,ConvertToUIEffectCameraPos_s);
		addMember(l,GetUIEffectCameraLayer_s);
		addMember(l,ShowUIEffectCamera_s);
		addMember(l,getChildBone_s);
		addMember(l,NormalizeClonePosition_s);
		addMember(l,NormalizeClone_s);
		addMember(l,Normalize_s);
		addMember(l,NormalizeScale_s);
		addMember(l,GetLifeTime_s);
		addMember(l,SetUICameraSize_s);
		addMember(l,isInputGUI_s);
		addMember(l,__s);
		addMember(l,setLayer_s);
		addMember(l,PopDebugError_s);
		addMember(l,inSoloPos_s);
		addMember(l,EnableBlur_s);
		addMember(l,GetRoot_s);
		addMember(l,clearBattle_s);
		addMember(l,ReleaseDestroy_s);
		addMember(l,clearRoot_s);
		addMember(l,AutoColectLootItem_s);
		addMember(l,ChangeCamera_s);
		addMember(l,SetBattleCamera_s);
		addMember(l,GetU3DPosByUnitCell_s);
		addMember(l,GetUnitPosByU3DPos_s);
		addMember(l,GetNGUIScreen_s);
		addMember(l,GetNGUIPosition_s);
		addMember(l,GetNGUIPositionScale_s);
		addMember(l,GetScrFromNGUIScale_s);
		addMember(l,GetWorldPosition_s);
		addMember(l,GetWorldPositionFromNGUI_s);
		addMember(l,GetScrenPos_s);
		addMember(l,SetNGUITextureForString_s);
		addMember(l,SetNGUITexture_s);
		addMember(l,SetMainTexture_s);
		addMember(l,SetMainMaterial_s);
		addMember(l,isLoadedAll_s);
		addMember(l,getCameraFOV_s);
		addMember(l,showGuide_s);
		addMember(l,showGuideTouchEffect_s);
		addMember(l,showGuildCopyInfo_s);
		addMember(l,SetMainCityLightMap_s);
		addMember(l,ClearMainCityLightMap_s);
		addMember(l,SetSoloCityLightMap_s);
		addMember(l,ClearSoloCityLightMap_s);
		addMember(l,SetLightMap_s);
		addMember(l,ClearLightMap_s);
		addMember(l,ExcBattlePauseEvent_s);
		// Property members take a Lua name, a getter, a setter, and false to mark the member as
		// static rather than per instance. The Lua name string is what scripts use, so it must
		// match the spelling scripts expect.
		addMember(l,"finalPosition",get_finalPosition,set_finalPosition,false);
		addMember(l,"finalNGUIPosition",get_finalNGUIPosition,set_finalNGUIPosition,false);
		addMember(l,"uiCamera",get_uiCamera,set_uiCamera,false);
		addMember(l,"uIEffectCamera",get_uIEffectCamera,set_uIEffectCamera,false);
		addMember(l,"CurrentRoot",get_CurrentRoot,set_CurrentRoot,false);
		addMember(l,"NextRoot",get_NextRoot,set_NextRoot,false);
		addMember(l,"RootDic",get_RootDic,set_RootDic,false);
		addMember(l,"notSkipSoloReport",get_notSkipSoloReport,set_notSkipSoloReport,false);
		addMember(l,"battlefieldOfView",get_battlefieldOfView,set_battlefieldOfView,false);
		addMember(l,"famousVisit",get_famousVisit,set_famousVisit,false);
		addMember(l,"battleCameraPiosition",get_battleCameraPiosition,set_battleCameraPiosition,false);
		addMember(l,"callbackInvisilbel",get_callbackInvisilbel,set_callbackInvisilbel,false);
		addMember(l,"callbackVisible",get_callbackVisible,set_callbackVisible,false);
		addMember(l,"zoneheight",get_zoneheight,set_zoneheight,false);
		addMember(l,"LoadingCount",get_LoadingCount,set_LoadingCount,false);
		addMember(l,"needRefreshModule",get_needRefreshModule,set_needRefreshModule,false);
		// From here the setter is null for every entry except UIEffectCamera, making these
		// properties read-only from Lua.
		addMember(l,"NGUIRoot",get_NGUIRoot,null,false);
		addMember(l,"UICamera",get_UICamera,null,false);
		addMember(l,"UIEffectCamera",get_UIEffectCamera,set_UIEffectCamera,false);
		addMember(l,"NGUIExtraMan",get_NGUIExtraMan,null,false);
		addMember(l,"BattleMgr",get_BattleMgr,null,false);
		addMember(l,"OneVsOneLocal",get_OneVsOneLocal,null,false);
		addMember(l,"SpellEffectRoot",get_SpellEffectRoot,null,false);
		addMember(l,"sceneWidth",get_sceneWidth,null,false);
		addMember(l,"UIRoot",get_UIRoot,null,false);
		addMember(l,"isHasManCityLightMap",get_isHasManCityLightMap,null,false);
		addMember(l,"isHasSoloLightMap",get_isHasSoloLightMap,null,false);
		// Must run last. It attaches constructor as the way Lua creates Util instances and ties
		// the finished table to typeof(Util).
		createTypeMetatable(l,constructor, typeof(Util));
    }
}
