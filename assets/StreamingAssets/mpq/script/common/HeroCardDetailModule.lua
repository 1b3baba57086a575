-- HeroCardDetailModule: a global table the C# side calls by name. ShowHeroCard (a tap on a hero's card,
-- MFUIHeroCardDetail) and ShowHeroCaptureUI (a campaign win that captured a hero, TroopsPVEBattle) show the hero's
-- card on a popup with what the table hero says of it; closing the capture's tells the battle
-- (sender:OnHeroCaptureClose), which shows its result. ShowChestInfoUI (a chest among a chapter's rewards) lists what
-- the chest holds (its item row's ItemShow) in script.common.ChestInfoUI's popup. ShowPvEFuckOtherUI is not written
-- (no server operation gives the stage occupier's formation).
local ChestInfoUI = require("script.common.ChestInfoUI")

HeroCardDetailModule = HeroCardDetailModule or {}

HeroCardDetailModule.LAYOUT = "/ui_edit/xml/xSanguo/wujiang/ui_wujiang_wujiangkapian.gui.xml"

local function showCard(hero, title, onClose)
	local form = MFUIFormBase()
	form.IsFullScreen = false
	form:AddOpacity()
	form:LoadFromFile(HeroCardDetailModule.LAYOUT, true)
	local root = form.root
	root:GetUI("lbl_biaoti").Text = title
	root:GetUI("cav_kapian"):AddChild(MFUIHeroCard(hero))
	root:GetUI("tbx_jianjie").Text = hero.heroConfig.Depict
	root:GetUI("btn_queding").OnTouchClick = function()
		form:Close()
		if onClose ~= nil then
			onClose()
		end
	end
	form:Show()
	return form
end

function HeroCardDetailModule.ShowHeroCard(hero)
	return showCard(hero, hero.heroConfig.Name)
end

function HeroCardDetailModule.ShowHeroCaptureUI(hero, capture, sender)
	return showCard(hero, "俘获武将：" .. hero.heroConfig.Name, function()
		sender:OnHeroCaptureClose()
	end)
end

function HeroCardDetailModule.ShowChestInfoUI(title, chestId)
	local drops = GameConfigManager.Instance.propsConfig:QueryPropsById(chestId).ItemShowParsed
	-- ChestInfoUI reads a list of ItemView: Count, and each one's templateId and num
	local items = { Count = drops.Count }
	for i = 0, drops.Count - 1 do
		items[i] = { templateId = drops[i].ID, num = drops[i].num }
	end
	return ChestInfoUI.ShowItemView(title, items, false, false)
end

return HeroCardDetailModule
