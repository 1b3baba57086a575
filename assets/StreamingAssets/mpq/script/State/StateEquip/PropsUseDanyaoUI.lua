-- One hero's cell in the exp pill screen (PropsUseDanyaoUI, C#): per hero the screen calls
--   local o = PropsUseDanyaoUI.new(); local node = PropsUseDanyaoUI.Show(o, hero, props);
--   PropsUseDanyaoUI.SetData(o, hero); later PropsUseDanyaoUI.RefreshHeroExp(o, heroView) when the hero changes.
-- The cell shows the hero's name, level and exp, and feeds the hero one pill (item:useItem with the hero's id).
local PropsUseDanyaoUI = {}
PropsUseDanyaoUI.__index = PropsUseDanyaoUI

local LAYOUT = "/ui_edit/xml/xSanguo/wujiang/ui_wujiang_chijingyan002.gui.xml"

function PropsUseDanyaoUI.new()
	return setmetatable({}, PropsUseDanyaoUI)
end

function PropsUseDanyaoUI:Show(hero, props)
	self.hero = hero
	self.props = props
	local ui = XSanguoUIEditor.Instance:CreateFromFile(LAYOUT)
	self.ui = ui
	ui:GetUI("btn_chiyao").OnTouchClick = function(sender) self:Use() end
	return ui
end

function PropsUseDanyaoUI:SetData(hero)
	self.hero = hero
	local ui, config, view = self.ui, hero.heroConfig, hero.heroView
	local name = ui:GetUI("lbl_wujiangming")
	name:SetTextColor(GameConfigManager.Instance.qualityMapConfig:GetQualityColorRGBA(hero.HeroColorInt))
	-- a hero not recruited yet shows its name only and takes no pills
	ui:GetUI("btn_chiyao").Visible = view ~= nil
	ui:GetUI("lbl_yongyou").Visible = view ~= nil
	if view == nil then
		name.Text = config.Name
		ui:GetUI("lbl_dengji").Text = LangManager.Get("danyao_not_got")
		ui:GetUI("lbl_jingyan").Text = ""
		return
	end
	name.Text = view.name
	self:RefreshHeroExp(view)
end

function PropsUseDanyaoUI:RefreshHeroExp(view)
	local ui = self.ui
	ui:GetUI("lbl_dengji").Text = LangManager.Get("equip_level") .. view.level
	ui:GetUI("lbl_jingyan").Text = LangManager.Get("danyao_exp") .. view.exp .. "/" .. view.levelupExp
	ui:GetUI("lbl_yongyou").Text = LangManager.Get("danyao_have") .. self:PillsLeft()
end

function PropsUseDanyaoUI:PillsLeft()
	return GameDataManager.Instance.itemData:GetItemNum(self.props.itemView.templateId)
end

function PropsUseDanyaoUI:Use()
	if self:PillsLeft() <= 0 then
		Tip.Toast(LangManager.Get("danyao_none"))
		return
	end
	local hero, props = self.hero, self.props
	ItemSession.useItemForLua(props.itemView.id, 1, hero.heroView.id, function()
		Tip.Toast(hero.heroView.name .. LangManager.Get("danyao_got") .. props.propsConfig.PropValue)
	end)
end

return PropsUseDanyaoUI
