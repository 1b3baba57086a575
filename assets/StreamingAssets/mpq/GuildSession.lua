-- GuildSession: the role's guild as the scripts know it. GameDataManager reads the guild's name for the role data
-- it hands the SDK (GenerateUserExtraData, GeneratePayParams). The guild's screens, which would join a guild, are
-- Lua states not written here, so the role is in none and its guild has no name.
GuildSession = GuildSession or {}

function GuildSession.GetMyGuildName()
	return ""
end

return GuildSession
