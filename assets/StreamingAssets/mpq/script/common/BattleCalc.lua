-- BattleCalc: the stats of a finished battle (the result screen's stats button): a form listing each unit of both
-- sides (lists of XSanguoUnitDimic) with the damage it did to the enemy, the healing it had and its kills.
local BattleCalc = {}

local LAYOUT = "/ui_edit/xml/xSanguo/zhandou/ui_zhandou_tongji.gui.xml"

local function lines(units)
	local text = {}
	for i = 0, units.Count - 1 do
		local unit = units[i]
		text[#text + 1] = string.format(LangManager.Get("battle_calc_line"), unit.XUnit.Info.Name, unit.enemyDamage,
			unit.receiveHealing, unit.killUnitCount)
	end
	return table.concat(text, "\n")
end

function BattleCalc.Show(ourUnits, enemyUnits)
	local form = MFUIFormBase()
	local listener = {}
	function listener.Init()
		form:LoadFromFile(LAYOUT, true)
		form.root:GetUI("tbx_wofang").Text = lines(ourUnits)
		form.root:GetUI("tbx_difang").Text = lines(enemyUnits)
		form.root:GetUI("btn_guanbi").OnTouchClick = function()
			form:Close()
		end
	end
	form:SetLuaListener(listener)
	form:Show()
	return form
end

return BattleCalc
