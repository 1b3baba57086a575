-- StatePreloader: the screen a battle passes through while its resources load (UnityBaseBattle navigates here with
-- the args "loadBattle", the battle's callback and the list of resource names). It loads the list into the object
-- pools and then calls the battle back: an Action<float> is handed the progress, an Action is just called.
local StatePreloader = {}
StatePreloader.__index = StatePreloader

function StatePreloader.new()
	return setmetatable({}, StatePreloader)
end

function StatePreloader:OnEnter()
	local args = self.base.args
	if args == nil or #args < 3 or args[0] ~= "loadBattle" then
		return
	end
	local callback, resList = args[1], args[2]
	local done = false
	ObjectPoolMgr.Instance:PreloadResProgress(resList, function(progress)
		if progress < 1 or done then
			return
		end
		done = true
		if callback:GetType().Name == "Action`1" then
			callback:Invoke(progress)
		else
			callback:Invoke()
		end
	end, 0) -- ObjectPoolType.ENEMY, the pool UnityBaseBattle preloads into by default
end

-- registered anew with each Lua state (a new login starts the scripts over)
ScreenViewLayer.UnRegView("StatePreloader")
ScreenViewLayer.RegViews(ScreenViewLuaProxy("StatePreloader", StatePreloader))

return StatePreloader
