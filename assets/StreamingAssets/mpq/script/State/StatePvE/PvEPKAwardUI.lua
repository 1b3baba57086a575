-- PvEPKAwardUI: the reward of a won warm-up (MFUIPvEStageDetail shows it when the stage opens again after the win):
-- the items of the warm-up (PvEData.lastWarmupData).
local PvEPopup = require("script.State.StatePvE.PvEPopup")

local PvEPKAwardUI = {}

function PvEPKAwardUI.Show()
	local items = {}
	local view = GameDataManager.Instance.pveData.lastWarmupData
	if view ~= nil then
		for i = 0, view.items.Length - 1 do
			local item = view.items[i]
			local info = PveConfigManager.Instance:GetDropItemInfo(item.templateId)
			items[#items + 1] = (info ~= nil and info.name or item.templateId) .. "×" .. item.num
		end
	end
	return PvEPopup.Show(LangManager.Get("pve_pk_win"),
		PvEPopup.Html(string.format(LangManager.Get("pve_pk_award"), table.concat(items, "，"))),
		{ ok = LangManager.Get("pve_ok") })
end

return PvEPKAwardUI
