-- Composing an orange piece of gear (quality 4 and above) from its fragments: EquipGengHuanList opens it for a bond
-- piece the role lacks, and the hero screen opens it again on the way back from the fragments' sources. A popup with
-- the piece, the fragments held and needed, 获取 (where the fragments come from, HeroSoulAcquire) and 合成
-- (pillage:compoundChip), whose result PopWindowItemUI tells. Show and ShowMulty return the shown form; the caller
-- may add to its eventClose.
local CompoundYellowEquip = {}

CompoundYellowEquip.Layout = "/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml"

local function msg(key)
	return LangManager.GetMsg(LangMsgType.common, key)
end

-- equip: the EquipsItemData of the piece; fromList: true when the gear list opened it (closing it goes back to the
-- list), false when the hero screen reopens it.
function CompoundYellowEquip:Show(equip, fromList)
	local config = equip.equipsConfig
	local fragment = GameConfigManager.Instance.propsConfig:GetPropsTemplateByPropValue(config.ID)
	local have = GameDataManager.Instance.itemData:GetItemNum(fragment.ItemID)
	local need = config.pieceCount
	local form = MFUIFormBase()
	form.IsFullScreen = false
	form:AddOpacity()
	form:LoadFromFile(self.Layout, true)
	local root = form.root
	root:GetUI("lbl_tishilan").Text = string.format(msg("compound_orange_title"), config.Name)
	root:GetUI("tbx_wenben").RichTextLayer:SetString(UIUtils.FormatHtmlText("<font size='24' color='ffeeeb9e'>"
		.. string.format(msg("compound_orange_text"), config.Name, fragment.Name, have, need) .. "</font>"))
	root:GetUI("cav_tishi").Visible = false
	local close = function() form:Close() end
	root:GetUI("btn_guanbi").OnTouchClick = close
	local acquire = root:GetUI("btn_quxiao")
	acquire.Text = msg("compound_orange_acquire")
	acquire.OnTouchClick = function()
		HeroSoulAcquire(nil, config.ID, fragment.ItemID, have, need, nil, nil):Show()
	end
	local compose = root:GetUI("btn_queding")
	compose.Text = msg("compound_orange_compose")
	compose.OnTouchClick = function()
		if have < need then
			Tip.Toast(msg("compound_orange_short"))
			return
		end
		PillageSession.Compose(config.ID, function(result)
			local itemId = load("return " .. result)().itemId
			form:Close()
			local text = string.gsub(LangManager.GetMsg(LangMsgType.LangMsgTypePilage, "p_tip_1"), "%%s", config.Name)
			require("script.State.StatePillage.PopWindowItemUI"):Show4Charp(1, config, text, itemId)
		end, function() end)
	end
	form:Show()
	return form
end

-- The same popup, opened again by the hero screen (HeroViewUI) for the piece it remembers.
function CompoundYellowEquip:ShowMulty(equip, fromList)
	return self:Show(equip, fromList)
end

return CompoundYellowEquip
