-- ShowAchieveComplete(id): the server's showAchieves push (the role servant, Role.showAchieves) hands this global
-- each achievement the role has just completed; the player is told with a toast that names it (language key
-- achieve_<id>, in the text of achieve_complete). A toast replaces the one showing, so achievements completed
-- together are told one after another, each for as long as a toast stays.
local TOAST_SECONDS = 2.5
local waiting = {}

local function toast(id)
	local name = LangManager.Get("achieve_" .. math.tointeger(id))
	Tip.Toast((LangManager.Get("achieve_complete"):gsub("{0}", name)))
end

function ShowAchieveComplete(id)
	waiting[#waiting + 1] = id
	if #waiting > 1 then
		return
	end
	toast(id)
	Scheduler.Instance:schedule(function()
		table.remove(waiting, 1)
		if #waiting == 0 then
			return true
		end
		toast(waiting[1])
		return false
	end, TOAST_SECONDS, 0)
end
