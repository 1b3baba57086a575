-- script.State.StateRecruit.RecruitRecallResultUI: the card of a hero just summoned from its soul shards (HeroViewUI)
-- or viewed from a card's 3D button (MFUIHeroCard, state "stateShow"). Show({heroTemplateId = id, soulTemplateId =
-- ""}, awakened) shows the hero as the role holds it, or, before the server's push brings it, as the table hero
-- describes it (HeroCardDetailModule.ShowHeroCard's popup).
local RecruitRecallResultUI = {}
RecruitRecallResultUI.__index = RecruitRecallResultUI

function RecruitRecallResultUI.new()
	return setmetatable({}, RecruitRecallResultUI)
end

function RecruitRecallResultUI:Show(info, awakened)
	local hero = GameDataManager.Instance.roleData:GetHeroByTemplateId(info.heroTemplateId)
	if hero == nil then
		hero = HeroData()
		hero.heroConfig = GameConfigManager.Instance.heroConfig:QueryHeroById(info.heroTemplateId)
		local view = com.GardeVan.Protocol.HeroView()
		view.qualityLevel = hero.heroConfig.QColor
		view.qColor = hero.heroConfig.QColor
		view.star = hero.heroConfig.Star
		view.awakenState = awakened and 2 or 0
		hero.heroView = view
	end
	return HeroCardDetailModule.ShowHeroCard(hero)
end

return RecruitRecallResultUI
