-- PvEStageOccupyListUI: the hall of fame of the stages' first full-star players (the stage detail's button): the
-- player's own merit medals and the stages the player holds (copy:getMyOccupy).
local PvEPopup = require("script.State.StatePvE.PvEPopup")

local PvEStageOccupyListUI = {}

function PvEStageOccupyListUI.ShowFromCSharp(detail)
	PvESession.GetOccupyInfo(function(medals, occupied)
		PvEPopup.Show(LangManager.Get("pve_occupy_title"),
			PvEPopup.Html(string.format(LangManager.Get("pve_occupy_mine"), medals, occupied)),
			{ ok = LangManager.Get("pve_ok") })
	end)
end

return PvEStageOccupyListUI
