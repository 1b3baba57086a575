-- The main city's Lua side (the global table StateMainMenu reads): a building's tap goes to its module's screen.

StateMain = StateMain or {}

-- A building of the city was tapped: its module's screen, as the module's config (gongneng) names it. NavTo's
-- CheckOpen tells a closed module, or one above the role's level, and stays.
function StateMain.OnBuildingMenuClick(menu)
	if menu.config == nil then
		return
	end
	ScreenViewMgr.Instance:NavTo(menu.config.stateName)
end

-- Back in the city from another screen: nothing of the city's has to be freed.
function StateMain.needFreeMemory()
	return false
end

-- A tip for the city's loading panel.
function StateMain.RandomTips()
	return require("script.MainLoading").RandomTip()
end

return StateMain
