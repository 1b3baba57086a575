-- Where to get merit (军功, med3), which quality advance costs (JinJieContent's merit button): the "where to get it"
-- popup (HeroSoulAcquire) for med3, listing the stages that drop it.
local AcquireFeat = {}

-- The items by kind: 1 merit.
AcquireFeat.Items = { [1] = "med3" }

function AcquireFeat:Show(kind)
	local itemId = self.Items[kind]
	local have = GameDataManager.Instance.itemData:GetItemNum(itemId)
	local acquire = HeroSoulAcquire(nil, itemId, itemId, have, 0, nil, nil)
	acquire:Show()
	return acquire
end

return AcquireFeat
