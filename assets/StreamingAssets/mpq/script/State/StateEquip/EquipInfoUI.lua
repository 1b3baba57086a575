-- One piece of gear, as EquipViewUI (the equipment list) and TabUIHeroValue (a hero's gear slot) open it:
--   local o = EquipInfoUI.new(root, hero, equip, pos, form); form:AddChild(EquipInfoUI.Show(o));
--   EquipInfoUI.smooth(o, firstPanel); ... EquipInfoUI.close(o)
-- root is the screen's root, where the side panels go; hero the hero wearing it (nil from the list); pos its slot
-- (-1 from the list); form is told of a close (equip_closeHandler, where its binding has it) and, for a hero, of a
-- change (equip_heroEquipRefreshHandler). The panel shows the piece and leads on to strengthen, reforge, its set,
-- its detail, the related heroes, star up and smelt.
local EquipInfoUI = {}
EquipInfoUI.__index = EquipInfoUI

local LAYOUT = "/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_zhuangbeixinxi.gui.xml"
local MAX_STAR = 5

function EquipInfoUI.new(root, hero, equip, pos, form)
	local self = setmetatable({}, EquipInfoUI)
	self.root = root
	self.hero = hero
	self.equip = equip
	self.pos = pos
	self.form = form
	return self
end

function EquipInfoUI:Show()
	local ui = XSanguoUIEditor.Instance:CreateFromFile(LAYOUT)
	self.ui = ui
	ui.X = 20
	ui.Y = 76
	local cav = ui:GetUI("cav_tubiao")
	self.icon = MFUIIcon88()
	cav:AddChild(self.icon)
	local function on(name, fn)
		ui:GetUI(name).OnTouchClick = function(sender) fn(self) end
	end
	on("btn_guanbi01", EquipInfoUI.OnClose)
	on("btn_qianghua01", EquipInfoUI.OnStrengthen)
	on("btn_chongzhu01", EquipInfoUI.OnReforge)
	on("btn_taozhuang01", EquipInfoUI.OnSuite)
	on("btn_xiangqing01", EquipInfoUI.OnDetail)
	on("btn_yuanfen01", EquipInfoUI.OnRelation)
	on("btn_shengxing01", EquipInfoUI.OnStarUp)
	on("btn_ronglian01", EquipInfoUI.OnSmelt)
	self:Refresh()
	return ui
end

-- firstPanel: no panel was open before this one. The panel is placed by Show; a slide in would need the
-- duration of CommonUI's tween, which has no binding, so both kinds of panel appear in place.
function EquipInfoUI:smooth(firstPanel)
	if self.ui ~= nil then
		self.ui.Visible = true
	end
end

function EquipInfoUI:close()
	self:CloseSub()
	if self.ui ~= nil and not self.ui.IsDispose then
		self.ui:RemoveFromParent(true)
	end
	self.ui = nil
end

local function propertyText(code, value)
	local util = PropertyCompareUtil.Instance
	return util:GetShowText(code) .. "：+" .. util:GetNumIsPer(value, code)
end

-- Fills the panel from the piece as it is now (after a strengthen, reforge or star up too).
function EquipInfoUI:Refresh()
	local ui, equip = self.ui, self.equip
	if ui == nil or ui.IsDispose then
		return
	end
	local config, view = equip.equipsConfig, equip.equipView
	local name = ui:GetUI("lbl_zhuangbeiming")
	name.Text = config.Name
	name:SetTextColor(GameConfigManager.Instance.qualityMapConfig:GetQualityColorRGBA(config.qColorId))
	self.icon:SetItem(equip)
	ui:GetUI("lbl_dengji").Text = LangManager.Get("equip_level") .. view.level
	ui:GetUI("lbl_xingji").Text = string.rep("★", view.star) .. string.rep("☆", MAX_STAR - view.star)
	ui:GetUI("lbl_zhanli").Text = LangManager.Get("equip_power") .. view.battlePower
	local main, second = equip:MainProperty(), equip:SecondProperty()
	for i = 1, 2 do
		local lbl = ui:GetUI("lbl_zhushuxing0" .. i)
		lbl.Visible = #main >= i
		if #main >= i then
			lbl.Text = propertyText(main[i - 1].code, main[i - 1].value)
		end
		lbl = ui:GetUI("lbl_fushuxing0" .. i)
		lbl.Visible = #second >= i
		if #second >= i then
			lbl.Text = propertyText(second[i - 1].code, second[i - 1].value)
		end
	end
	-- only a piece of a set has set bonuses to show
	local suite = config.SetID ~= 0
	ui:GetUI("btn_taozhuang01").Visible = suite
	ui:GetUI("lbl_taozhuang").Visible = suite
	if suite then
		ui:GetUI("lbl_taozhuang").Text = LangManager.Get("equip_suite_part")
	end
end

-- After the server changed the piece: the panel, and the hero's slot when it is a hero's.
function EquipInfoUI:OnChanged()
	self:Refresh()
	if self.hero ~= nil then
		self.form:equip_heroEquipRefreshHandler(self.pos)
	end
end

-- One side panel at a time, beside this one on the screen's root.
function EquipInfoUI:OpenSub(panel)
	self:CloseSub()
	panel.X = self.ui.X + self.ui.Width + 10
	panel.Y = self.ui.Y
	self.root:AddChild(panel)
	panel:Show(true)
	self.sub = panel
end

function EquipInfoUI:CloseSub()
	local sub = self.sub
	self.sub = nil
	if sub ~= nil and not sub.IsDispose then
		sub:Close(false)
	end
end

-- The panel's own close button; a form whose binding offers equip_closeHandler is told (the hero screen's
-- does, the equipment list has no binding).
function EquipInfoUI:OnClose()
	self:close()
	local handler = self.form.equip_closeHandler
	if handler ~= nil then
		handler(self.form, self.pos)
	end
