-- The popup that tells what a compose gave (EquipGengHuanList after chip:compoundChip, CompoundYellowEquip): a
-- one-button popup whose title and text name the item; closing it lets the caller's eventClose go on.
local PopWindowItemUI = {}

PopWindowItemUI.Layout = "/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_danxuan.gui.xml"
PopWindowItemUI.Title = "获得物品"

-- kind 1: equipment from its fragments (config: the EquipConfig), text: what to say, itemId: the new item's ID.
-- Returns the shown form.
function PopWindowItemUI:Show4Charp(kind, config, text, itemId)
	local form = MFUIFormBase()
	form.IsFullScreen = false
	form:AddOpacity()
	form:LoadFromFile(self.Layout, true)
	local root = form.root
	root:GetUI("lbl_tishilan").Text = self.Title
	root:GetUI("tbx_wenben").RichTextLayer:SetString(UIUtils.FormatHtmlText("<font size='24' color='ffeeeb9e'>" .. text .. "</font>"))
	root:GetUI("cav_tishi").Visible = false
	local close = function() form:Close() end
	root:GetUI("btn_queding").OnTouchClick = close
	root:GetUI("btn_guanbi").OnTouchClick = close
	form:Show()
	return form
end

return PopWindowItemUI
