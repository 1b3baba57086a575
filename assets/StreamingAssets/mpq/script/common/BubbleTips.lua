-- Floating texts that rise over the screen and fade (Tip.BubbleTips, and the gains the hero screens show after a
-- star up or a quality advance). A global table: the C# side calls BubbleTips.ShowText and
-- BubbleTips.SpecialShowText by name.
BubbleTips = BubbleTips or {}

local function show(text, fontSize, point, color, onEnd)
	local fly = MFUIFlyText(text, 40, 0.6)
	if point ~= nil then
		fly.X = point.x
		fly.Y = point.y
	else
		fly.X = MFUI.UIStage.SCREEN_WIDTH / 2
		fly.Y = MFUI.UIStage.SCREEN_HEIGHT / 2
	end
	if color ~= nil then
		fly.TextColor = color
	end
	fly:Show(MFUI.UIStage.Instance:GetUIAlertLayer(), onEnd, fontSize or 26)
end

function BubbleTips.ShowText(text, fontSize, point, color)
	show(text, fontSize, point, color, nil)
end

-- The owner (the screen that shows the gains) is told when the text has risen (FinishTipShow), so it can take its
-- mask away.
function BubbleTips.SpecialShowText(text, fontSize, point, color, owner)
	show(text, fontSize, point, color, function()
		if owner ~= nil then
			owner:FinishTipShow()
		end
	end)
end

return BubbleTips
