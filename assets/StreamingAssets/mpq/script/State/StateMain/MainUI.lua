-- The main city HUD's Lua listener (MainUI.Init sets listener.base to the form): its announcements button opens
-- the announcements (BroadcastUI, with the server's list).
local MainUI = {}

function MainUI:Init()
	self.base.root:GetUI("btn_gonggao").OnTouchClick = function(sender)
		BroadcastUI():Show()
	end
end

return MainUI
