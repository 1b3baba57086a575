-- The boot script (XSanguoLuaEngine.Launch at login): loads the modules that define globals the C# side calls by name,
-- and the Lua screens.
require("script.Config.CommonConfig")
require("script.common.BubbleTips")
require("script.common.MFUICache")
require("script.common.Story")
require("script.common.BattleUI")
require("script.common.HeroCardDetailModule")
require("script.State.StatePreloader")
