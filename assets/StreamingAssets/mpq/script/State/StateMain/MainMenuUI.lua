-- The main city's menu (MainUI.Init places it at the bottom right of the HUD): buttons to the hero list (武将,
-- StateHeroView) and the formation (战阵, StateZhenfa).
local MainMenuUI = {}
MainMenuUI.__index = MainMenuUI

local LAYOUT = "/ui_edit/xml/xSanguo/main/ui_main_caidan.gui.xml"

function MainMenuUI.new()
	-- mFolderState: 1 while the menu is folded (a guide then opens it first), 0 while its buttons show.
	return setmetatable({ mFolderState = 0 }, MainMenuUI)
end

function MainMenuUI:Init()
	self.root = XSanguoUIEditor.Instance:CreateFromFile(LAYOUT)
	self.root:GetUI("btn_wujiang").OnTouchClick = function(sender)
		ScreenViewMgr.Instance:NavTo("StateHeroView")
	end
	self.root:GetUI("btn_zhanzhen").OnTouchClick = function(sender)
		ScreenViewMgr.Instance:NavTo("StateZhenfa")
	end
	return self.root
end

function MainMenuUI:OnShow()
	self.root.Visible = true
end

function MainMenuUI:OnClose()
end

function MainMenuUI:OnDispose()
	self.root = nil
end

-- A guide points at a menu button (index as the guides number them) under root: the folded menu opens first.
function MainMenuUI:SetGuideIndex(index, root, force)
	self.guideIndex = index
	self.mFolderState = 0
end

return MainMenuUI
