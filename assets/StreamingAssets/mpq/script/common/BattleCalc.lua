-- BattleCalc: the stats of a finished battle (the result screen's stats button): a form listing each unit of both
-- sides (lists of XSanguoUnitDimic) with the damage it did to the enemy, the healing it had and its kills. A unit's
-- name is its template's: a replay's units have lost their battle unit (XUnit) when its result shows. It shows at
-- once above the result (a replay's end dialog lies above the full-screen forms).
local BattleCalc = {}

local LAYOUT = "/ui_edit/xml/xSanguo/zhandou/ui_zhandou_tongji.gui.xml"

local function lines(units)
	local text = {}
	for i = 0, units.Count - 1 do
		local unit = units[i]
		local name = Util.BattleMgr.TemplatesMgr:getUnit(unit.templateID).Name
		text[#text + 1] = string.format(LangManager.Get("battle_calc_line"), name, unit.enemyDamage,
			unit.receiveHealing, unit.killUnitCount)
	end
	return table.concat(text, "\n")
end

function BattleCalc.Show(ourUnits, enemyUnits)
	local form = MFUIFormBase()
	form.IsFullScreen = false
	local listener = {}
	function listener.Init()
		form:LoadFromFile(LAYOUT, true)
		form.root:GetUI("tbx_wofang").Text = lines(ourUnits)
		form.root:GetUI("tbx_difang").Text = lines(enemyUnits)
		form.root:GetUI("btn_guanbi").OnTouchClick = function()
			form:Close(false)
		end
	end
	form:SetLuaListener(listener)
	form:Show(false)
	return form
end

return BattleCalc
