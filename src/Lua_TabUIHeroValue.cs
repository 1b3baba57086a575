/*
 * Makes TabUIHeroValue scriptable from Lua by wrapping its constructor, 23 instance methods, 6
 * static helpers and 16 fields. Instance wrappers cast slot 1 to TabUIHeroValue with checkSelf and
 * read arguments from slot 2 onward. Static _s wrappers read from slot 1, while static field
 * setters still take the new value from slot 2. Methods with a result push it and return 1; void
 * ones return 0. Any exception, including a failed argument conversion, becomes a Lua error with
 * the exception text. reg must run before any of these are reachable from scripts.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TabUIHeroValue : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			HeroInfoUI a1;
			checkType(l,2,out a1);
			HeroData a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			TabUIHeroValue o;
			o=new TabUIHeroValue(a1,a2,a3);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// e.ToString() includes the exception type, message and stack trace, so the Lua error
			// text shows where the C# call failed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSuitableEquipNum(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// The single int is read from slot 2, after the receiver, and passed unchanged;
			// whatever GetSuitableEquipNum returns is pushed as the one result.
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetSuitableEquipNum(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int equipChangeUpdate(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			com.GardeVan.Protocol.HeroView a1;
			// The argument must convert to the protocol HeroView type. equipChangeUpdate is void,
			// so the wrapper reports zero results.
			checkType(l,2,out a1);
			self.equipChangeUpdate(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int showJinjieEffect(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			com.GardeVan.Protocol.HeroView a1;
			// showJinjieEffect takes the same protocol HeroView argument as equipChangeUpdate,
			// read from slot 2.
			checkType(l,2,out a1);
			self.showJinjieEffect(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int showStatUpEffect(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			int a1;
			// showStatUpEffect takes one int from slot 2 and gives nothing back to Lua.
			checkType(l,2,out a1);
			self.showStatUpEffect(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StarImgFly(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// StarImgFly's return value goes back to Lua through pushValue, so a script calling it
			// receives exactly one value.
			var ret=self.StarImgFly();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FinishTipShow(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// FinishTipShow needs only the receiver, and the wrapper reports zero results.
			self.FinishTipShow();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowFlyTxt(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// ShowFlyTxt takes three positional arguments: a string list in slot 2, a Point2D in
			// slot 3 and an int in slot 4. A conversion failure at any slot aborts before the
			// method runs.
			System.Collections.Generic.List<string> a1;
			checkType(l,2,out a1);
			CommonUI.Gemo.Point2D a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.ShowFlyTxt(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int updateTx(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			self.updateTx();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int update(IntPtr l) {
		try {
			// update and updateTx read nothing beyond the receiver, so the wrapper never looks at
			// any extra Lua arguments.
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			self.update();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int canNotDoBreakTip(IntPtr l) {
		try {
			// canNotDoBreakTip, canBreak, canJinjie and canShengxing share one shape: no
			// arguments, and one pushed result from the instance call.
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			var ret=self.canNotDoBreakTip();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int canBreak(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			var ret=self.canBreak();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int canJinjie(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			var ret=self.canJinjie();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int canShengxing(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			var ret=self.canShengxing();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			HeroData a1;
			checkType(l,2,out a1);
			// Init is bound separately from the constructor, so a script can call it on an
			// existing object with a HeroData taken from slot 2.
			self.Init(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnTabButtonClick(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			// Slot 2 must convert to a DisplayNode. OnTabButtonClick, ShowEquipInfo,
			// OnEquipCavansClick and showEquipList each take this one argument.
			checkType(l,2,out a1);
			self.OnTabButtonClick(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetExtraStr_s(IntPtr l) {
		try {
			int a1;
			// There is no receiver here, so the int is read from slot 1 and GetExtraStr's result
			// is pushed back.
			checkType(l,1,out a1);
			var ret=TabUIHeroValue.GetExtraStr(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreOpacityCanvas_s(IntPtr l) {
		try {
			int a1;
			// Like the other _s wrappers, this one reads its int from slot 1, and the value
			// returned by CreOpacityCanvas is the only result.
			checkType(l,1,out a1);
			var ret=TabUIHeroValue.CreOpacityCanvas(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetColorByLevel_s(IntPtr l) {
		try {
			int a1;
			// GetColorByLevel, GetTipByLevel and GetColorStrByLevel are all reached this way: a
			// single int from slot 1 and one pushed result.
			checkType(l,1,out a1);
			var ret=TabUIHeroValue.GetColorByLevel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTipByLevel_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			var ret=TabUIHeroValue.GetTipByLevel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetColorByValue_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.QualityColor a1;
			// checkEnum converts the Lua value in slot 1 into the QualityColor enum. A value that
			// cannot be converted throws and is reported as a Lua error instead of reaching
			// GetColorByValue.
			checkEnum(l,1,out a1);
			var ret=TabUIHeroValue.GetColorByValue(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetColorStrByLevel_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			var ret=TabUIHeroValue.GetColorStrByLevel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getCurrentProp(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// getCurrentProp takes no arguments, and its result is pushed for the script.
			var ret=self.getCurrentProp();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowEquipInfo(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			self.ShowEquipInfo(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int equip_closeHandler(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			int a1;
			// The three equip_ handlers each take one int from slot 2 and return nothing, so Lua
			// can call them directly with that int.
			checkType(l,2,out a1);
			self.equip_closeHandler(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int equip_heroEquipRefreshHandler(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.equip_heroEquipRefreshHandler(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int equip_heroEquipGenghuanHandler(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.equip_heroEquipGenghuanHandler(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnEquipCavansClick(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			self.OnEquipCavansClick(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int showEquipList(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			self.showEquipList(a1);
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
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// Dispose is forwarded with only the receiver and reports zero results; the binding
			// class has no state of its own to release.
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equipIcons(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// The getter pushes the current value of equipIcons; set_equipIcons replaces the whole
			// field with an MFUIIcon88 array read from slot 2.
			pushValue(l,self.equipIcons);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equipIcons(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			MFUIIcon88[] v;
			checkType(l,2,out v);
			self.equipIcons=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxAttendant(IntPtr l) {
		try {
			// maxAttendant is static and has no setter wrapper, so reg registers it as read-only;
			// the getter reads no receiver.
			pushValue(l,TabUIHeroValue.maxAttendant);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equips(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.equips);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equips(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Editor.UI.UECanvas[] v;
			checkType(l,2,out v);
			// The UECanvas array from slot 2 replaces the equips field as a whole.
			self.equips=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_xinxiUI(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.xinxiUI);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_xinxiUI(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			SLua.LuaTable v;
			// xinxiUI is typed as a SLua LuaTable, so the value in slot 2 must convert to one.
			checkType(l,2,out v);
			self.xinxiUI=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_newFuncObj(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// The getter pushes whatever object newFuncObj currently holds, converted back to a
			// Lua value.
			pushValue(l,self.newFuncObj);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_newFuncObj(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			object v;
			// newFuncObj is typed object, so checkType takes the Lua value in slot 2 as whatever
			// C# object it converts to.
			checkType(l,2,out v);
			self.newFuncObj=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroInfoUI(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.heroInfoUI);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroInfoUI(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			HeroInfoUI v;
			// Replaces heroInfoUI with the HeroInfoUI read from slot 2.
			checkType(l,2,out v);
			self.heroInfoUI=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_btn_jinjiezi(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.btn_jinjiezi);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_btn_jinjiezi(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Editor.UI.UETextButton v;
			// Both button fields, btn_jinjiezi and btn_shengxingzi, take a UETextButton from slot
			// 2.
			checkType(l,2,out v);
			self.btn_jinjiezi=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_btn_shengxingzi(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.btn_shengxingzi);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_btn_shengxingzi(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			CommonUI.Editor.UI.UETextButton v;
			checkType(l,2,out v);
			self.btn_shengxingzi=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_numJunling(IntPtr l) {
		try {
			// numJunling and numJianghun are static ints. The getters push the shared value
			// without reading a receiver, and a set from any script changes it for every
			// TabUIHeroValue.
			pushValue(l,TabUIHeroValue.numJunling);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_numJunling(IntPtr l) {
		try {
			int v;
			// Even though the field is static, the new value is read from slot 2, not slot 1.
			checkType(l,2,out v);
			TabUIHeroValue.numJunling=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_numJianghun(IntPtr l) {
		try {
			pushValue(l,TabUIHeroValue.numJianghun);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_numJianghun(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
			TabUIHeroValue.numJianghun=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_soldierBreak(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.soldierBreak);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soldierBreak(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			MFUIFormBase v;
			// soldierBreak takes a value that converts to MFUIFormBase from slot 2.
			checkType(l,2,out v);
			self.soldierBreak=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_jinjieContent(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.jinjieContent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_jinjieContent(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			JinJieContent v;
			// jinjieContent and shengXingContent are set from slot 2 as JinJieContent and
			// ShengXingContent values respectively.
			checkType(l,2,out v);
			self.jinjieContent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shengXingContent(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.shengXingContent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shengXingContent(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			ShengXingContent v;
			checkType(l,2,out v);
			self.shengXingContent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_previousPropValues(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			// previousPropValues and currentPropValues are int arrays exposed as plain read-write
			// fields. Each setter assigns the array read from slot 2 to its own field.
			pushValue(l,self.previousPropValues);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_previousPropValues(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			int[] v;
			checkType(l,2,out v);
			self.previousPropValues=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentPropValues(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			pushValue(l,self.currentPropValues);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currentPropValues(IntPtr l) {
		try {
			TabUIHeroValue self=(TabUIHeroValue)checkSelf(l);
			int[] v;
			checkType(l,2,out v);
			self.currentPropValues=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_current_stat(IntPtr l) {
		try {
			// current_stat is a static int shared by all instances and is readable and writable
			// from Lua; its setter reads slot 2.
			pushValue(l,TabUIHeroValue.current_stat);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_current_stat(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
			TabUIHeroValue.current_stat=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TabUIHeroValue");
		// Registers the 29 method wrappers: 23 instance methods and 6 static _s helpers.
		addMember(l,GetSuitableEquipNum);
		addMember(l,equipChangeUpdate);
		addMember(l,showJinjieEffect);
		addMember(l,showStatUpEffect);
		addMember(l,StarImgFly);
		addMember(l,FinishTipShow);
		addMember(l,ShowFlyTxt);
		addMember(l,updateTx);
		addMember(l,update);
		addMember(l,canNotDoBreakTip);
		addMember(l,canBreak);
		addMember(l,canJinjie);
		addMember(l,canShengxing);
		addMember(l,Init);
		addMember(l,OnTabButtonClick);
		addMember(l,GetExtraStr_s);
		addMember(l,CreOpacityCanvas_s);
		addMember(l,GetColorByLevel_s);
		addMember(l,GetTipByLevel_s);
		addMember(l,GetColorByValue_s);
		addMember(l,GetColorStrByLevel_s);
		addMember(l,getCurrentProp);
		addMember(l,ShowEquipInfo);
		addMember(l,equip_closeHandler);
		addMember(l,equip_heroEquipRefreshHandler);
		addMember(l,equip_heroEquipGenghuanHandler);
		addMember(l,OnEquipCavansClick);
		addMember(l,showEquipList);
		addMember(l,Dispose);
		// Each property line pairs a getter with a setter, or with null for the read-only
		// maxAttendant. The last argument is true for the 12 instance fields and false for the 4
		// static ones.
		addMember(l,"equipIcons",get_equipIcons,set_equipIcons,true);
		addMember(l,"maxAttendant",get_maxAttendant,null,false);
		addMember(l,"equips",get_equips,set_equips,true);
		addMember(l,"xinxiUI",get_xinxiUI,set_xinxiUI,true);
		addMember(l,"newFuncObj",get_newFuncObj,set_newFuncObj,true);
		addMember(l,"heroInfoUI",get_heroInfoUI,set_heroInfoUI,true);
		addMember(l,"btn_jinjiezi",get_btn_jinjiezi,set_btn_jinjiezi,true);
		addMember(l,"btn_shengxingzi",get_btn_shengxingzi,set_btn_shengxingzi,true);
		addMember(l,"numJunling",get_numJunling,set_numJunling,false);
		addMember(l,"numJianghun",get_numJianghun,set_numJianghun,false);
		addMember(l,"soldierBreak",get_soldierBreak,set_soldierBreak,true);
		addMember(l,"jinjieContent",get_jinjieContent,set_jinjieContent,true);
		addMember(l,"shengXingContent",get_shengXingContent,set_shengXingContent,true);
		addMember(l,"previousPropValues",get_previousPropValues,set_previousPropValues,true);
		addMember(l,"currentPropValues",get_currentPropValues,set_currentPropValues,true);
		addMember(l,"current_stat",get_current_stat,set_current_stat,false);
		// The constructor wrapper is registered here, and CommonUI.Node.DisplayNode is named as
		// the parent type.
		createTypeMetatable(l,constructor, typeof(TabUIHeroValue),typeof(CommonUI.Node.DisplayNode));
	}
}
