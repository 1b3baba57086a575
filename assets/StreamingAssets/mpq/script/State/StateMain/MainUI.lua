-- The main city HUD's Lua listener (MainUI.Init sets listener.base to the form).
local MainUI = {}

return MainUI
