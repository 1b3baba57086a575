/*
 * Runs the lead-in to a one-on-one duel: it either plays a "versus" intro for the two duellists at
 * once, or first lets the player pick their own duellist. To find who may duel, it checks the
 * formation on PanelUnitControl slot by slot, using the same index as this panel's own
 * formateUnits. The pick overwrites singleReport.report.first. A one-second iTween then acts as a
 * timer, and its oncomplete hides the panel and starts combat. Any case with no usable duellist
 * ends the duel straight away through OnOneVsOneOver(null, 1, true).
 */
using System;
using UnityEngine;
using com.GardeVan.Protocol;

public class PanelSingleTips : NGUIExtraPanel<PanelSingleTips>
{
	public NGUIExtraIconButton2 btnOurHead;
	public NGUIExtraIconButton2 btnEnemyHead;
	public GameObject[] ourStar;
	public GameObject[] enemyStar;

	public TweenScale tweScale;

	/// <summary>
	/// Duel report. Its second unit is always the enemy shown, and its first unit is replaced by
	/// whichever candidate the player or the auto-pick selects.
	/// </summary>
	private SceneDuelView singleReport;
	public bool showChoice;
	public GameObject vsEffect;

	public GameObject choiceUi;
	public GameObject selectRect;
	public GameObject selectObj;
	public NGUIExtraIconButton2 enemyHead;
	public UnitControl[] formateUnits;
	/// <summary>
	/// Source of duelCandidate, the entries matched against a chosen unit's TemplateID.
	/// </summary>
	private CopyChallengeResultView items;
	/// <summary>
	/// This flag and RecordRec are stored only so oncomplete can pass them to CombatBegin.
	/// </summary>
	private bool PlayRec = false;
	private bool RecordRec = false;
	public PanelSingleTips(){}

	public static PanelSingleTips Show()
	{
		return CreateShow(true,"PanelSingleTips",true,null,false);
	}

