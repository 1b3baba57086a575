-- The global functions the battle screens call: whether the player may switch to auto battle (IsCanBattleAuto) and
-- speed the battle up (IsCanBattleAddSpeed), both opened by the role's level, and the frame and "plus" images of a
-- player's portrait by VIP level (GetVIPQualityName, GetVIPQualityAdvancePlusName), in the quality colours heroes use.
local AUTO_OPEN_LEVEL = 5
local ADD_SPEED_OPEN_LEVEL = 8

local function roleLevel()
	return GameDataManager.Instance.roleData.roleView.level
end

function IsCanBattleAuto()
	return roleLevel() >= AUTO_OPEN_LEVEL
end

function IsCanBattleAddSpeed()
	return roleLevel() >= ADD_SPEED_OPEN_LEVEL
end

-- the quality of a VIP level, in the steps of its name's colour (GetVipColor): VIP 0 grey, 1-3 green, 4-6 blue,
-- 7-9 purple, from 10 orange
local function vipQuality(vip)
	return math.min((vip + 2) // 3, 4)
end

function GetVIPQualityName(vip)
	return GameConfigManager.Instance.qualityMapConfig:GetQualityColorName(vipQuality(vip))
end

function GetVIPQualityAdvancePlusName(vip)
	return GameConfigManager.Instance.qualityMapConfig:GetQualityPlusName(vipQuality(vip), 0, 0)
end
