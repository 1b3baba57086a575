-- A 44-pixel head (the loading screen's ranking, LoadingUI.showRankInfo): the head image with the border of the
-- VIP level, or a guild's flag.
local HeroHead44 = {}
HeroHead44.__index = HeroHead44

local SIZE = 44

function HeroHead44.new()
	return setmetatable({}, HeroHead44)
end

local function image(path, name)
	local box = CommonUI.Editor.UI.UEImageBox()
	box:setSize(SIZE, SIZE)
	box:SetImage(LoaderUtils.LoadImage(path, name), nil)
	return box
end

function HeroHead44:Show(vip, icon)
	self.node = image("/icons/role/head/", icon)
	local border = CommonUI.Editor.UI.UEImageBox()
	border:setSize(SIZE, SIZE)
	border:SetImage(GetHeroHeadImg(vip), nil)
	self.node:AddChild(border)
	return self.node
end

function HeroHead44:ShowFactionHead(vip, icon)
	self.node = image("/icons/faction/", icon)
	return self.node
end

return HeroHead44
