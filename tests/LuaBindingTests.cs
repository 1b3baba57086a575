// A Lua-defined screen made through the bindings BindCustom registers (Lua_ScreenViewLuaProxy,
// Lua_ScreenViewLayer, Lua_ScreenViewMgr, Lua_ScreenViewLua, Lua_ScreenView), in the game's own Lua state.
using SLua;
using Xunit;

public class LuaBindingTests
{
	[Fact]
	public void ScriptRegistersAndEntersALuaScreen()
	{
		// Init runs first so that the doString below has the game's own Lua state, in which these
		// bindings are registered.
		XSanguoLuaEngine.Instance.Init();
		// The chunk registers one name twice, creates a view from the name's registration and
		// enters it; View:OnEnter copies the base's name into the global entered.
		LuaTable r = (LuaTable)XSanguoLuaEngine.Lua.doString(@"
			local View = {}
			View.__index = View
			function View.new() return setmetatable({}, View) end
			function View:OnEnter() entered = self.base.name end
			local first = ScreenViewLayer.RegViews(ScreenViewLuaProxy('StateLuaBindingTest', View))
			local again = ScreenViewLayer.RegViews(ScreenViewLuaProxy('StateLuaBindingTest', {}))
			local view = ScreenViewLayer.GetView('StateLuaBindingTest'):CreateView(ScreenViewMgr.Instance)
			view:OnEnter()
			return { first = first, again = again, entered = entered }");

		// RegViews answers true for a new name and false for one already taken, and entered being
		// set shows the view came from the first proxy's View.
		Assert.Equal(true, r["first"]);
		Assert.Equal(false, r["again"]);
		Assert.Equal("StateLuaBindingTest", r["entered"]);
		Assert.IsType<ScreenViewLuaProxy>(ScreenViewLayer.GetView("StateLuaBindingTest"));
	}
}
