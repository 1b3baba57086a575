-- What the C# side reads of the month battle's screen: the colour of a rank's name (the HUD's rank), and the note
-- that the month battle has a gift or a report waiting (the server's red dot of the ladder, RedDotManager).
local MonthBattleMainUI = {}

-- The colours of the ranks (MonthBattleLevelConfig Lv), lowest first.
local COLORS = { "#ffffff", "#3cff00", "#00c0ff", "#d050ff", "#ff9000" }

function MonthBattleMainUI.GetNameColor(rankName)
	for _, row in ipairs(StaticDatabase.Query("SELECT Lv, Name FROM MonthBattleLevelConfig")) do
		if row.Name == rankName then
			return COLORS[math.min(tonumber(row.Lv), #COLORS)]
		end
	end
	return nil
end

function MonthBattleMainUI.HasGiftOrReport()
	MonthBattleMainUI.giftOrReport = true
	return true
end

return MonthBattleMainUI
