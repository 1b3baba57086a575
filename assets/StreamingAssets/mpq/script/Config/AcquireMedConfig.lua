-- The ways of getting items besides the stages that drop them (HeroSoulAcquire lists the rows of type 3 with a button
-- that goes there): name, hint, icon (ID), the screen GoTo names, the kind of item (Kind: 1 soul shards) and the
-- group a soul shard's filter names (GainWay, see script.Config.CommonConfig).
local AcquireMedConfig = {}

AcquireMedConfig.Config = {
	{ ID = 1, name = "竞技场", Tips = "竞技场商店可兑换将魂", type = 3, GoTo = "Jingjichang", Kind = 1, GainWay = "soul" },
	{ ID = 2, name = "商人", Tips = "商人处有时出售将魂", type = 3, GoTo = "Shangren", Kind = 1, GainWay = "shop" },
	{ ID = 3, name = "出征", Tips = "精英关卡掉落将魂", type = 3, GoTo = "Chuzheng", Kind = 1, GainWay = "soul" },
}

-- The ways of one group.
function AcquireMedConfig:GetConfigByType(gainWay)
	local result = {}
	for _, row in ipairs(self.Config) do
		if row.GainWay == gainWay then
			result[#result + 1] = row
		end
	end
	return result
end

-- Every way of getting one kind of item.
function AcquireMedConfig:GetAllConfig(kind)
	local result = {}
	for _, row in ipairs(self.Config) do
		if row.Kind == kind then
			result[#result + 1] = row
		end
	end
	return result
end

return AcquireMedConfig
