/*
 * Drives the battle HUD: both sides' portraits, the stage name, a countdown clock, a treasure
 * counter and talk bubbles, all fed by SignalSlot events. initialize subscribes the handlers and
 * terminate removes them. starting lays out the widgets, stores the treasure button's position in
 * Util as the target for flying loot, and resets the countdown. The clock runs in Update only
 * while three things hold: isBattleStart is set by the BattleStart signal, isPause has been
 * cleared by OnStageStart or a pause event, and time remains. A stage win or game over stops it,
 * and each frame it ticks it also feeds elapsed milliseconds to the registered timed tasks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CommonUI.Display;
using CommonLang.Xml;
using CommonAI;


public class PanelBaseBattle : NGUIExtraPanel<PanelBaseBattle>
{
	protected static string PrefebName = "PanelBaseBattle";

	public static PanelBaseBattle Show()
	{
		return NGUIExtraPanel<PanelBaseBattle>.CreateShow(true, PrefebName, true, null, false, false);
	}


	public NGUIExtraIconButton2 btnOurHero;
	public UITexture texOurPrivilege;
	public UITexture texEnemyPrivilege;
	public NGUIExtraButton btnTimeCD;

	public NGUIExtraButton btnLeftTalk;
	public NGUIExtraButton btnStageName;
	public NGUIExtraIconButton2 btnEnemyHero;
	public NGUIExtraButton btnTreasure;
	public NGUIExtraButton btnRightTalk;

	public TweenAlpha tweenAlphaLeftTalk;
	public TweenAlpha tweenAlphaRightTalk;
	public TweenAlpha tweenAlphaEnegy;

	public List<Action<float>> delayRescueAutoFormateList = new List<Action<float>>();

	/// <summary>
	/// Seconds left on the countdown. initCDTime overwrites it from clientBattle.BattleCD, so the
	/// 90 here only holds until the panel starts.
	/// </summary>
	public float battleTimeCD = 90;
	/// <summary>
	/// Starting length of the countdown, kept so elapsed time can be derived as totalTime minus
	/// battleTimeCD.
	/// </summary>
	private float totalTime = 0;
	protected bool isBattleStart = false;

	protected RescueState[] rescueStates = new RescueState[3];

	/// <summary>
	/// Starts true, so the clock holds until OnStageStart or a pause event clears it.
	/// </summary>
	protected bool isPause = true;

	/// <summary>
	/// Starts at -1 because starting calls FreshTreasure once, which raises it to 0 and shows X0;
	/// each CollectDropItem signal then adds one.
	/// </summary>
	protected int treasureCount = -1;

	protected override void initialize() {
		base.initialize();
		ListenEvent();
	}

	/// <summary>
	/// Hides the unit-control panel that starting showed. It unsubscribes before the base teardown
	/// so the static SignalSlot events stop calling into this panel.
	/// </summary>
	protected override void terminate() {
		PanelUnitControl.Hide();
		UnListenEvent();
		base.terminate();
	}


	/// <summary>
	/// Wires the portrait buttons to clientBattle's retreat and skip handlers, each talk tween's
	/// finish to hiding its bubble, and the battle signals to this panel's handlers. An exception
	/// partway through is logged, and the subscriptions after it are not made.
	/// </summary>
	protected virtual void ListenEvent() {
		try {
			this.btnOurHero.clickCallbacks.Add(Util.BattleMgr.clientBattle.OnBtnRetreatClicked);
			this.btnEnemyHero.clickCallbacks.Add(Util.BattleMgr.clientBattle.OnBtnSkipClicked);
			EventDelegate.Add(this.tweenAlphaLeftTalk.onFinished, new EventDelegate.Callback(LeftTalkFinish));
			EventDelegate.Add(this.tweenAlphaRightTalk.onFinished, new EventDelegate.Callback(RightTalkFinish));
			SignalSlot.UnitTalkLineEvent += new Action<int, int,TalkLineType,byte>(OnUnitTalkLineEvent);
			SignalSlot.AddRescueUnitEvent += new Action<int, byte>(onAddRescueEvent);
			SignalSlot.CollectDropItem += FreshTreasure;
			SignalSlot.LoadAllUnitFinishEvent += new Action(OnStageStart);
			SignalSlot.BattleStart += OnBattleStart;
			SignalSlot.BattlePauseEvent += new Action<bool, bool>(OnBattlePauseEvent);
			SignalSlot.BattleStageWinEvent += OnBattleStageWinEvent;
			SignalSlot.BattleGameOverEvent += OnBattleGameOverEvent;
		} catch (Exception e) {
			Debuger.LogError(e);
		}
	}

	/// <summary>
	/// Removing with new delegate instances works because C# delegates compare equal when they
	/// share the same target and method.
	/// </summary>
	protected virtual void UnListenEvent() {
		try {
			EventDelegate.Remove(this.tweenAlphaLeftTalk.onFinished, new EventDelegate.Callback(LeftTalkFinish));
			EventDelegate.Remove(this.tweenAlphaRightTalk.onFinished, new EventDelegate.Callback(RightTalkFinish));
			SignalSlot.UnitTalkLineEvent -= new Action<int, int,TalkLineType,byte>(OnUnitTalkLineEvent);
			SignalSlot.AddRescueUnitEvent -= new Action<int, byte>(onAddRescueEvent);
			SignalSlot.CollectDropItem -= FreshTreasure;
			SignalSlot.LoadAllUnitFinishEvent -= new Action(OnStageStart);
			SignalSlot.BattleStart -= OnBattleStart;
			SignalSlot.BattlePauseEvent -= new Action<bool, bool>(OnBattlePauseEvent);
			SignalSlot.BattleStageWinEvent -= OnBattleStageWinEvent;
			SignalSlot.BattleGameOverEvent -= OnBattleGameOverEvent;
		} catch (Exception e) {
			Debuger.LogError(e);
		}
	}

	/// <summary>
	/// FreshTreasure turns the -1 count into 0. The treasure button's world and NGUI positions are
	/// stored in Util.finalPosition and Util.finalNGUIPosition, which PanelLootItem uses as the
	/// point its icons fly to. Both talk bubbles start hidden.
	/// </summary>
	protected override void starting() {
		try {
			base.starting();
			btnTimeCD.Visible = Util.BattleMgr.clientBattle.isShowTimeCD;
			btnTreasure.Visible = Util.BattleMgr.clientBattle.isShowTreasure;
			PanelUnitControl.Show();
			this.FreshTreasure();
			OnStageStart();
			Util.finalPosition = this.getWorldPosition();
			Util.finalNGUIPosition = this.getNGUIPosition();
			recoverOurIcon();
			btnLeftTalk.Visible = false;
			btnRightTalk.Visible = false;
			initCDTime();
			Init();
		} catch (Exception e) {
			Debuger.LogError(e);
		}
	}

	/// <summary>
	/// Virtual hook run last in starting. Here it only enables the enemy portrait, whose click is
	/// the skip handler, when the battle manager allows skipping.
	/// </summary>
	protected virtual void Init() {
		try {
			btnEnemyHero.Enable = Util.BattleMgr.isShowSkip;
		} catch (Exception e) {
			Debuger.LogError(e);
		}
	}


	#region  UI Logic

	/// <summary>
	/// Restores our portrait from clientBattle after a talk line has replaced it. A privileged side
	/// shows its frame texture and hides the quality sprites; otherwise the quality and advance
	/// sprites are set and shown, and the frame is hidden. Outside a battle it does nothing.
	/// </summary>
	private void recoverOurIcon() {
		if (!Util.BattleMgr.IsInBattle) {
			return;
		}
        Util.SetNGUITexture(btnOurHero.texIcon, Util.BattleMgr.clientBattle.GetOurImage(), "iPhone/MFUI_ImageMask");
        if(Util.BattleMgr.clientBattle.isOurPrivilege) {
            Util.SetNGUITexture(texOurPrivilege, Util.BattleMgr.clientBattle.GetOurImageFrame(), "iPhone/MFUI_ImageMask");
            texOurPrivilege.gameObject.SetActive(true);
            btnOurHero.showQuality(false);
            btnOurHero.showQualityAdvance(false);
        } else {
		    btnOurHero.showQuality(Util.BattleMgr.clientBattle.GetOurQuality(), true);
		    btnOurHero.showQualityAdvance(Util.BattleMgr.clientBattle.GetOurQualityAdvance(), true);
		    btnOurHero.showQuality(true);
		    btnOurHero.showQualityAdvance(true);

            texOurPrivilege.gameObject.SetActive(false);
        }
	}

	/// <summary>
	/// Same restore for the enemy portrait, run at stage start and when the right bubble finishes.
	/// The non-privileged branch sets the quality sprites without the separate show(true) calls
	/// used for our side.
	/// </summary>
	private void recoverLordIcon() {
		if (!Util.BattleMgr.IsInBattle) {
			return;
		}

        Util.SetNGUITexture(btnEnemyHero.texIcon, Util.BattleMgr.clientBattle.GetEnemyImage(), "iPhone/MFUI_ImageMask");
        if(Util.BattleMgr.clientBattle.isEnemyPrivilege) {
            Util.SetNGUITexture(texEnemyPrivilege, Util.BattleMgr.clientBattle.GetEnemyImageFrame(), "iPhone/MFUI_ImageMask");
            texEnemyPrivilege.gameObject.SetActive(true);
            btnEnemyHero.showQuality(false);
            btnEnemyHero.showQualityAdvance(false);
        } else {
		    btnEnemyHero.showQuality(Util.BattleMgr.clientBattle.GetEnemyQuality(), true);
            btnEnemyHero.showQualityAdvance(Util.BattleMgr.clientBattle.GetEnemyQualityAdvance(), true);
            texEnemyPrivilege.gameObject.SetActive(false);
        }
	}

	#endregion


	private void Update() {
		FreshTimeCD();
	}

	/// <summary>
	/// isBattleStart comes from the BattleStart signal and is cleared by a stage win, game over or
	/// the clock reaching zero. isPause is cleared by OnStageStart and set by pause events.
	/// </summary>
	private bool IsCanCoutTime {
		get {
			return isBattleStart && !isPause && battleTimeCD > 0f;
		}
	}
	/// <summary>
	/// Called every frame from Update. The label shows whole minutes and zero-padded seconds: 65.7
	/// seconds truncates to 65 and reads 1:05.
	/// </summary>
	private void FreshTimeCD() {
		if (!IsCanCoutTime) {
			return;
		}
		battleTimeCD -= Time.deltaTime;
		// The guard ensures it was positive a moment before, so this branch runs on the first
		// frame that reaches zero or below.
		if (battleTimeCD <= 0) {
			btnTimeCD.labText.text = "0:00";
			isBattleStart = false;
			Util.BattleMgr.clientBattle.CountDownOver();
		} else {
			btnTimeCD.labText.text = (int)battleTimeCD / 60 + ":" + ((int)battleTimeCD % 60).ToString("D2");
			// Passes the time elapsed since the countdown began, not the frame delta, in
			// milliseconds: with totalTime 90 and 87.5 left, tasks get 2500.
			FreshScudTask((totalTime - battleTimeCD) * 1000);
		}
	}
	
	private void FreshRescueAutoFormate() {
	}

	/// <summary>
	/// Runs when the left bubble's fade tween finishes. It hides the bubble and puts our side's own
	/// portrait back in place of the speaker's.
	/// </summary>
	protected virtual void LeftTalkFinish() {
		btnLeftTalk.Visible = false;
		recoverOurIcon();
	}

	protected virtual void RightTalkFinish() {
		btnRightTalk.Visible = false;
		recoverLordIcon();
	}

	/// <summary>
	/// Converts the treasure button's screen position to a world point. ScreenToWorldPoint treats z
	/// as the distance in front of the main camera.
	/// </summary>
	public Vector3 getWorldPosition(float z = 45) {
		Vector3 screenPosition = Vector3.zero;
        screenPosition = Util.GetNGUIScreen(btnTreasure.sprBackground.gameObject);
		screenPosition.z = z;

        if(Util.BattleMgr.isShowLog) {
		    Debug.Log("screenPosition=" + screenPosition);
        }
		return Camera.main.ScreenToWorldPoint(screenPosition);
	}

	public Vector3 getNGUIPosition() {
		Vector3 screenPosition = Vector3.zero;
		screenPosition = Util.GetNGUIPosition(btnTreasure.sprBackground.gameObject);
		return screenPosition;
	}

	/// <summary>
	/// Each call adds one to the counter and redraws it as X followed by the number. It runs once
	/// from starting and again on every CollectDropItem signal.
	/// </summary>
	protected virtual void FreshTreasure() {
		try {
			treasureCount++;
			btnTreasure.labText.text = "X" + treasureCount;
		} catch (Exception e) {
			Debuger.LogError(e);
		}
	}
	/// <summary>
	/// Shows a voice line for the unit given by templateID; a missing config or an empty line
	/// returns without changing the UI. Quality comes from the monster when monsterID is nonzero,
	/// otherwise from our or the enemy's hero by force. Force 0 draws on the left and any other
	/// value on the right. Restarting the alpha tween lets a new line replace one still showing,
	/// and the tween's finish restores that side's portrait.
	/// </summary>
	protected virtual void OnUnitTalkLineEvent(int templateID, int monsterID, TalkLineType type, byte force) {
		if(!Util.BattleMgr.isShowTalk) {
			return;
		}

		HeroVoiceLinesConfig heroVoiceLine = GameDataManager.Instance.getHeroVoiceLinesConfig(templateID);
		if(heroVoiceLine == null) {
			if(Util.BattleMgr.isShowLog) {
				Debug.Log("can't find HeroVoiceLinesConfig by TemplateID=" + templateID);
			}
			return;
		}
		string talkContent = getVoice(heroVoiceLine, type, force);
		if(string.IsNullOrEmpty(talkContent)) {
			Debuger.LogError("OnUnitTalkLineEvent talkContent is null . ");
			return;
		}
		
		string quality = string.Empty;
		string qualityAdvance = string.Empty;
		Image image = Util.BattleMgr.clientBattle.GetTemplateImage(templateID);
		if(monsterID != 0) {
			quality = Util.BattleMgr.clientBattle.GetMonsterQuality(monsterID);
			qualityAdvance = Util.BattleMgr.clientBattle.GetMonsterQualityAdvanceSpriteName(monsterID);
		} else {
			if(force == 0) {
				quality = Util.BattleMgr.clientBattle.GetOurHeroQuality(templateID);
				qualityAdvance = Util.BattleMgr.clientBattle.GetOurHeroQualityAdvance(templateID);
			} else {
				quality = Util.BattleMgr.clientBattle.GetEnemyHeroQuality(templateID);
				qualityAdvance = Util.BattleMgr.clientBattle.GetEnemyHeroQualityAdvance(templateID);
			}
		}

		if(force == 0) {
			Util.SetNGUITexture(btnOurHero.texIcon, image, "iPhone/MFUI_ImageMask");
            btnOurHero.showQuality(quality, true);
            btnOurHero.showQualityAdvance(qualityAdvance, true);
			texOurPrivilege.gameObject.SetActive(false);
			btnLeftTalk.labText.text = talkContent;
			btnLeftTalk.Visible = true;
			tweenAlphaLeftTalk.ResetToBeginning();
			tweenAlphaLeftTalk.PlayForward();
		} else {
			Util.SetNGUITexture(btnEnemyHero.texIcon, image, "iPhone/MFUI_ImageMask");
            btnEnemyHero.showQuality(quality, true);
            btnEnemyHero.showQualityAdvance(qualityAdvance, true);
			texEnemyPrivilege.gameObject.SetActive(false);
			btnRightTalk.labText.text = talkContent;
			btnRightTalk.Visible = true;
			tweenAlphaRightTalk.ResetToBeginning();
			tweenAlphaRightTalk.PlayForward();
		}
	}

	/// <summary>
	/// Picks the line by type. Only Dead depends on force: the hero dead line for force 0, the
	/// monster dead line otherwise. Other types give an empty string, which the caller treats as
	/// nothing to show.
	/// </summary>
	private string getVoice(HeroVoiceLinesConfig heroVoiceLine, TalkLineType type, byte force) {
		if(heroVoiceLine == null) {
			return string.Empty;
		}
		switch(type) {
		case TalkLineType.BigSkill :
			return heroVoiceLine.getBigSkillLine();
		case TalkLineType.Rescue :
			return heroVoiceLine.getRescueLine();
		case TalkLineType.Dead :
			if(force == 0) {
				return heroVoiceLine.getHeroDeadLine();
			} else {
				return heroVoiceLine.getMonsterDeadLine();
			}
		default :
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Plays the reinforcement effect 0.35 units in from the left edge of the UI scene width for
	/// force 0, mirrored to the right edge otherwise.
	/// </summary>
	protected virtual void onAddRescueEvent(int rescueTemlateID, byte force)
    {
        var path = "/res/xSanguo/effect/ui_yuanjunchuxian.assetBundles";
        var position = new Vector3(0, 0, 0);
        if(force == 0)
            position.x = -(Util.NGUIExtraMan.UISceneWidth - 0.35f);
        else
            position.x = Util.NGUIExtraMan.UISceneWidth - 0.35f;
        UIEffectMono.show(path, position);
    }

	/// <summary>
	/// Run from starting and from the LoadAllUnitFinishEvent signal. It unpauses, resets the
	/// countdown to the stage's BattleCD, and shows the stage name and enemy portrait. The clock
	/// still waits for BattleStart before it ticks.
	/// </summary>
	protected virtual void OnStageStart() {
		try {
			isPause = false;
			initCDTime();
			btnStageName.labText.text = Util.BattleMgr.clientBattle.GetStageName();
			recoverLordIcon();
			
		} catch (Exception e) {
			Debuger.LogError(e);
		}
	}

	private void initCDTime() {
		// Sets both the remaining and the starting time, so elapsed time for timed tasks restarts
		// at zero; 90 seconds reads 1:30.
		totalTime = battleTimeCD = Util.BattleMgr.clientBattle.BattleCD;
		btnTimeCD.labText.text = (int)battleTimeCD / 60 + ":" + ((int)battleTimeCD % 60).ToString("D2");
	}

	/// <summary>
	/// Sets the flag that stops the clock, and pauses or resumes iTween animations on this panel
	/// and its children.
	/// </summary>
	protected virtual void OnStagePause(bool isPause) {
		this.isPause = isPause;
		if (isPause) {
			iTween.Pause(this.gameObject,true);
		} else {
			iTween.Resume(this.gameObject,true);
		}
	}

	protected virtual void OnStageOver() {
		isBattleStart = false;
		OnStagePause(true);
	}

	protected virtual void OnBattleStart() {
		isBattleStart = true;
	}

	/// <summary>
	/// Handler for BattlePauseEvent; it does the same as OnStagePause and ignores isPauseFrame.
	/// </summary>
	private void OnBattlePauseEvent(bool isPause, bool isPauseFrame) {
		this.isPause = isPause;
		if (isPause) {
			iTween.Pause(this.gameObject,true);
		} else {
			iTween.Resume(this.gameObject,true);
		}
	}

	/// <summary>
	/// Both end events stop the clock and pause the panel's tweens through OnStageOver; the
	/// game-over result is not used here.
	/// </summary>
	private void OnBattleStageWinEvent() {
		isBattleStart = false;
		OnStageOver();
	}

	private void OnBattleGameOverEvent(bool isWin) {
		isBattleStart = false;
		OnStageOver();
	}

	#region TimeTask

	/// <summary>
	/// The time task.
	/// </summary>
	private List<ITime> mTimeTask = new List<ITime>();

	/// <summary>
	/// The task is advanced only on frames where the countdown ticks.
	/// </summary>
	public void AddScudTask(int TimeMS, object data, Action<object> callback) {
		TimeTask task = new TimeTask(TimeMS, data, callback);
		mTimeTask.Add(task);
	}

	/// <summary>
	/// First removes finished tasks, stepping i back after each removal so the next element is not
	/// skipped. It then passes the elapsed milliseconds to every remaining task. Zero or negative
	/// time returns early.
	/// </summary>
	private void FreshScudTask(float passTime) {
		if (passTime <= 0) {
			return;
		}
		int passTimeMS = (int)passTime;
		for (int i = 0; i < mTimeTask.Count; i++) {
			if (mTimeTask[i].IsOver()) {
				mTimeTask.RemoveAt(i);
				i--;
			}
		}
		for (int i = 0; i < mTimeTask.Count; i++) {
			mTimeTask[i].Pass(passTimeMS);
		}
	}

	#endregion
}
