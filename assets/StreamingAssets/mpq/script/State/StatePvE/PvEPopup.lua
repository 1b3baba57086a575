-- PvEPopup: the campaign's Lua popups on the game's popup layouts (tanchuang: one button or two): a title, a rich
-- text, the buttons' texts and what they do; a button closes the popup before its action runs.
local PvEPopup = {}

local ONE_BUTTON = "/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_danxuan.gui.xml"
local TWO_BUTTONS = "/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml"

-- buttons: { ok = text, onOk = function, cancel = text (two buttons when given), onCancel = function }
function PvEPopup.Show(title, html, buttons)
	local form = MFUIFormBase()
	local listener = {}
	local function button(name, text, action)
		local btn = form.root:GetUI(name)
		btn:SetButtonText(text)
		btn.OnTouchClick = function()
			form:Close()
			if action ~= nil then
				action()
			end
		end
	end
	function listener.Init()
		form:AddOpacity()
		form:LoadFromFile(buttons.cancel ~= nil and TWO_BUTTONS or ONE_BUTTON, true)
		form.root:GetUI("lbl_tishilan").Text = title
		form.root:GetUI("tbx_wenben").RichTextLayer:SetString(UIUtils.FormatHtmlText(html))
		form.root:GetUI("cav_tishi").Visible = false
		button("btn_queding", buttons.ok, buttons.onOk)
		button("btn_guanbi", "X", buttons.onCancel)
		if buttons.cancel ~= nil then
			button("btn_quxiao", buttons.cancel, buttons.onCancel)
		end
	end
	form:SetLuaListener(listener)
	form:Show()
	return form
end

-- text as the rich text boxes take it
function PvEPopup.Html(text)
	return "<font color='ffeeeb9e'>" .. text .. "</font>"
end

return PvEPopup