	public void setup(SceneDuelView singleReportV,bool showChoiceH,CopyChallengeResultView itemsV,bool inPlayRec = false,bool inRecordRec = false)
	{
		// Battle UI input stays off while this panel decides the duel.
		Util.BattleMgr.clientBattle.isCanControlUI = false;
		PlayRec = inPlayRec;
		RecordRec = inRecordRec;
		showChoice = showChoiceH;
		items = itemsV;
		singleReport = singleReportV;
		if(!showChoice)
		{
			showVsEffect();
		}
		else
		{
			int FormationNum = 0;
			UnitControl[] sidUints = PanelUnitControl.Show().formateUnits;
			int sidUintslength = sidUints.Length;
			int lastSoloUnitIndex = -1;
			// Counts formation slots whose unit is not really dead, is marked solo and stands in
			// solo position, and remembers the last such slot. Example: eligible slots 1 and 3
			// give FormationNum 2 and lastSoloUnitIndex 3.
			for (int i = 0;i < formateUnits.Length && i < sidUintslength;i ++)
			{
				if (sidUints[i]!=null && sidUints[i].unitDimic != null && !sidUints[i].unitDimic.isRealDead && sidUints[i].unitDimic.isSolo && sidUints[i].unitDimic.inSoloPos())
				{
					FormationNum ++ ;
					lastSoloUnitIndex = i;
				}
			}

			// A missing report or candidate list forces FormationNum to 0, so the duel is closed
			// below rather than shown.
			if ((items == null && showChoice) || singleReport == null) {
				Debuger.LogError("this.items==null||this.singleReport == null");
				FormationNum = 0;
			}
			if(items!=null)
			{
				if(items.duelCandidate == null)
				{
					Debuger.LogError("items.duelCandidate == null");
					FormationNum = 0;
				}
				else if(items.duelCandidate != null && items.duelCandidate.Length == 0)
				{
					Debuger.LogError("items.duelCandidate!=null && items.duelCandidate.Length == 0");
					FormationNum = 0;
				}
			}
			// With exactly one eligible unit there is nothing to choose, so the choice UI is
			// skipped and that unit is matched by template ID.
			if(FormationNum > 0 && showChoice && FormationNum == 1)
			{
				showChoice = false;
				bool find = false;
				int templateID = sidUints[lastSoloUnitIndex].unitDimic.TemplateID;
				// The loop does not break, so if several candidates share the template ID, the
				// last one becomes report.first.
				for (int i = 0;i < items.duelCandidate.Length;i ++)
				{
					if(items.duelCandidate[i].templateId == templateID)
					{
						singleReport.report.first = items.duelCandidate[i];
						find = true;
					}
				}
				if(!find)
				{
					FormationNum = 0;
					Debuger.LogError("can't find hero from items.duelCandidate");
				}
			}


			// Zero means no eligible unit, a data error or no matching candidate. All of these
			// close the panel and report the duel as over.
			if (FormationNum == 0)
			{
				PanelSingleTips.Hide (0);
				Util.BattleMgr.clientBattle.OnOneVsOneOver (null, 1, true);
			}
			else
			{
				if(showChoice)
				{
					showChoiceUi();
				}
				else
				{
					showVsEffect();
				}
			}
		}
	}
	/// <summary>
	/// Lights up and makes clickable every eligible formation slot, then stretches the highlight
	/// frame across them. It runs 0.5 s after showChoiceUi.
	/// </summary>
	private void showSelect(){
		selectObj.SetActive(true);
		UnitControl[] sidUints = PanelUnitControl.Show().formateUnits;
		int sidUintslength = sidUints.Length;
		for (int i = 0;i < formateUnits.Length;i ++)
		{
			// Clears every slot's effect first, so only slots that are currently eligible stay
			// highlighted.
			formateUnits[i].sprEffect.enabled = false;
			formateUnits[i].sprEffect.gameObject.SetActive(false);
		}
		for (int i = 0;i < formateUnits.Length && i < sidUintslength;i ++)
		{
			XSanguoUnitDimic dimic = null;
			if(sidUints[i]!=null)
			{
				dimic = sidUints[i].unitDimic;
			}
			if (dimic!=null && !dimic.isRealDead && dimic.isSolo && dimic.inSoloPos())
			{
				// Each eligible head routes clicks to onBtnHeadClicked. That method finds the slot
				// by name.
				formateUnits[i].btnHead.clickCallbacks.Add(onBtnHeadClicked);
				formateUnits[i].sprEffect.enabled = true;
				formateUnits[i].sprEffect.gameObject.SetActive(true);
			}
		}

		// Distance between neighbouring slots, taken from the first two slots. This needs at least
		// two formateUnits.
		float units_space = formateUnits[0].transform.localPosition.x - formateUnits[1].transform.localPosition.x;
		int FormationNum2 = 0;
		for (int i = 0;i < formateUnits.Length && i < sidUintslength;i ++)
		{
			if (sidUints[i]!=null && sidUints[i].unitDimic != null && !sidUints[i].unitDimic.isRealDead && sidUints[i].unitDimic.isSolo && sidUints[i].unitDimic.inSoloPos())
			{
				FormationNum2 ++ ;
			}
		}
		// FormationNum2 starts as the eligible count and grows to one past the furthest eligible
		// slot. Example: eligible slots 0 and 3 give a count of 2, then i=3 (>= 2) makes it 4.
		for (int i = 0;i < formateUnits.Length && i < sidUintslength;i ++)
		{
			XSanguoUnitDimic dimic = null;
			if(sidUints[i]!=null)
			{
				dimic = sidUints[i].unitDimic;
			}
			if (i >= FormationNum2 && dimic!=null && !dimic.isRealDead && dimic.isSolo && dimic.inSoloPos())
			{
				FormationNum2 = i + 1;
			}
		}
		// Adds (FormationNum2-1) slot spacings to the sprite's current width. Example: 4 means 3
		// spacings more, spanning slots 0 to 3. The width is added to, not set.
		selectRect.GetComponentInChildren<UISprite>().width+= (int)(units_space*(FormationNum2-1));
		selectRect.GetComponentInChildren<UISprite>().MakePixelPerfect();
	}

	private void oncompleteChoice(){

	}