end

function EquipInfoUI:OnStrengthen()
	self:OpenSub(EquipQianghua(self.equip, function(sender) self:OnChanged() end, self.root))
end

function EquipInfoUI:OnReforge()
	-- the panel's own close button: it closes itself, this one forgets it
	self:OpenSub(EquipChongzhu01(function(sender) self.sub = nil end, function(sender) self:OnChanged() end, self.equip))
end

function EquipInfoUI:OnSuite()
	self:OpenSub(EquipTaozhuang(self.equip, self.hero))
end

function EquipInfoUI:OnDetail()
	self:OpenSub(EquipXiangqing(self.equip, self.hero))
end

function EquipInfoUI:OnRelation()
	EquipRelationDetail(self.equip.equipsConfig, self.hero):Show()
end

-- Star up eats one piece of a lower quality that nobody wears (the weakest first, as the sort gives them).
function EquipInfoUI:OnStarUp()
	local equip = self.equip
	if equip.equipView.star >= MAX_STAR then
		Tip.Toast(LangManager.Get("equip_star_max"))
		return
	end
	local consume = nil
	local list = UIUtils.SortShengxingConsumeList(equip.equipsConfig.qColorId)
	for i = 0, #list - 1 do
		local it = list[i]
		if it.heroID == 0 and it.equipView.id ~= equip.equipView.id then
			consume = it
			break
		end
	end
	if consume == nil then
		Tip.Toast(LangManager.Get("equip_star_none"))
		return
	end
	UIUtils.ReqStar(equip.equipView.id, consume.equipView.id, ",", function(view)
		equip.equipView = view
		self:OnChanged()
		Tip.Toast(LangManager.Get("equip_star_ok") .. string.rep("★", view.star))
	end)
end

-- Smelting breaks the piece up; what it gives shows as item tips, and the panel closes.
function EquipInfoUI:OnSmelt()
	UIUtils.ReqSmelt(self.equip.equipView.id, function(items, err)
		local tips = BubbleItemTips or require("BubbleItemTips")
		for i = 0, #items - 1 do
			tips.Show(items[i].templateId, items[i].num)
		end
		self:OnClose()
	end)
end

return EquipInfoUI
