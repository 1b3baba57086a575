-- MFUICache: the Lua forms kept open between screens (form -> true). A battle screen disposes them as it opens
-- (StateBattleTroops, StatePVPBattle, StateBattleReplay), so none is left over the battle.
MFUICache = MFUICache or { forms = {} }

function MFUICache.Dispose()
	for form in pairs(MFUICache.forms) do
		if not form.IsDispose then
			form:Close()
		end
	end
	MFUICache.forms = {}
end

return MFUICache