	private void showChoiceUi()
	{
		initHeadIcon(enemyHead,singleReport.report.second);
		vsEffect.SetActive(false);
		selectObj.SetActive(false);
		choiceUi.SetActive(true);
		// One-second linear tween from 1 to 0. Its completion calls the empty oncompleteChoice, so
		// the choice waits for a click.
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", 1,
			"to", 0,
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"onupdate", "onupdate",
			"oncomplete", "oncompleteChoice"));
		 // Slot highlighting is delayed half a second after the choice UI appears.
		 Invoke("showSelect",  0.5f);
	}

	protected virtual void onBtnHeadClicked(NGUIExtraControl sender)
	{
		// Matches the clicked control to a slot by GameObject name, then reads the unit at that
		// same index in PanelUnitControl.
		for (int i = 0;i < formateUnits.Length;i ++)
		{
			if(formateUnits[i].name == sender.name)
			{
				UnitControl[] sidUints = PanelUnitControl.Show().formateUnits;
				XSanguoUnitDimic dimic = null;
				if(sidUints[i]!=null)
				{
					dimic = sidUints[i].unitDimic;
				}

				// An empty slot ignores the click.
				if(dimic==null)
				{
					return;
				}
				int templateID = dimic.TemplateID;
				// Each candidate with the matching template becomes report.first and restarts the
				// versus effect.
				for (int j = 0;j < items.duelCandidate.Length;j ++)
				{
					if(items.duelCandidate[j].templateId == templateID)
					{
						singleReport.report.first = items.duelCandidate[j];
						showVsEffect();
					}
				}
			}
		}
	}

	private void showVsEffect()
	{
		initHeadIcon(btnOurHead,singleReport.report.first);
		initHeadIcon(btnEnemyHead,singleReport.report.second);

        MusicMgr.Instance.PlayFightEffectMusic("pvp_start");
		// The tween only times the versus display. When it completes after 1 s, oncomplete closes
		// the panel and starts combat.
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", 1,
			"to", 0,
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"onupdate", "onupdate",
			"oncomplete", "oncomplete"));
		vsEffect.SetActive(true);
		choiceUi.SetActive(false);
		selectObj.SetActive(false);
	}

	void initHeadIcon(NGUIExtraIconButton2 btn,DuelUnitView unitView)
	{
		btn.setText(unitView.name);
		if(unitView.type == DuelTemplateType.DuelTemplateTypeMonster)
		{
			HeroMonsterConfig monsterConfig = HeroMonsterConfig.QueryHeroMonsterByID(unitView.templateId);
			Util.SetNGUITexture(btn.texIcon,LoaderUtils.LoadImage("/icons/spicon/",monsterConfig.icon),"iPhone/MFUI_ImageMask");
            QualityColor qualityColor = (QualityColor)unitView.colorLevel;
			btn.labText.color = GameConfigManager.Instance.qualityMapConfig.GetQualityColor(qualityColor);
            Util.SetNGUITexture(btn.headFrame,GameConfigManager.Instance.qualityMapConfig.GetImageByQuality(qualityColor),"iPhone/MFUI_ImageMask");
			setHeadIconKuang(btn,unitView.colorLevel,unitView.quality,unitView.breakLevel);
		}
		else
		{
			HeroConfig heroConfig = GameConfigManager.Instance.heroConfig.QueryHeroById(unitView.templateId);
			// A template ID longer than four digits is treated as awakened. Its base hero is
			// ID/10000 (e.g. 123456 gives 12), and AwakenIcon is used.
			bool bAwaken = unitView.templateId.ToString().Length > 4;
			if( bAwaken )
			{
				heroConfig = GameConfigManager.Instance.heroConfig.QueryHeroById(unitView.templateId/10000);
			}
			Util.SetNGUITexture(btn.texIcon,LoaderUtils.LoadImage("/icons/spicon/", bAwaken ? heroConfig.AwakenIcon : heroConfig.icon),"iPhone/MFUI_ImageMask");
			QualityColor q = (QualityColor)unitView.colorLevel;
			btn.labText.color = GameConfigManager.Instance.qualityMapConfig.GetQualityColor(q);
			Util.SetNGUITexture(btn.headFrame,GameConfigManager.Instance.qualityMapConfig.GetImageByQuality(q),"iPhone/MFUI_ImageMask");
			setHeadIconKuang(btn,unitView.colorLevel,unitView.quality,unitView.breakLevel);
		}
		// The star value picks which star object to show, and only for the two versus heads.
		int heroQuality = unitView.star;
		if(btn == btnOurHead)
		{
			initStar(true,heroQuality);
		}
		else if(btn == btnEnemyHead)
		{
			initStar(false,heroQuality);
		}
	}
	void setHeadIconKuang(NGUIExtraIconButton2 head,int qcolor,int color,int breakLevel)
	{
		string qualityIcon = GameConfigManager.Instance.qualityMapConfig.GetQualityPlusName(qcolor,color,breakLevel);
		head.sprQuality.spriteName = qualityIcon;
	}
	void initStar(bool isOur,int starCount)
	{
		GameObject[] stars;
		if(isOur)
		{
			stars = ourStar;
		}
		else
		{
			stars = enemyStar;
		}
		// Only the object at index starCount-1 is activated. Example: starCount 3 shows stars[2].
		// A count of 0 or one above the array length shows none.
		for (int i = 0;i < stars.Length ; i ++)
		{
			if(i == starCount-1)
			{
				stars[i].SetActive(true);
			}
			else
			{
				stars[i].SetActive(false);
			}
		}
	}
	protected override void starting ()
	{

	}
	protected override void terminate ()
	{
		// Stopping the tweens keeps a pending oncomplete from running after the panel is torn
		// down.
		iTween.Stop( this.gameObject);
	}

	private void oncomplete(){
		try
		{
			// The panel is hidden before the combat calls. If either call throws, the duel is
			// ended instead.
			PanelSingleTips.Hide(0);
			if (singleReport!= null) {
				
				Util.BattleMgr.clientBattle.SendValidateSolo (singleReport, false);
				Util.OneVsOneLocal.CombatBegin (singleReport, PlayRec, RecordRec);
			} else {
				Util.BattleMgr.clientBattle.OnOneVsOneOver (null, 1, true);
			}

		}
		catch(Exception e)
		{
			Util.BattleMgr.clientBattle.OnOneVsOneOver (null, 1, true);
			Debuger.LogError(e);
		}

	}

}
