-- The loading after login: StateMainLoading.AsyncOnEnter runs MainLoading:DoLoading(state). It starts the game
-- session's loading (GameSession.initSession), follows it through the session's Lua listener and the loading
-- screen's members (SetGlobalProgress, UpdateProgress, PlayTips, LoadTemplates), and goes on to the main city
-- once the session is loaded. It also holds the globals the game's forms read from the scripts.
local MainLoading = {}

-- The scripts' data the C# side writes into: RoleSession.Load sets DataManager.extendData; a stamina purchase at the
-- day's limit sets DataManager.vip.changeToVip before it opens the VIP screen.
DataManager = DataManager or { vip = {} }

-- The global the server's showAchieves push calls (Role.showAchieves).
require("script.common.ShowAchieveComplete")

-- The tips of the loading screens (language keys).
local TIPS = { "tips_loading_1", "tips_loading_2", "tips_loading_3", "tips_loading_4" }
-- Seconds each tip stays.
local TIP_SECONDS = 3

-- The colour of a name by its VIP level (html colour): white, then green, blue, purple and orange.
function GetVipColor(vip)
	vip = tonumber(vip) or 0
	if vip <= 0 then
		return "#ffffff"
	elseif vip <= 3 then
		return "#3cff00"
	elseif vip <= 6 then
		return "#00c0ff"
	elseif vip <= 9 then
		return "#d050ff"
	end
	return "#ff9000"
end

-- The head border of a VIP level.
function GetHeroHeadImg(vip)
	return LoaderUtils.LoadImage("/common/", "ui_common_touxiangkuang" .. math.min(tonumber(vip) or 0, 12))
end

-- The quality mark a VIP level adds to the head border; none below VIP 4.
function GetHeroQualityImg(vip)
	vip = tonumber(vip) or 0
	if vip < 4 then
		return nil
	end
	return LoaderUtils.LoadImage("/common/", "ui_common_touxiangjia" .. math.min(vip, 12))
end

-- The tips as the loading screen's text box shows them (html).
function MainLoading.Tips()
	local tips = {}
	for i, key in ipairs(TIPS) do
		tips[i] = '<font color="ffffff">' .. LangManager.Get(key) .. '</font>'
	end
	return tips
end

function MainLoading.RandomTip()
	return LangManager.Get(TIPS[math.random(#TIPS)])
end

function MainLoading:DoLoading(state)
	local session = GameSession.Instance
	-- The listener stays with the session: a reconnect loads the session again (GameSession.reconnectCoroutine),
	-- after this screen has gone.
	local listener = {}
	local function loading()
		return ScreenViewMgr.Instance.currentView == state
	end
	-- Loaded: on to the main city, whose screen reads the table StateMain.
	function listener.OnStateChange(newState, oldState)
		if newState == GameSession.State.Loaded and loading() then
			require("script.State.StateMain.StateMain")
			ScreenViewMgr.Instance:Replace("StateMainMenu")
		end
	end
	-- The sub-sessions are set up; the scripts keep none of their own.
	function listener.SessionInit(gameSession, expCallback)
	end
	-- The scripts' part of the loading (the last 40 %): the battle templates, on the loading screen.
	function listener.InitSession(gameSession, progress, expCallback)
		if loading() then
			progress:Invoke(0.5, nil)
			state:LoadTemplates()
		end
		progress:Invoke(1, nil)
	end
	session:SetLuaListener(listener)
	state:PlayTips(MainLoading.Tips(), TIP_SECONDS)
	-- One stage from 0 to 1: the session's progress is the bar's.
	state:SetGlobalProgress(0)
	state.progressStep = 1
	UnitySingleton.Instance:StartCoroutine(session:initSession(state))
end

return MainLoading
