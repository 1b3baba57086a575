-- The items something gave (ShowItemView: JinJieContent after a quality advance, with the gold it gives back): a
-- popup with the title and the items; closing it tells the owners (closeOwner:CloseChestUI when closeNotify is set,
-- tipOwner:FinishItemShow when showTips is set).
local ChestInfoUI = {}

ChestInfoUI.Layout = "/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_danxuan.gui.xml"

-- The role's own values an item list may hold, by their codes.
ChestInfoUI.Values = { gold = "金币", yuanbao = "元宝", exp = "经验" }

-- The name of an item of the list (props and gear from the config).
local function itemName(templateId)
	local drop = PveConfigManager.Instance:GetDropItemInfo(templateId)
	if drop ~= nil then
		return drop.name
	end
	return ChestInfoUI.Values[templateId] or templateId
end

-- items: a list of ItemView.
function ChestInfoUI.ShowItemView(title, items, closeNotify, showTips, closeOwner, tipOwner)
	local lines = {}
	for i = 0, items.Count - 1 do
		local item = items[i]
		lines[#lines + 1] = itemName(item.templateId) .. "×" .. item.num
	end
	local form = MFUIFormBase()
	form.IsFullScreen = false
	form:AddOpacity()
	form:LoadFromFile(ChestInfoUI.Layout, true)
	local root = form.root
	root:GetUI("lbl_tishilan").Text = title
	root:GetUI("tbx_wenben").RichTextLayer:SetString(UIUtils.FormatHtmlText("<font size='24' color='ffeeeb9e'>" .. table.concat(lines, "\n") .. "</font>"))
	root:GetUI("cav_tishi").Visible = false
	local close = function()
		form:Close()
		if closeNotify and closeOwner ~= nil then
			closeOwner:CloseChestUI()
		end
		if showTips and tipOwner ~= nil then
			tipOwner:FinishItemShow()
		end
	end
	root:GetUI("btn_queding").OnTouchClick = close
	root:GetUI("btn_guanbi").OnTouchClick = close
	form:Show()
	return form
end

return ChestInfoUI
