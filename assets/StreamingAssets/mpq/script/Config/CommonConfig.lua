-- Game-wide settings the C# side reads: the role level each module opens at, a stage's challenges when the campaign
-- has no record of it yet, and which ways of getting them a soul shard's "where to get it" list shows
-- (HeroSoulAcquire). Its global functions are called by name from C# (doString), so the boot script loads it.
local CommonConfig = {}

-- Role level each module opens at, by the module's name.
CommonConfig.OpenLevel = {
	xiulian = 40,
}

-- Challenges a day of a stage that has not been fought yet.
CommonConfig.DefaultPvEChallengeTimes = 5

-- Soul shards whose sources are one kind of way only (GainWay, as in script.Config.AcquireMedConfig); the others show
-- every way of getting soul shards.
CommonConfig.SoulOutputFilter = {
	{ ItemID = "s1005", GainWay = "soul" },
}

function CommonConfig:GetSouOutputFilter(itemID)
	local result = {}
	for _, filter in ipairs(self.SoulOutputFilter) do
		if filter.ItemID == itemID then
			result[#result + 1] = filter
		end
	end
	return result
end

-- The role level a module opens at (0: open from the start).
function GetGuildOpenLevel(name)
	return CommonConfig.OpenLevel[name] or 0
end

function GetDefaultPvEChalengeTimes()
	return CommonConfig.DefaultPvEChallengeTimes
end

return CommonConfig
