-- The server list the login screen opens (LoginUI, tapping the server): a row for each of the login session's
-- servers with its state, number and name. Tapping a row hands the server to the login form
-- (LoginUI.OnServerSelected), which Enter then selects, and closes the list.
local MFServerListScrollPan = {}

MFServerListScrollPan.LAYOUT = "/ui_edit/xml/xSanguo/login/ui_login_xuanqu.gui.xml"
MFServerListScrollPan.ROW = "/ui_edit/xml/xSanguo/login/ui_login_xuanqu_fuwuqi.gui.xml"

-- the state icons LoginUI.GetServerStateIcon shows (ServerState FULL, DISABLED, NEW); a normal server has none
local ICONS = { [1] = 12, [2] = 13, [3] = 14 }

function MFServerListScrollPan:Show(loginUI)
	local form = MFUIFormBase()
	form.IsFullScreen = false
	form:AddOpacity()
	form:LoadFromFile(MFServerListScrollPan.LAYOUT, true)
	local root = form.root
	local pan = root:GetUI("scl_fuwuqi")
	local servers = LoginSession.Instance.ServerList
	local y = 0
	for i = 0, #servers - 1 do
		local server = servers[i]
		local row = XSanguoUIEditor.Instance:CreateFromFile(MFServerListScrollPan.ROW)
		local icon = row:GetUI("img_zhuangtai")
		icon.Visible = ICONS[server.State] ~= nil
		if icon.Visible then
			icon:SetImg(ICONS[server.State])
		end
		local showId = server.showId < 10 and "0" .. server.showId or tostring(server.showId)
		row:GetUI("lbl_qu").Text = showId .. LangManager.Get("state_582")
		row:GetUI("lbl_server").Text = server.Name
		row:GetUI("lbl_zhuangtai").Text = LangManager.Get("server_state_" .. server.State)
		local button = row:GetUI("cav_fuwuqi")
		button.EditName = "cav_fuwuqi" .. server.ID
		button.OnTouchClick = function(sender)
			loginUI:OnServerSelected(server)
			form:Close()
		end
		pan:AddChild(row)
		row.Y = y
		y = y + row.Height
	end
	pan:Initialize(pan.Width, math.max(y, pan.Height), 1, 1)
	root:GetUI("btn_guanbi").OnTouchClick = function(sender)
		form:Close()
	end
	form:Show()
	return form
end

return MFServerListScrollPan
