-- script.common.CommonEquipInfoView: the card of a piece of equipment that is not in the player's own list, as the
-- server describes it. UIUtils.ShowEquipInfo calls CommonEquipInfoView:ShowEquipData(equip) with the piece a chat
-- link names (its config row and the server's chat:viewEquip answer). The card is RecruitEquipInfoUI's, on a form
-- in the middle of the screen; its confirm closes it.
local CommonEquipInfoView = {}

function CommonEquipInfoView:ShowEquipData(equip)
	local card = RecruitEquipInfoUI(equip)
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

return CommonEquipInfoView
