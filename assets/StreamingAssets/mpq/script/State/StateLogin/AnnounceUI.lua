-- The login reply's announcement (LoginUI.ShowAnnouncement, after signing in): a popup with its text; closing it runs
-- the login form's callback (the activation popup for an account not yet active).
local AnnounceUI = {}

AnnounceUI.LAYOUT = "/ui_edit/xml/xSanguo/main/ui_main_bangzhuxinxi.gui.xml"

function AnnounceUI.ShowAnnounce(text, callback)
	local form = MFUIFormBase()
	form.IsFullScreen = false
	form:AddOpacity()
	form:LoadFromFile(AnnounceUI.LAYOUT, true)
	local root = form.root
	root:GetUI("lbl_biaoti").Text = "公告"
	local content = root:GetUI("tbh_ggnr")
	content.RichTextLayer:SetString(UIUtils.FormatHtmlText("<font size='24' color='ffeeeb9e'>" .. text .. "</font>"))
	local scroll = root:GetUI("scl_neironghuadong")
	scroll:Initialize(scroll.Width, content.RichTextLayer.ContentHeight, 1, 1)
	root:GetUI("btn_queding").OnTouchClick = function()
		form:Close()
		callback:Invoke()
	end
	form:Show()
	return form
end

return AnnounceUI
