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

-- VIP 0 green, 1-3 blue, 4-6 purple, 7-9 orange, from 10 red
local function vipQuality(vip)
	return math.min(1 + (vip + 2) // 3, 5)
end

function GetVIPQualityName(vip)
	return GameConfigManager.Instance.qualityMapConfig:GetQualityColorName(vipQuality(vip))
end

function GetVIPQualityAdvancePlusName(vip)
	return GameConfigManager.Instance.qualityMapConfig:GetQualityPlusName(vipQuality(vip), 0, 0)
end
