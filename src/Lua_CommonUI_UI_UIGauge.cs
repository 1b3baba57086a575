/*
 * Exposes the gauge UI component to Lua scripts through SLua. Every static function follows one
 * pattern: it reads the target object from stack slot 1 with checkSelf, reads further arguments
 * from slot 2 onward, calls the matching member on the gauge, and returns how many values it
 * pushed back to Lua. Any exception thrown on the C# side becomes a Lua error carrying the
 * exception text. The reg function must run for a Lua state before scripts can use the gauge,
 * because it builds the type table that binds these functions to the names scripts call.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_UI_UIGauge : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UIGauge o;
			o=new CommonUI.UI.UIGauge();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setSize(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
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
	static public int SetPTLayer(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			CommonUI.Layout.UILayout a1;
			checkType<CommonUI.Layout.UILayout>(l,2,out a1);
			self.SetPTLayer(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitTextField(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			CommonUI.Display.FontStyle a3;
			// The font style arrives from Lua as an enum value in slot 4, so it is read with
			// checkEnum rather than checkType.
			checkEnum<CommonUI.Display.FontStyle>(l,4,out a3);
			self.InitTextField(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextAnchor(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			CommonUI.Display.Anchor a1;
			checkEnum<CommonUI.Display.Anchor>(l,2,out a1);
			self.SetTextAnchor(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextColor(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			self.SetTextColor(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontSize(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.SetFontSize(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Draw(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			CommonUI.Display.Graphics a1;
			checkType<CommonUI.Display.Graphics>(l,2,out a1);
			self.Draw(a1);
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
			// Forwards disposal to the gauge. The Lua value still refers to the same object
			// afterwards.
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_GaugeType(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			// Enums cross to Lua as their integer value, so a script reading GaugeType sees a
			// number, not a name.
			pushEnum(l,(int)self.GaugeType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_GaugeType(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			CommonUI.UI.UIGauge.GAUGE_TYPE v;
			// Setters receive the new value in slot 2 because slot 1 holds the gauge being
			// assigned to.
			checkEnum<CommonUI.UI.UIGauge.GAUGE_TYPE>(l,2,out v);
			self.GaugeType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Percent(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			pushValue(l,self.Percent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Percent(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			System.Single v;
			// Percent is a Single on the C# side, so checkType reads the Lua number into a float
			// before the assignment, and any precision beyond float is lost.
			checkType(l,2,out v);
			self.Percent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Orientation(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			pushEnum(l,(int)self.Orientation);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Orientation(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			CommonUI.UI.UIGauge.GAUGE_ORIENTATION v;
			checkEnum<CommonUI.UI.UIGauge.GAUGE_ORIENTATION>(l,2,out v);
			self.Orientation=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ShowPercent(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			pushValue(l,self.ShowPercent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ShowPercent(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.ShowPercent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Text(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			pushValue(l,self.Text);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Text(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Text=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ShowText(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			pushValue(l,self.ShowText);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ShowText(IntPtr l) {
		try {
			CommonUI.UI.UIGauge self=(CommonUI.UI.UIGauge)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.ShowText=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the table for this type under its full C# name. The addMember calls
		// fill that table, and createTypeMetatable finishes it, so these steps must stay in this
		// order.
		getTypeTable(l,"CommonUI.UI.UIGauge");
		// Methods are registered under their C# function names, so renaming one of these functions
		// changes the name scripts must call.
		addMember(l,setSize);
		addMember(l,SetPTLayer);
		addMember(l,InitTextField);
		addMember(l,SetTextAnchor);
		addMember(l,SetTextColor);
		addMember(l,SetFontSize);
		addMember(l,Draw);
		addMember(l,Dispose);
		// Properties are registered by name with a getter and setter pair. The trailing true marks
		// them as instance members, so scripts write gauge.Percent on an object.
		addMember(l,"GaugeType",get_GaugeType,set_GaugeType,true);
		addMember(l,"Percent",get_Percent,set_Percent,true);
		addMember(l,"Orientation",get_Orientation,set_Orientation,true);
		addMember(l,"ShowPercent",get_ShowPercent,set_ShowPercent,true);
		addMember(l,"Text",get_Text,set_Text,true);
		addMember(l,"ShowText",get_ShowText,set_ShowText,true);
		// Passing UICompment as the parent type lets lookups that miss in this table fall through
		// to the base component's bindings. The constructor argument is what runs when a script
		// calls the type itself.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UIGauge),typeof(CommonUI.UI.UICompment));
	}
}
