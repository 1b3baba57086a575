-- The role's level-up notice (PlayerLevelUpUI): the level before and after and the heroes' level cap at the
-- new level (RoleLevelUpConfig), until the player closes it.
local RoleLevelUpUI = {}

RoleLevelUpUI.LAYOUT = "/ui_edit/xml/xSanguo/main/ui_main_zhugongshengji.gui.xml"

function RoleLevelUpUI.ShowLevelUp(oldLevel, newLevel)
	local form = MFUIFormBase()
	form.IsFullScreen = false
	form.IsClickClose = true
	form:AddOpacity()
	form:LoadFromFile(RoleLevelUpUI.LAYOUT, true)
	local root = form.root
	root:GetUI("lbl_dengji1").Text = "Lv." .. oldLevel
	root:GetUI("lbl_dengji2").Text = "Lv." .. newLevel
	local config = GameDataManager.Instance.roleData:GetRoleLevelUpConfig(newLevel)
	local cap = root:GetUI("lbl_wujiangdengji")
	if config ~= nil then
		cap.Text = "武将等级上限 " .. config.HerolvMax
	else
		cap.Visible = false
	end
	root:GetUI("btn_queding").OnTouchClick = function() form:Close() end
	form:Show()
	return form
end

return RoleLevelUpUI
