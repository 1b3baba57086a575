-- script.common.CommonEquipInfoView: the card of a piece of equipment that is not in the player's own list.
-- UIUtils.ShowEquipInfo calls CommonEquipInfoView:ShowEquipData(equip) with the piece a chat link names (its config
-- row and the server's chat:viewEquip answer); a chest's or a chapter's reward shows the piece as its config row
-- describes it (CommonEquipInfoView.ShowEquipConfig(CommonEquipInfoView.new(), config)). The card is
-- RecruitEquipInfoUI's, on a form in the middle of the screen; its confirm closes it.
local CommonEquipInfoView = {}
CommonEquipInfoView.__index = CommonEquipInfoView

function CommonEquipInfoView.new()
	return setmetatable({}, CommonEquipInfoView)
end

local function show(card)
	local form = MFUIFormBase()
	local anchor = CommonUI.Editor.UI.UECanvas()
	anchor.X = MFUI.UIStage.SCREEN_WIDTH / 2
	anchor.Y = MFUI.UIStage.SCREEN_HEIGHT / 2
	anchor:AddChild(card.root)
	form.IsFullScreen = false
	form.root = anchor
	card:SetSureHandler(function()
		form:Close()
	end)
	form:Show()
	return form
end

function CommonEquipInfoView:ShowEquipData(equip)
	return show(RecruitEquipInfoUI(equip))
end

function CommonEquipInfoView:ShowEquipConfig(config)
	return show(RecruitEquipInfoUI(config))
end

return CommonEquipInfoView
