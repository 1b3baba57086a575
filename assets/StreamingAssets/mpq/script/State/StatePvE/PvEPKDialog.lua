-- PvEPKDialog: the warm-up before a stage (MFUIPvEStageDetail, the first challenge of a stage whose view holds a
-- warm-up, WarmupView): the opponent's words, name and level; "fight" starts the warm-up PK of the player's default
-- formation against the opponent's (BattleMgr.PvEPKBattleInit, StatePVPBattle). When it ends the game goes back to
-- the stage, which shows the reward of a win (PvEPKAwardUI) and then challenges the stage itself.
local PvEPopup = require("script.State.StatePvE.PvEPopup")

local PvEPKDialog = {}

local function fight(view, stageName)
	local opponent = view.opponent
	local our = FormationDetail.GenerateMyDetailInfo(GameDataManager.Instance.formationData:GetDefaultFormation())
	local enemy = FormationDetail.FromPvpOpponentFormationView(opponent.opponent, "", opponent.opponentName,
		opponent.opponentIcon, opponent.opponentVip, opponent.sex, opponent.opponentLevel)
	Util.BattleMgr:PvEPKBattleInit(our, enemy, stageName, function(remainHero, isWin)
		local pveData = GameDataManager.Instance.pveData
		pveData.lastWarmupData = view
		pveData.IsShowWarmupWin = isWin == 1
		ScreenViewMgr.Instance:NavTo("StatePvEDetail")
	end)
end

function PvEPKDialog.Show(detail, view, stageName)
	local opponent = view.opponent
	local text = view.openDialog .. "\n" ..
		string.format(LangManager.Get("pve_pk_opponent"), opponent.opponentName, opponent.opponentLevel)
	return PvEPopup.Show(LangManager.Get("pve_pk_title"), PvEPopup.Html(text), {
		ok = LangManager.Get("pve_pk_fight"),
		onOk = function()
			fight(view, stageName)
		end,
		cancel = LangManager.Get("pve_txt_3"),
	})
end

return PvEPKDialog
