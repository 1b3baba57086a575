-- The help of a screen (its help button, MFUIFormBase.ShowHeopInfoUI and the hero screens): a popup with the help
-- text of the screen's layout, or of one of its pages ("<layout path>,<page>"). The texts are in the language table
-- under help_<layout name> and help_<layout name>_<page>.
local HelpInfoUI = {}

HelpInfoUI.Layout = "/ui_edit/xml/xSanguo/main/ui_main_bangzhuxinxi.gui.xml"

function HelpInfoUI:Show(key)
	local path, page = string.match(key, "^([^,]*),?(.*)$")
	local name = string.match(path, "([^/]+)%.gui%.xml$") or path
	local textKey = "help_" .. name
	if page ~= "" then
		textKey = textKey .. "_" .. page
	end
	local form = MFUIFormBase()
	form.IsFullScreen = false
	form.IsClickClose = true
	form:AddOpacity()
	form:LoadFromFile(self.Layout, true)
	local root = form.root
	root:GetUI("lbl_biaoti").Text = LangManager.GetMsg(LangMsgType.common, "help_title")
	local content = root:GetUI("tbh_ggnr")
	content.RichTextLayer:SetString(UIUtils.FormatHtmlText("<font size='24' color='ffeeeb9e'>" .. LangManager.GetMsg(LangMsgType.common, textKey) .. "</font>"))
	local scroll = root:GetUI("scl_neironghuadong")
	scroll:Initialize(scroll.Width, content.RichTextLayer.ContentHeight, 1, 1)
	root:GetUI("btn_queding").OnTouchClick = function() form:Close() end
	form:Show()
	return form
end

return HelpInfoUI
