-- BubbleItemTips: what the player has just got, one bubble a call (PlayerSalaryUI, BagViewUI,
-- GuildCopyBattleResultUI): the item's name (its config row, else its id) and the amount rise from the
-- middle of the screen and fade out. Bubbles shown together stack downwards.
BubbleItemTips = BubbleItemTips or {}

local shown = 0

function BubbleItemTips.Show(id, num)
	local info = GameConfigManager.Instance.pveConfig:GetDropItemInfo(id)
	local name = info ~= nil and info.name or id
	local tip = MFUIFlyText(name .. " ×" .. num, 40, 1.5)
	tip.X = (MFUI.UIStage.SCREEN_WIDTH - tip.Width) / 2
	tip.Y = MFUI.UIStage.SCREEN_HEIGHT / 2 + shown * 40
	shown = shown + 1
	tip:Show(MFUI.UIStage.Instance:GetUIAlertLayer(), function() shown = shown - 1 end, 22)
end

return BubbleItemTips
