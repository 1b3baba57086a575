/*
 * Exposes CommonUI.Node.DisplayNode to Lua scripts through SLua. reg fills the type table with one
 * static callback per method or property accessor, then builds the metatable with constructor as
 * the creation hook. Each callback reads the target node from stack slot 1 with checkSelf and
 * reads any further arguments from slot 2 onward with checkType. It then forwards the call to the
 * node, pushes any result, and returns how many values it left for Lua. constructor and
 * LocalToGlobal pick an overload by matching argument count and types, and the event properties
 * are assigned, added to or removed from according to the code LuaDelegation.checkDelegate
 * returns.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Holds only static members, so all state lives in the DisplayNode objects that pass through it.
/// Its helpers checkSelf, checkType, matchType, pushValue, addMember and the type-table calls are
/// used unqualified and come from LuaObject.
/// </summary>
public class Lua_CommonUI_Node_DisplayNode : LuaObject {
	/// <summary>
	/// The attribute lets ahead-of-time Mono and IL2CPP builds call this static method from native
	/// Lua code as a LuaCSFunction, and the same holds for every callback below. Each callback's
	/// int return is the number of values it pushed for Lua, following the Lua C API convention.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Matching starts at slot 2, so slot 1 is never counted as an argument: a bare call
			// gives argc 1, and a call with one argument gives argc 2.
			int argc = LuaDLL.lua_gettop(l);
			// No types follow the start position, so this branch matches only when nothing comes
			// after slot 1, as in DisplayNode() with argc 1.
			if(matchType(l,argc,2)){
				CommonUI.Node.DisplayNode o;
				o=new CommonUI.Node.DisplayNode();
				// The new node goes onto the Lua stack, and returning 1 tells Lua that one result
				// is waiting there.
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(string))){
				string a1;
				checkType(l,2,out a1);
				CommonUI.Node.DisplayNode o;
				o=new CommonUI.Node.DisplayNode(a1);
				pushValue(l,o);
				return 1;
			}
			// Any other argument shape lands here, such as two arguments or a number where the
			// string should be, and no node is created.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			// The full exception text, including its stack trace, goes to Lua as an error message,
			// so a managed exception is reported as a script error instead of escaping into native
			// code.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetDisplayNodeReferenceCount_s(IntPtr l) {
		try {
			// This calls a static member, so it reads no receiver from slot 1 and ignores any
			// arguments. The _s suffix follows SLua's naming for static members.
			var ret=CommonUI.Node.DisplayNode.GetDisplayNodeReferenceCount();
			pushValue(l,ret);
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
			// checkSelf reads slot 1, which holds the receiver of a colon call such as
			// node:setSize(w, h). If slot 1 holds some other managed type, the cast throws and the
			// catch below reports it.
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float a1;
			// The arguments are taken by position, width from slot 2 and height from slot 3. For
			// example, node:setSize(120, 40) forwards 120f and 40f.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.setSize(a1,a2);
			// It returns 0 because setSize produces nothing for Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddChild(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			// Slot 2 must hold a DisplayNode. The wrapper does no ownership or cycle checks of its
			// own and leaves all tree bookkeeping to AddChild.
			checkType(l,2,out a1);
			self.AddChild(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddChildAt(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			int a2;
			// The index comes from slot 3, after the child, so Lua writes node:AddChildAt(child,
			// 0). The number passes through unchanged, with no shift between Lua's 1-based habit
			// and whatever base AddChildAt uses.
			checkType(l,3,out a2);
			self.AddChildAt(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveChild(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			bool a2;
			// Lua must pass the child and then the flag, in that order, to fill slots 2 and 3.
			// What the flag controls is decided inside RemoveChild.
			checkType(l,3,out a2);
			self.RemoveChild(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveFromParent(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool a1;
			// The receiver is the node being detached, and the only argument is the flag in slot
			// 2.
			checkType(l,2,out a1);
			self.RemoveFromParent(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveAllChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool a1;
			// The flag in slot 2 is forwarded once for the whole call rather than once per child.
			checkType(l,2,out a1);
			self.RemoveAllChildren(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChildAt(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			int a1;
			// The index from slot 2 is forwarded as given, so node:GetChildAt(0) asks for index 0,
			// using the same numbering as AddChildAt and GetChildIndex.
			checkType(l,2,out a1);
			var ret=self.GetChildAt(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChildIndex(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			// The index GetChildIndex reports for the node in slot 2 is pushed without adjustment,
			// so it can be fed straight back into GetChildAt or AddChildAt.
			var ret=self.GetChildIndex(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// The whole collection GetChildren returns is pushed as one Lua value, and no Lua
			// table is built from it here.
			var ret=self.GetChildren();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// The wrapper keeps no record of disposal, so the same Lua reference can still reach
			// this node afterwards. Scripts can read the read-only IsDispose property to check the
			// node's state.
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clone(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// Whatever Clone returns is pushed as one value. Whether that is a deep or shallow
			// copy is decided by DisplayNode.
			var ret=self.Clone();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LocalToParent(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Gemo.Point2D a1;
			// A Point2D from slot 2 is converted and the resulting value is pushed as the single
			// result.
			checkType(l,2,out a1);
			var ret=self.LocalToParent(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LocalToGlobal(IntPtr l) {
		try {
			// LocalToGlobal has both a Point2D and a Rectangle2D overload, so the branch is chosen
			// by the type in slot 2. Both forms take exactly one argument after the receiver,
			// which means argc must be 2.
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(CommonUI.Gemo.Point2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Point2D a1;
				checkType(l,2,out a1);
				var ret=self.LocalToGlobal(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(CommonUI.Gemo.Rectangle2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Rectangle2D a1;
				checkType(l,2,out a1);
				var ret=self.LocalToGlobal(a1);
				pushValue(l,ret);
				return 1;
			}
			// A call with no argument, two arguments or any other type in slot 2 ends here without
			// calling the node.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGlobalPoint(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// This takes no arguments beyond the receiver and pushes the point GetGlobalPoint
			// computes.
			var ret=self.GetGlobalPoint();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GlobalToLocal(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Gemo.Point2D a1;
			checkType(l,2,out a1);
			// Only a Point2D is bound here, so a Rectangle2D in slot 2 fails inside checkType
			// instead of finding a rectangle form as LocalToGlobal does.
			var ret=self.GlobalToLocal(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsVisibleInTree(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// The answer comes from the node itself, and the wrapper pushes it as one value.
			var ret=self.IsVisibleInTree();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WantsTouches(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// The result is pushed as given, and the wrapper itself does not look at Enable or
			// Visible.
			var ret=self.WantsTouches();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchBegin(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			// The touch object in slot 2 is passed straight to TouchBegin. The wrapper checks
			// neither WantsTouches, Enable nor Visible before forwarding, so scripts can drive a
			// touch sequence by hand.
			checkType(l,2,out a1);
			self.TouchBegin(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchMove(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			// Takes the same MFTouch argument in slot 2 as TouchBegin, with no state check between
			// the calls.
			self.TouchMove(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchEnd(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			// Ending a touch from Lua forwards the MFTouch as is, and nothing here pairs it with
			// an earlier TouchBegin.
			self.TouchEnd(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchOut(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			// Like the other touch entry points, this forwards the event and returns no result.
			self.TouchOut(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchClick(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			// A click is forwarded directly and does not pass through TouchBegin or TouchEnd in
			// this wrapper.
			self.TouchClick(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LongTouch(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			// The long-touch entry is invoked immediately and does not wait for LongTouchTime in
			// this wrapper.
			self.LongTouch(a1);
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
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Display.Graphics a1;
			// The Graphics object in slot 2 is handed to Draw, which renders this node only as far
			// as this wrapper shows.
			checkType(l,2,out a1);
			self.Draw(a1);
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
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Display.Graphics a1;
			checkType(l,2,out a1);
			// Takes the same Graphics argument as Draw and leaves any traversal of children to
			// Visit itself.
			self.Visit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToString(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// This static ToString(IntPtr) has its own signature, so it does not replace
			// object.ToString. It calls the node's ToString and pushes the string.
			var ret=self.ToString();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnTouchClick(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// The current delegate is pushed as it stands, and it may combine several handlers.
			pushValue(l,self.OnTouchClick);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchClick(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchClickEventHandler v;
			// checkDelegate converts slot 2 into a handler and returns an operation code. Code 0
			// replaces the handler list, 1 appends v and 2 removes v; any other code leaves the
			// event unchanged.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Assigning replaces the entire delegate, so handlers added earlier from C# or from
			// Lua are dropped as well.
			if(op==0) self.OnTouchClick=v;
			else if(op==1) self.OnTouchClick+=v;
			else if(op==2) self.OnTouchClick-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnTouchBegin(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.OnTouchBegin);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchBegin(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchBeginEventHandler v;
			// This uses the same op codes as OnTouchClick: 0 assigns, 1 adds and 2 removes, here
			// for the begin handler type.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnTouchBegin=v;
			else if(op==1) self.OnTouchBegin+=v;
			else if(op==2) self.OnTouchBegin-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnTouchMove(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.OnTouchMove);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchMove(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchMoveEventHandler v;
			// The handler must convert to TouchMoveEventHandler, and the op code decides between
			// replacing the delegate, adding to it or removing from it.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnTouchMove=v;
			else if(op==1) self.OnTouchMove+=v;
			else if(op==2) self.OnTouchMove-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnTouchEnd(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.OnTouchEnd);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchEnd(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchEndEventHandler v;
			// The op code from checkDelegate selects replace, add or remove for the end-of-touch
			// delegate.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnTouchEnd=v;
			else if(op==1) self.OnTouchEnd+=v;
			else if(op==2) self.OnTouchEnd-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnTouchOut(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.OnTouchOut);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchOut(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchOutEventHandler v;
			// Removing with op 2 takes away only the delegate that checkDelegate produced, and the
			// other handlers stay attached.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnTouchOut=v;
			else if(op==1) self.OnTouchOut+=v;
			else if(op==2) self.OnTouchOut-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnLongTouch(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.OnLongTouch);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnLongTouch(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.LongTouchEventHandler v;
			// The long-touch delegate follows the same three-way op handling, and any other code
			// is ignored.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnLongTouch=v;
			else if(op==1) self.OnLongTouch+=v;
			else if(op==2) self.OnLongTouch-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Name(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Name(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			string v;
			// The string from slot 2 is assigned directly, and the wrapper applies no checks for
			// emptiness or duplicate names.
			checkType(l,2,out v);
			self.Name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Parent(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// Parent has no setter in reg, so scripts can change the tree only through the child
			// methods above.
			pushValue(l,self.Parent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Bounds(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Bounds);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Bounds(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Gemo.Rectangle2D v;
			// A Rectangle2D from slot 2 replaces Bounds in one assignment, while X and Y below
			// change single coordinates.
			checkType(l,2,out v);
			self.Bounds=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_X(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.X);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_X(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			// A Lua number becomes a float before assignment, so 10 arrives as 10f.
			checkType(l,2,out v);
			self.X=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Y(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Y);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Y(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			// Converted and assigned the same way as X.
			checkType(l,2,out v);
			self.Y=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Width(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// Width and Height have getters only, so scripts change a node's size through
			// setSize(width, height).
			pushValue(l,self.Width);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Height(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Height);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleX(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// This is read independently of ScaleY, and each axis has its own setter below.
			pushValue(l,self.ScaleX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleX(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			// The value is not clamped here, so 0 or a negative scale reaches the ScaleX setter as
			// given.
			checkType(l,2,out v);
			self.ScaleX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleY(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.ScaleY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleY(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			// This is passed through unclamped, like ScaleX.
			checkType(l,2,out v);
			self.ScaleY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Alpha(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Alpha);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Alpha(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			// Any range rule belongs to the Alpha setter, because 1.5 or -1 are forwarded as
			// given.
			checkType(l,2,out v);
			self.Alpha=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Visible(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Visible);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Visible(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			// A Lua value is read from slot 2 as a bool and assigned.
			checkType(l,2,out v);
			self.Visible=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Disable(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Disable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Disable(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			// Disable has its own binding, separate from Enable below, and any link between the
			// two lives in DisplayNode.
			checkType(l,2,out v);
			self.Disable=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Enable(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Enable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Enable(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			// This is assigned independently of Disable and EnableChildren.
			checkType(l,2,out v);
			self.Enable=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EnableChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.EnableChildren);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EnableChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// This flag is separate from Enable and applies to the property DisplayNode names
			// EnableChildren.
			self.EnableChildren=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TouchStopHere(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.TouchStopHere);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TouchStopHere(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// This flag is set directly, with no check against TouchPassHere.
			self.TouchStopHere=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TouchPassHere(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.TouchPassHere);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TouchPassHere(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// This flag is assigned independently of TouchStopHere.
			self.TouchPassHere=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsDispose(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// IsDispose has no setter, so only Dispose can change what this reports.
			pushValue(l,self.IsDispose);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LongTouchTime(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.LongTouchTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LongTouchTime(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// The value is converted from a Lua number to a float and assigned as is.
			self.LongTouchTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NumChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// NumChildren has no setter and changes only through the child methods.
			pushValue(l,self.NumChildren);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This must run on a Lua state before scripts use the type. getTypeTable first pushes the
	/// tables that each addMember writes into, and createTypeMetatable finishes them last, so the
	/// steps have to stay in this order.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Node.DisplayNode");
		// The _s suffix follows SLua's naming for static members, which keeps this entry off the
		// instance method list.
		addMember(l,GetDisplayNodeReferenceCount_s);
		addMember(l,setSize);
		addMember(l,AddChild);
		addMember(l,AddChildAt);
		addMember(l,RemoveChild);
		addMember(l,RemoveFromParent);
		addMember(l,RemoveAllChildren);
		addMember(l,GetChildAt);
		addMember(l,GetChildIndex);
		addMember(l,GetChildren);
		addMember(l,Dispose);
		addMember(l,Clone);
		addMember(l,LocalToParent);
		addMember(l,LocalToGlobal);
		addMember(l,GetGlobalPoint);
		addMember(l,GlobalToLocal);
		addMember(l,IsVisibleInTree);
		addMember(l,WantsTouches);
		addMember(l,TouchBegin);
		addMember(l,TouchMove);
		addMember(l,TouchEnd);
		addMember(l,TouchOut);
		addMember(l,TouchClick);
		addMember(l,LongTouch);
		addMember(l,Draw);
		addMember(l,Visit);
		addMember(l,ToString);
		// Each named property takes a getter, an optional setter and true for an instance member.
		// A null setter, used for Parent, Width, Height, IsDispose and NumChildren, makes that
		// property read-only for scripts.
		addMember(l,"OnTouchClick",get_OnTouchClick,set_OnTouchClick,true);
		addMember(l,"OnTouchBegin",get_OnTouchBegin,set_OnTouchBegin,true);
		addMember(l,"OnTouchMove",get_OnTouchMove,set_OnTouchMove,true);
		addMember(l,"OnTouchEnd",get_OnTouchEnd,set_OnTouchEnd,true);
		addMember(l,"OnTouchOut",get_OnTouchOut,set_OnTouchOut,true);
		addMember(l,"OnLongTouch",get_OnLongTouch,set_OnLongTouch,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"Parent",get_Parent,null,true);
		addMember(l,"Bounds",get_Bounds,set_Bounds,true);
		addMember(l,"X",get_X,set_X,true);
		addMember(l,"Y",get_Y,set_Y,true);
		addMember(l,"Width",get_Width,null,true);
		addMember(l,"Height",get_Height,null,true);
		addMember(l,"ScaleX",get_ScaleX,set_ScaleX,true);
		addMember(l,"ScaleY",get_ScaleY,set_ScaleY,true);
		addMember(l,"Alpha",get_Alpha,set_Alpha,true);
		addMember(l,"Visible",get_Visible,set_Visible,true);
		addMember(l,"Disable",get_Disable,set_Disable,true);
		addMember(l,"Enable",get_Enable,set_Enable,true);
		addMember(l,"EnableChildren",get_EnableChildren,set_EnableChildren,true);
		addMember(l,"TouchStopHere",get_TouchStopHere,set_TouchStopHere,true);
		addMember(l,"TouchPassHere",get_TouchPassHere,set_TouchPassHere,true);
		addMember(l,"IsDispose",get_IsDispose,null,true);
		addMember(l,"LongTouchTime",get_LongTouchTime,set_LongTouchTime,true);
		addMember(l,"NumChildren",get_NumChildren,null,true);
		// Passing constructor makes a call on the type table from Lua create a node. No base type
		// is given here, unlike the UIScrollPan binding.
		createTypeMetatable(l,constructor, typeof(CommonUI.Node.DisplayNode));
	}
}
