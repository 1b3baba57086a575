/// <summary>
/// Exposes UILayout to Lua scripts through SLua: each static function here is a Lua C function that
/// reads its arguments from the Lua stack, calls the matching UILayout member, pushes any result
/// and returns how many values it pushed. Instance calls get the object from stack slot 1 through
/// checkSelf and read their arguments from slot 2 onward, while the static IsVertexBuffer accessors
/// skip checkSelf. Every function catches any exception and reports it as a Lua error carrying the
/// exception text, so a C# failure reaches the calling script instead of leaving the callback. reg
/// ties all of these into the type table Lua sees, and scripts can construct or use UILayout only
/// after it has run.
/// </summary>
public class Lua_CommonUI_Layout_UILayout : SLua.LuaObject {
	public Lua_CommonUI_Layout_UILayout() {}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks each function as a callback that native Lua calls
	/// through a function pointer, which ahead-of-time compiled platforms require for static
	/// methods passed this way.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout o;
			CommonUI.Layout.UILayoutStyle.Style a1;
			// Slot 1 is not read here; the style comes from slot 2, so a script calling the type
			// with one style argument places that style in slot 2.
			SLua.LuaObject.checkEnum<CommonUI.Layout.UILayoutStyle.Style>(l, 2, out a1);
			o = new CommonUI.Layout.UILayout(a1);
			SLua.LuaObject.pushValue(l, o);
			// Returns 1 because exactly one value, the new object, was pushed for the script.
			return 1;
		} catch (System.Exception e) {
			// Any exception from the argument check or from the UILayout constructor becomes a Lua
			// error with the full exception text; the 0 after it is what the function returns to
			// the host.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetInfo(System.IntPtr l) {
		try {
			// checkSelf takes the receiver from slot 1, so SetInfo has to be called with method
			// syntax, as in layout:SetInfo(other), or with the object passed first.
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			CommonUI.Layout.UILayout a1;
			SLua.LuaObject.checkType<CommonUI.Layout.UILayout>(l, 2, out a1);
			// SetInfo produces a value, which is handed back to Lua; that is why this wrapper
			// returns 1 where the void wrappers return 0.
			var ret = self.SetInfo(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetImage(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			CommonUI.Display.Image a1;
			// Arguments are read in slot order 2 to 5: for layout:SetImage(img, style, 3, rect),
			// slot 2 holds img, slot 3 the style, slot 4 the integer 3 and slot 5 the rectangle.
			SLua.LuaObject.checkType<CommonUI.Display.Image>(l, 2, out a1);
			CommonUI.Layout.UILayoutStyle.Style a2;
			SLua.LuaObject.checkEnum<CommonUI.Layout.UILayoutStyle.Style>(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			CommonUI.Gemo.Rectangle2D a4;
			SLua.LuaObject.checkType<CommonUI.Gemo.Rectangle2D>(l, 5, out a4);
			self.SetImage(a1,a2,a3,a4);
			// SetImage returns nothing, so no value is pushed and the count is 0.
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int InitFromImage(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			CommonUI.Layout.UILayoutStyle.Style a1;
			// Style, image and integer are read from slots 2 to 4, in the order InitFromImage
			// takes them.
			SLua.LuaObject.checkEnum<CommonUI.Layout.UILayoutStyle.Style>(l, 2, out a1);
			CommonUI.Display.Image a2;
			SLua.LuaObject.checkType<CommonUI.Display.Image>(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			self.InitFromImage(a1,a2,a3);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int InitFromAtlas(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			CommonUI.Layout.UILayoutStyle.Style a1;
			SLua.LuaObject.checkEnum<CommonUI.Layout.UILayoutStyle.Style>(l, 2, out a1);
			CommonUI.Cell.CPJAtlas a2;
			// Unlike InitFromImage, this reads an atlas from slot 3 and then two integers, from
			// slots 4 and 5.
			SLua.LuaObject.checkType<CommonUI.Cell.CPJAtlas>(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			System.Int32 a4;
			SLua.LuaObject.checkType(l, 5, out a4);
			self.InitFromAtlas(a1,a2,a3,a4);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int InitFromSprite(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			CommonUI.Layout.UILayoutStyle.Style a1;
			SLua.LuaObject.checkEnum<CommonUI.Layout.UILayoutStyle.Style>(l, 2, out a1);
			CommonUI.Cell.Game.CSpriteMeta a2;
			// Reads the sprite meta from slot 3 and a single integer from slot 4, after the style
			// in slot 2.
			SLua.LuaObject.checkType<CommonUI.Cell.Game.CSpriteMeta>(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			self.InitFromSprite(a1,a2,a3);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetAtlasTile(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// The only argument is one integer in slot 2, right after the receiver.
			SLua.LuaObject.checkType(l, 2, out a1);
			self.SetAtlasTile(a1);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Dispose(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			// Only the receiver is read; nothing is passed to Dispose and nothing is returned.
			self.Dispose();
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Render(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			CommonUI.Display.Graphics a1;
			// The Graphics comes from slot 2 and two floats from slots 3 and 4.
			SLua.LuaObject.checkType<CommonUI.Display.Graphics>(l, 2, out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			System.Single a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			self.Render(a1,a2,a3);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RenderRegion(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			CommonUI.Display.Graphics a1;
			// Nine arguments are read: the Graphics from slot 2, then eight floats from slots 3 to
			// 10, passed to RenderRegion in that same order, so a script passes all nine after the
			// receiver.
			SLua.LuaObject.checkType<CommonUI.Display.Graphics>(l, 2, out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			System.Single a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			System.Single a4;
			SLua.LuaObject.checkType(l, 5, out a4);
			System.Single a5;
			SLua.LuaObject.checkType(l, 6, out a5);
			System.Single a6;
			SLua.LuaObject.checkType(l, 7, out a6);
			System.Single a7;
			SLua.LuaObject.checkType(l, 8, out a7);
			System.Single a8;
			SLua.LuaObject.checkType(l, 9, out a8);
			System.Single a9;
			SLua.LuaObject.checkType(l, 10, out a9);
			self.RenderRegion(a1,a2,a3,a4,a5,a6,a7,a8,a9);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RenderCircle(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			CommonUI.Display.Graphics a1;
			// Takes the same argument layout as Render: a Graphics in slot 2 and floats in slots 3
			// and 4.
			SLua.LuaObject.checkType<CommonUI.Display.Graphics>(l, 2, out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			System.Single a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			self.RenderCircle(a1,a2,a3);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int PlayAnimate(System.IntPtr l) {
		try {
			// argc is the number of values on the stack, receiver included; matchType gets it
			// together with start slot 2 to test the arguments from slot 2 against each candidate
			// parameter type.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// The string overload is tested first, so the Int32 overload is used only when slot 2
			// does not match a string.
			if(SLua.LuaObject.matchType(l,argc,2,typeof(System.String))){
				CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
				System.String a1;
				SLua.LuaObject.checkType(l, 2, out a1);
				self.PlayAnimate(a1);
				return 0;
			}
			else if(SLua.LuaObject.matchType(l,argc,2,typeof(System.Int32))){
				CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
				System.Int32 a1;
				SLua.LuaObject.checkType(l, 2, out a1);
				self.PlayAnimate(a1);
				return 0;
			}
			// Reached when slot 2 matches neither a string nor an Int32, for example a table; the
			// script receives this message as the error.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
		return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int StopAnimate(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			self.StopAnimate();
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetCurrentAnimate(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// Same dispatch as PlayAnimate: string first, then Int32, then an error when neither
			// matches.
			if(SLua.LuaObject.matchType(l,argc,2,typeof(System.String))){
				CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
				System.String a1;
				SLua.LuaObject.checkType(l, 2, out a1);
				self.SetCurrentAnimate(a1);
				return 0;
			}
			else if(SLua.LuaObject.matchType(l,argc,2,typeof(System.Int32))){
				CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
				System.Int32 a1;
				SLua.LuaObject.checkType(l, 2, out a1);
				self.SetCurrentAnimate(a1);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
		return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetCurrentFrame(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// The frame number is read as a 32-bit integer from slot 2.
			SLua.LuaObject.checkType(l, 2, out a1);
			self.SetCurrentFrame(a1);
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetCurrentFrame(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			// The current frame is pushed as the single return value.
			var ret = self.GetCurrentFrame();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Update(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			// Update takes no arguments; the wrapper only forwards the call on the receiver.
			self.Update();
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsVertexBuffer(System.IntPtr l) {
		try {
			// IsVertexBuffer is static on UILayout, so no receiver is checked and the value is
			// read straight from the type.
			SLua.LuaObject.pushValue(l, CommonUI.Layout.UILayout.IsVertexBuffer);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsVertexBuffer(System.IntPtr l) {
		try {
			bool v;
			// The new value is read from slot 2 and slot 1 is not checked, since the one static
			// value is shared by every UILayout.
			SLua.LuaObject.checkType(l, 2, out v);
			CommonUI.Layout.UILayout.IsVertexBuffer=v;
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsAutoPlay(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			// Instance property getters take self from slot 1 and push the current value as one
			// result.
			SLua.LuaObject.pushValue(l, self.IsAutoPlay);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsAutoPlay(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			bool v;
			// Instance property setters take the new value from slot 2, after the receiver, and
			// push nothing.
			SLua.LuaObject.checkType(l, 2, out v);
			self.IsAutoPlay=v;
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ImageRegion(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.ImageRegion);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Color(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Color);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Color(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			uint v;
			// Color is read as an unsigned 32-bit integer, so the script supplies it as a number.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Color=v;
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ClipSize(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.ClipSize);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ClipSize(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			int v;
			// ClipSize is read as a signed 32-bit integer.
			SLua.LuaObject.checkType(l, 2, out v);
			self.ClipSize=v;
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Style(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			// The style is pushed as its integer value, the same numbers that the Style enum table
			// registers, so scripts can compare it against those names.
			SLua.LuaObject.pushEnum(l, (int)self.Style);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Style(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			CommonUI.Layout.UILayoutStyle.Style v;
			// checkEnum converts the script's value in slot 2 into a Style before it is assigned.
			SLua.LuaObject.checkEnum<CommonUI.Layout.UILayoutStyle.Style>(l, 2, out v);
			self.Style=v;
			return 0;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsEndFrame(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayout self = (CommonUI.Layout.UILayout)SLua.LuaObject.checkSelf(l);
			// IsEndFrame has only this getter; reg registers it with a null setter.
			SLua.LuaObject.pushValue(l, self.IsEndFrame);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(System.IntPtr l) {
		// getTypeTable has to come first, because the addMember calls below add to the table it
		// opens, and createTypeMetatable at the end finishes it.
		SLua.LuaObject.getTypeTable(l,"CommonUI.Layout.UILayout");
		// Methods are registered under their own names, so scripts call them as SetInfo, Render
		// and so on.
		SLua.LuaObject.addMember(l,SetInfo);
		SLua.LuaObject.addMember(l,SetImage);
		SLua.LuaObject.addMember(l,InitFromImage);
		SLua.LuaObject.addMember(l,InitFromAtlas);
		SLua.LuaObject.addMember(l,InitFromSprite);
		SLua.LuaObject.addMember(l,SetAtlasTile);
		SLua.LuaObject.addMember(l,Dispose);
		SLua.LuaObject.addMember(l,Render);
		SLua.LuaObject.addMember(l,RenderRegion);
		SLua.LuaObject.addMember(l,RenderCircle);
		SLua.LuaObject.addMember(l,PlayAnimate);
		SLua.LuaObject.addMember(l,StopAnimate);
		SLua.LuaObject.addMember(l,SetCurrentAnimate);
		SLua.LuaObject.addMember(l,SetCurrentFrame);
		SLua.LuaObject.addMember(l,GetCurrentFrame);
		SLua.LuaObject.addMember(l,Update);
		// The last flag is false only for IsVertexBuffer, the static property, and true for every
		// instance property below it.
		SLua.LuaObject.addMember(l,"IsVertexBuffer",get_IsVertexBuffer,set_IsVertexBuffer,false);
		SLua.LuaObject.addMember(l,"IsAutoPlay",get_IsAutoPlay,set_IsAutoPlay,true);
		// ImageRegion and IsEndFrame get a null setter, so scripts can read them but have no
		// setter to assign them through.
		SLua.LuaObject.addMember(l,"ImageRegion",get_ImageRegion,null,true);
		SLua.LuaObject.addMember(l,"Color",get_Color,set_Color,true);
		SLua.LuaObject.addMember(l,"ClipSize",get_ClipSize,set_ClipSize,true);
		SLua.LuaObject.addMember(l,"Style",get_Style,set_Style,true);
		SLua.LuaObject.addMember(l,"IsEndFrame",get_IsEndFrame,null,true);
		// Runs last, once every member is in the table, and supplies constructor as the function
		// that creates UILayout objects from Lua.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(CommonUI.Layout.UILayout));
	}
}
