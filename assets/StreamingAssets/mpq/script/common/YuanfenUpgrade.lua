-- Upgrading a gear bond (the bond tiles' upgrade button, YuanfenUI): a popup with the bond's bonus at its level and at
-- the next, the gold it costs and a button that upgrades it on the server (hero:activeHeroRelation); the new level
-- comes back with the hero.
local YuanfenUpgrade = {}

YuanfenUpgrade.Layout = "/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml"

local function msg(key)
	return LangManager.GetMsg(LangMsgType.common, key)
end

local function nextOf(config)
	local list = GameConfigManager.Instance.yuanfenConfig:GetYuanfenByUniID(tostring(config.Next))
	if list.Count == 0 then
		return nil
	end
	return list[0]
end

-- heroId: the hero's view ID; origin: the bond's first level (YuanfenBuffConfig); level: its level now (1 to 4).
function YuanfenUpgrade.Show(heroId, origin, level, heroTemplateId, isAtlas)
	local current = origin
	for _ = 2, level do
		current = nextOf(current)
	end
	local upgraded = nextOf(current)
	local prop = PropertyCompareUtil.Instance:GetShowTextWithName(current.Prop1)
	local text
	if upgraded == nil then
		text = string.format(msg("yuanfen_upgrade_max"), current.Name, level, prop, current.Value1)
	else
		text = string.format(msg("yuanfen_upgrade_text"), current.Name, level, level + 1, prop, current.Value1, upgraded.Value1, upgraded.Cost)
	end
	local form = MFUIFormBase()
	form.IsFullScreen = false
	form:AddOpacity()
	form:LoadFromFile(YuanfenUpgrade.Layout, true)
	local root = form.root
	root:GetUI("lbl_tishilan").Text = msg("yuanfen_upgrade_title")
	root:GetUI("tbx_wenben").RichTextLayer:SetString(UIUtils.FormatHtmlText("<font size='24' color='ffeeeb9e'>" .. text .. "</font>"))
	root:GetUI("cav_tishi").Visible = false
	local close = function() form:Close() end
	root:GetUI("btn_quxiao").OnTouchClick = close
	root:GetUI("btn_guanbi").OnTouchClick = close
	local ok = root:GetUI("btn_queding")
	if upgraded == nil or isAtlas then
		ok.Visible = false
	else
		ok.OnTouchClick = function()
			form:Close()
			HeroSession.activeHeroRelation(heroId, origin.ID, level + 1, function()
				Tip.Toast(msg("yuanfen_upgrade_success"))
			end)
		end
	end
	form:Show()
	return form
end

return YuanfenUpgrade
