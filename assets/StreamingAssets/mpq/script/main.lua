-- The boot script (XSanguoLuaEngine.Launch, at each login): loads the scripts that set up globals and Lua screens.
require("script.common.MFUICache")
require("script.common.Story")
require("script.common.BattleUI")
require("script.State.StatePreloader")
