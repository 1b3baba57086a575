/*
 * Exposes CommonAI.Zone.Instance.InstanceZoneObject to Lua scripts through SLua. Each static
 * function takes the target object and its arguments off the Lua stack, forwards them to the
 * matching C# member, and pushes any result back. The entries keep no state of their own: what
 * they read or change lives on the wrapped object or, for ActiveObjectCount, on the type itself.
 * reg must run on a Lua state before scripts use the type, because it builds the type table,
 * attaches every entry, and then creates a metatable whose parent is GameObject.
 */
using System;
using SLua;
using LuaInterface;
/// <summary>
/// Derives from SLua's LuaObject, which supplies the checkSelf, checkType, pushValue, addMember and
/// metatable helpers used below; every member of this class is static.
/// </summary>
public class Lua_CommonAI_Zone_Instance_InstanceZoneObject : LuaObject {
	/// <summary>
	/// Lua calls this method through a LuaCSFunction delegate from native code, and the attribute
	/// lets Mono's ahead-of-time compilation give it a native entry point; every bound function
	/// below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Pause(IntPtr l) {
		try {
			// Stack slot 1 holds the object the script called on, so a call such as
			// obj:Pause(true) puts obj there; if checkSelf yields something that is not an
			// InstanceZoneObject, the cast throws and the catch below reports it.
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Boolean a1;
			// Arguments start at slot 2 because slot 1 is the target, and each later argument sits
			// one slot higher, as faceTo's two numbers at slots 2 and 3 show.
			checkType(l,2,out a1);
			self.Pause(a1);
			// The return value tells Lua how many results were pushed onto its stack, so void
			// members return 0 and a Lua call to Pause yields nothing.
			return 0;
		}
		catch(Exception e) {
			// Exception.ToString includes the type, message and stack trace, so the Lua error text
			// shows which C# call failed and where.
			LuaDLL.luaL_error(l, e.ToString());
			// No results are reported on this path; the error itself is what the Lua caller gets.
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int faceTo(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.faceTo(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setPos(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			// From Lua the values must come in this order, two numbers and then a boolean, for
			// example obj:setPos(1.5, 2.0, true).
			self.setPos(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GenSyncInfo(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			// Whatever SyncUnitInfo GenSyncInfo returns is pushed as the single result, which is
			// why this entry returns 1 and not 0.
			CommonAI.ZoneClient.SyncUnitInfo v=self.GenSyncInfo();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int flyTo(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			self.flyTo(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int flyToTarget(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			// The boolean result is pushed so scripts can branch on it, whereas flyTo returns
			// nothing and reports 0 results.
			System.Boolean v=self.flyToTarget(a1,a2,a3,a4);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int flyToTargetTunning(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			System.Int32 a5;
			checkType(l,6,out a5);
			// The five arguments fill slots 2 through 6, four numbers and then an integer, so
			// obj:flyToTargetTunning(a, b, c, d, n) arrives with six stack entries once obj is
			// counted.
			self.flyToTargetTunning(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int jumpTo(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			// The types are mixed: a number, a number, an integer and a boolean at slots 2 to 5,
			// so checkType reads slot 4 as an Int32.
			self.jumpTo(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int moveBlockTo(IntPtr l) {
		try {
			// moveBlockTo has two C# overloads, so this entry picks one by counting the stack
			// entries, and that count includes the target object at slot 1.
			int argc = LuaDLL.lua_gettop(l);
			// Four entries are the object plus three arguments: obj:moveBlockTo(1, 2, 10) gives
			// argc 4 and calls the (float, float, int) overload.
			if(argc==4){
				CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Int32 a3;
				checkType(l,4,out a3);
				CommonAI.Zone.Helper.MoveBlockResult v=self.moveBlockTo(a1,a2,a3);
				pushValue(l,v);
				return 1;
			}
			else if(argc==5){
				CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				System.Int32 a4;
				checkType(l,5,out a4);
				CommonAI.Zone.Helper.MoveBlockResult v=self.moveBlockTo(a1,a2,a3,a4);
				pushValue(l,v);
				return 1;
			}
			// Any other count matches neither overload and is reported as a Lua error without
			// calling the object, for example a call with no arguments (argc 1) or one with five
			// arguments (argc 6).
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int moveBlock(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			// moveBlock returns a MoveBlockResult, as moveBlockTo, moveBypassTo and moveBypass do,
			// and it is pushed back as the single Lua result.
			CommonAI.Zone.Helper.MoveBlockResult v=self.moveBlock(a1,a2);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int moveImpactTo(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			// The moveImpact entries push booleans, while the moveBlock and moveBypass entries
			// push a MoveBlockResult.
			System.Boolean v=self.moveImpactTo(a1,a2,a3,a4);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int moveImpact(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Boolean v=self.moveImpact(a1,a2,a3);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int moveImpactDistance(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			// moveImpactDistance takes only two numbers, so it reads slots 2 and 3 and nothing
			// more.
			System.Boolean v=self.moveImpactDistance(a1,a2);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int moveBypassTo(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			CommonAI.Zone.Helper.MoveBlockResult v=self.moveBypassTo(a1,a2,a3,a4);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int moveBypass(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			CommonAI.Zone.Helper.MoveBlockResult v=self.moveBypass(a1,a2,a3);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ActiveObjectCount(IntPtr l) {
		try {
			// ActiveObjectCount is read from the type, not from an instance, so this getter never
			// calls checkSelf, and reg registers it with the instance flag set to false to match.
			pushValue(l,CommonAI.Zone.Instance.InstanceZoneObject.ActiveObjectCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MinStepSec(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			// Each read from Lua pushes the property's current value, since this entry caches
			// nothing, so a change made on the C# side shows up on the next read.
			pushValue(l,self.MinStepSec);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Templates(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			// Templates, CurrentSpaceCellNode and Parent hold object values, and pushValue passes
			// them to Lua under SLua's conversion rules, just as it does the numbers and booleans.
			pushValue(l,self.Templates);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrentSpaceCellNode(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.CurrentSpaceCellNode);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ID(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.ID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Parent(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.Parent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsInZone(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.IsInZone);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Enable(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.Enable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_X(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.X);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Y(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.Y);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Z(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.Z);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Z(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single v;
			// A setter gets the new value at slot 2, after the target at slot 1, and returns 0
			// because an assignment pushes nothing; obj.Z = 3.5 in Lua arrives here with 3.5 at
			// slot 2.
			checkType(l,2,out v);
			self.Z=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Direction(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.Direction);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Direction(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The value is stored exactly as given, with no range check in this entry.
			self.Direction=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RandomN(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.RandomN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MinStep(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.MinStep);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PassTimeMS(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.PassTimeMS);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UnitTag(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.UnitTag);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UnitTag(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			System.String v;
			// UnitTag is read from the stack as a string and, like the other two setters, assigned
			// straight to the C# property.
			checkType(l,2,out v);
			self.UnitTag=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPaused(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.IsPaused);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IntersectMap(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.IntersectMap);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IntersectObj(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.IntersectObj);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Moveable(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.Moveable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BodyBlockSize(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.BodyBlockSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BodyHitSize(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.BodyHitSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BodyHeight(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.BodyHeight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ClientVisible(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.ClientVisible);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SyncPos(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneObject self=(CommonAI.Zone.Instance.InstanceZoneObject)checkSelf(l);
			pushValue(l,self.SyncPos);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registration order matters: the type table is opened first, every member is then attached,
	/// and createTypeMetatable runs last, after all the addMember calls.
	/// </summary>
	public static void reg(IntPtr l) {
		// The type table is looked up by the full C# type name of the wrapped class.
		getTypeTable(l,"CommonAI.Zone.Instance.InstanceZoneObject");
		// Plain methods are added by delegate alone and keep their method names in Lua, so a
		// script calls obj:Pause(true) or obj:moveBlockTo(...).
		addMember(l,Pause);
		addMember(l,faceTo);
		addMember(l,setPos);
		addMember(l,GenSyncInfo);
		addMember(l,flyTo);
		addMember(l,flyToTarget);
		addMember(l,flyToTargetTunning);
		addMember(l,jumpTo);
		addMember(l,moveBlockTo);
		addMember(l,moveBlock);
		addMember(l,moveImpactTo);
		addMember(l,moveImpact);
		addMember(l,moveImpactDistance);
		addMember(l,moveBypassTo);
		addMember(l,moveBypass);
		// A property entry takes a Lua name, a getter, an optional setter and an instance flag;
		// ActiveObjectCount is the only static property, so it alone passes false and every other
		// entry passes true.
		addMember(l,"ActiveObjectCount",get_ActiveObjectCount,null,false);
		addMember(l,"MinStepSec",get_MinStepSec,null,true);
		addMember(l,"Templates",get_Templates,null,true);
		addMember(l,"CurrentSpaceCellNode",get_CurrentSpaceCellNode,null,true);
		addMember(l,"ID",get_ID,null,true);
		addMember(l,"Parent",get_Parent,null,true);
		addMember(l,"IsInZone",get_IsInZone,null,true);
		addMember(l,"Enable",get_Enable,null,true);
		addMember(l,"X",get_X,null,true);
		addMember(l,"Y",get_Y,null,true);
		// Only Z, Direction and UnitTag get a setter; every other property passes null, which
		// leaves it read-only from Lua.
		addMember(l,"Z",get_Z,set_Z,true);
		addMember(l,"Direction",get_Direction,set_Direction,true);
		addMember(l,"RandomN",get_RandomN,null,true);
		addMember(l,"MinStep",get_MinStep,null,true);
		addMember(l,"PassTimeMS",get_PassTimeMS,null,true);
		addMember(l,"UnitTag",get_UnitTag,set_UnitTag,true);
		addMember(l,"IsPaused",get_IsPaused,null,true);
		addMember(l,"IntersectMap",get_IntersectMap,null,true);
		addMember(l,"IntersectObj",get_IntersectObj,null,true);
		addMember(l,"Moveable",get_Moveable,null,true);
		addMember(l,"BodyBlockSize",get_BodyBlockSize,null,true);
		addMember(l,"BodyHitSize",get_BodyHitSize,null,true);
		addMember(l,"BodyHeight",get_BodyHeight,null,true);
		addMember(l,"ClientVisible",get_ClientVisible,null,true);
		addMember(l,"SyncPos",get_SyncPos,null,true);
		// The metatable is tied to the InstanceZoneObject type and names GameObject as its parent,
		// so an InstanceZoneObject value in Lua can also reach the members bound for GameObject.
		createTypeMetatable(l,null, typeof(CommonAI.Zone.Instance.InstanceZoneObject),typeof(CommonAI.Zone.Instance.GameObject));
	}
}
