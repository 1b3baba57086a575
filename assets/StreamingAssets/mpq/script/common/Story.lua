-- Story: the campaign stages' stories as StoryManager loads them (Story.LoadStory(stageId) returns the stage's story,
-- whose functions the C# calls without self). A stage tells its opening words (Stage.Words) when it is begun for the
-- first time and its closing words (Stage.Words2) when it is passed; a stage without words tells none. When a part
-- has been told, the C# side of the story (the field obj, a StoryScript) is told it has finished.
Story = Story or {}

local function tell(words)
	if words ~= nil and words ~= "" then
		Tip.Toast(words)
	end
end

-- The opening story battle (BattleMgr.StoryEnter loads story 0): as it begins, its words (StartSceneConfig's VSTips)
-- are told and the first duel openCeremony answered is fought (a duel the battle cannot show goes on at once); the
-- battle goes on after it, or at once when there is none.
local function openingStory()
	local story = {}

	function story.OnEnterStoryScene(tips)
		tell(tips)
		local reports = GameDataManager.Instance.storyReports
		if reports ~= nil and reports.Length > 0 then
			Util.BattleMgr:LoadBattleSingle(reports[0], true)
		else
			Util.BattleMgr:BattleContinue()
		end
	end

	function story.On1V1Over(isWin)
		Util.BattleMgr:BattleContinue()
	end

	return story
end

function Story.LoadStory(stageId)
	if stageId == 0 then
		return openingStory()
	end
	local config = PveConfigManager.Instance:GetStage(stageId)
	if config == nil then
		return nil
	end
	local story = {}

	function story.OnStageStart()
		local pveData = GameDataManager.Instance.pveData
		if pveData:IsShowStageBeginStory(stageId) then
			tell(config.Words)
			pveData:SetStageStoryPref(stageId, 1)
		end
		story.obj:OnStoryFinish()
	end

	function story.OnStageEnd()
		tell(config.Words2)
		story.obj:OnStoryFinish()
	end

	-- a scene with words (Scene.VSTips) entered for the first time: the battle goes on to the scene's duel, if any
	function story.OnEnterScene(sceneIndex)
		Util.BattleMgr:BattleResume()
	end

	-- a one-to-one duel of the stage is over: the battle goes on
	function story.On1V1Over(isWin)
		Util.BattleMgr.clientBattle:BattleContinue()
	end

	return story
end

return Story
