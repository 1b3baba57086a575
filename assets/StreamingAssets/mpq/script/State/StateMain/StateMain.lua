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

-- Entering the city: the formation scene, preloaded at login (StateLogin), goes under its root ConstFormation,
-- hidden until the formation screen shows it (Formation3DManager.ShowFormation).
local FORMATION_SCENE = "/res/xSanguo/scene/buzheng.assetBundles"
local POOL_CONSTANT = 2 -- ObjectPoolType.CONSTANT
-- the root the scene went under (a new login makes a new root)
local sceneRoot

function StateMain.OnEnter(state)
	local root = Util.GetRoot("ConstFormation")
	if root ~= sceneRoot then
		sceneRoot = root
		ObjectPoolMgr.Instance:Load(FORMATION_SCENE, function(error, scene)
			if error == nil then
				scene.transform.parent = root.transform
			end
		end, POOL_CONSTANT)
	end
	Formation3DManager.Instance:HideFormation()
end

return StateMain
