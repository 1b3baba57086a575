-- PvEFightOtherAwardUI: what a stage's first full-star player and the one who overthrows him get (the stage detail's
-- reward panel, shown in its canvas in place of the stage's information). ShowFromCSharp returns the panel; the
-- detail hides it through its Hide when it closes.
local PvEFightOtherAwardUI = {}

function PvEFightOtherAwardUI.ShowFromCSharp(canvas)
	local text = CommonUI.Editor.UI.UELabel()
	text:setSize(canvas.Width - 40, canvas.Height - 40)
	text.X = 20
	text.Y = 20
	text.Text = LangManager.Get("pve_occupy_award")
	canvas:AddChild(text)
	local panel = { text = text }
	function panel:Hide(dispose)
		self.text:RemoveFromParent(dispose)
	end
	return panel
end

return PvEFightOtherAwardUI
