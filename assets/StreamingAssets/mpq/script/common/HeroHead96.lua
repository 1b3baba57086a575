-- A 96-pixel head (the guild copy's member fighting now, MFUIGuildCopyInfo; the role's own head,
-- UIUtils.setHeadImg96): the head image with the border of the VIP level and its quality mark.
local HeroHead96 = {}
HeroHead96.__index = HeroHead96

local SIZE = 96

function HeroHead96.new()
	return setmetatable({}, HeroHead96)
end

local function image(img)
	local box = CommonUI.Editor.UI.UEImageBox()
	box:setSize(SIZE, SIZE)
	box:SetImage(img, nil)
	return box
end

function HeroHead96:Show(vip, icon)
	self.node = image(LoaderUtils.LoadImage("/icons/role/head/", icon))
	self.node:AddChild(image(GetHeroHeadImg(vip)))
	local mark = GetHeroQualityImg(vip)
	if mark ~= nil then
		self.node:AddChild(image(mark))
	end
	return self.node
end

return HeroHead96
