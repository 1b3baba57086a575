/*
 * Battle HUD slot for one unit. setup binds the unit, connects its death, formation, big-skill and
 * control-change events to handlers here, and fills the head button; Update copies the HP and MP
 * percentages into the sliders every frame. Clicking the head launches the big skill for an active
 * unit, or adds a unit that can join the formation through the client battle. Formation and skill
 * guide popups use one static field shared by every slot, and the stage-win signal can close that
 * guide.
 */
using System;
using UnityEngine;

[SerializeField]
public class UnitControl : MonoBehaviour
{
    public XSanguoUnitDimic unitDimic;

    public NGUIExtraIconButton2 btnHead;
    public UISlider sliHP;
    public UISlider sliMP;
    public UISprite sprEffect;
    public UISprite sprSingle;
    public UISprite sprMask;
    public UITexture texHeadFrame;
    public UISprite[] sprElements;

    /// <summary>
    /// Last percentages read from the unit; refreshed every frame and 0 when no unit is bound.
    /// </summary>
    float lastHPPercent;
    float lastMPPercent;
    float HPPercent
    {
        get
        {
            if (unitDimic != null)
            {
                return unitDimic.HPPercent;
            }
            return 0;
        }
    }
    float MPPercent
    {
        get
        {
            if (unitDimic != null)
            {
                return unitDimic.MPercent;
            }
            return 0;
        }
    }
    /// <summary>
    /// Separates a bound, active unit, whose head click launches its skill, from an inactive one,
    /// whose head click may add it to the formation.
    /// </summary>
    bool IsValidate
    {
        get { return unitDimic != null && unitDimic.IsActive; }
    }

    void Awake()
    {
        // Every element icon starts hidden; ShowElement reveals them one at a time.
        ShowAllElement(false);
    }

    void ShowAllElement(bool isShow)
    {
        foreach (UISprite sprite in sprElements)
        {
            sprite.gameObject.SetActive(isShow);
        }
    }

    /// <summary>
    /// Indices past the end of the array and empty slots are ignored; for example, with three
    /// sprites, index 3 does nothing.
    /// </summary>
    void ShowElement(int index, string name)
    {
        if (index < sprElements.Length && sprElements[index].IsNotNull())
        {
            sprElements[index].spriteName = name;
            sprElements[index].gameObject.SetActive(true);
        }
    }

    public void setup(XSanguoUnitDimic xUnitDimic)
    {
        unitDimic = xUnitDimic;
        init();
    }

    /// <summary>
    /// The unit's callbacks are assigned with =, which replaces earlier handlers, so the last slot
    /// set up for a unit receives its events.
    /// </summary>
    void init()
    {
        if (unitDimic != null)
        {
            unitDimic.OnDead = OnDead;
            unitDimic.OnCanFormate = OnCanFormate;
            unitDimic.OnCanLaunchBigSkill = OnCanLaunchBigSkill;
            unitDimic.OnCanControlChangge = OnCanControlChangge;
            // Subscribes to the static win event; OnDestroy removes this handler.
            SignalSlot.BattleStageWinEvent += CloseGuide;
            try
            {
                //set icon button
                btnHead.UserData = unitDimic;

                Util.SetNGUITexture(btnHead.texIcon, unitDimic.IconImage, "iPhone/MFUI_ImageMask");
                btnHead.showTexture(true);
                btnHead.showQuality(unitDimic.QualityColorName, true);
                btnHead.showQualityAdvance(unitDimic.QualityPlusName, true);

                btnHead.labText.text = unitDimic.name;
                btnHead.labText.color = QualityMapConfigManager.Instance.GetQualityColor(unitDimic.qualityColor);

                //show solo icon
                if (unitDimic.rescueIndex > 0)
                {
                    sprSingle.gameObject.SetActive(true);
                }
                else
                {
                    // A positive rescueIndex always shows the solo icon; otherwise the unit's
                    // isShowSoloIcon flag decides.
                    sprSingle.gameObject.SetActive(unitDimic.isShowSoloIcon);
                }

                btnHead.showQualityAdvance(true);
                btnHead.showText(false);
            }
            catch (Exception e)
            {
                // If filling the button fails at any point, a text label replaces the icon: the
                // zone unit's name for an active unit, otherwise the template ID. The error is
                // logged except in run-time battles.
                if (IsValidate)
                {
                    btnHead.labText.text = unitDimic.unit.zoneUnit.Info.Name;
                }
                else
                {
                    btnHead.labText.text = unitDimic.templateID.ToString();
                }
                btnHead.showQuality(false);
                btnHead.showText(true);
                if (!Util.BattleMgr.isRunTimeBattle)
                {
                    Debuger.LogError(e);
                }
            }
            btnHead.showBackground(false);
        }
        else
        {
            // With no unit bound, the slot shows only its background.
            btnHead.showBackground(true);
            btnHead.showTexture(false);
            btnHead.showQuality(false);
            btnHead.showQualityAdvance(false);
            btnHead.showText(false);
            sprSingle.gameObject.SetActive(false);
        }
        // The sliders are synced right away, so they do not show stale values until the next
        // Update.
        OnHPChange();
        OnMPChange();

        sprEffect.gameObject.SetActive(false);
        sprMask.gameObject.SetActive(false);
        btnHead.showFrame(false);

        btnHead.clickCallbacks.Add(onBtnHeadClicked);
    }

    void Update()
    {
        OnHPChange();
        OnMPChange();
    }

    /// <summary>
    /// Static, so every UnitControl shares one guide. Most branches create a guide only when none
    /// exists or the current one is disposed, but the story skill guide is created without that
    /// check.
    /// </summary>
    static GuideReleaseSkill masterSkillGuid = null;

    public void OnHPChange()
    {
        lastHPPercent = HPPercent;
        if (sliHP != null)
        {
            // The slider is written only when its value differs from the unit's percentage.
            if (sliHP.value != lastHPPercent)
            {
                sliHP.value = lastHPPercent;
            }
        }
    }

    public void OnMPChange()
    {
        lastMPPercent = MPPercent;
        if (sliMP != null)
        {
            if (sliMP.value != lastMPPercent)
            {
                sliMP.value = lastMPPercent;
            }
        }
    }

    /// <summary>
    /// Zeroes both bars and hides the effect; the rescue-dead mask appears only when the unit
    /// reports isRealDead.
    /// </summary>
    public void OnDead()
    {
        if (sliHP != null)
        {
            sliHP.value = 0;
        }
        if (sliMP != null)
        {
            sliMP.value = 0;
        }

        if (sprEffect.IsNotNull())
        {
            sprEffect.gameObject.SetActive(false);
        }

        if(unitDimic.isRealDead && sprMask.IsNotNull())
        {
            sprMask.spriteName = "rescueDead";
            sprMask.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// The effect sprite follows IsCanFormate, and then the formation guide may be shown.
    /// </summary>
    public void OnCanFormate()
    {
        sprEffect.gameObject.SetActive(unitDimic.IsCanFormate);
        triggerFormate();
    }

    /// <summary>
    /// The story formation guide appears only outside run-time battles, in story PvE, while the
    /// guide is still needed, when no live guide exists, when the unit can join the formation and
    /// when this object's name ends in "_1".
    /// </summary>
    protected virtual void triggerFormate()
    {
        if(Util.BattleMgr.isRunTimeBattle)
        {
            return;
        }

        if (GuideUtil.need_guide("GUIDE_INDEX_SOTRY_FROMATE"))
        {
            if (masterSkillGuid == null || masterSkillGuid.IsDispose)
            {
                if (Util.BattleMgr.isStoryPvEBattle && unitDimic.IsCanFormate && name.EndsWith("_1"))
                {
                    Vector3 pos = Util.GetScrenPos(sprEffect.gameObject.gameObject);
                    masterSkillGuid = new GuideReleaseSkill(GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SOTRY_FROMATE"), pos.x, Screen.height - pos.y, true, false,
                        XSanguoLuaEngine.Lua.doString("return DataManager.role:GetGuideWordById(9)").ToString());
                    masterSkillGuid.Show();
                }
            }
        }
    }

    public void OnCanLaunchBigSkill()
    {
        if (sprEffect.IsNotNull())
        {
            sprEffect.gameObject.SetActive(unitDimic.IsCanLaunchBigSkill);
            triggerMasterSkill(unitDimic.IsCanLaunchBigSkill);
        }
    }

    /// <summary>
    /// Runs only in troops or story PvE battles. In story PvE, when the story skill guide is still
    /// needed and auto play is off, that guide is shown whenever the skill becomes available. The
    /// remaining guides apply only when LastStageID equals the stage_1 or stage_2 constant.
    /// </summary>
    protected virtual void triggerMasterSkill(bool canLanuchBigSkill)
    {
        if(Util.BattleMgr.isTroopsPVEBattle == false && Util.BattleMgr.isStoryPvEBattle == false)
        {
            return;
        }

        if (Util.BattleMgr.isStoryPvEBattle && GuideUtil.need_guide("GUIDE_INDEX_SOTRY_SKILL"))
        {
            if(canLanuchBigSkill && !Util.BattleMgr.clientBattle.IsAuto)
            {
                // The guide is anchored at the effect sprite with y counted from the top: at pos
                // (200, 100) on a 720-high screen it receives (200, 620).
                Vector3 pos = Util.GetScrenPos(sprEffect.gameObject.gameObject);
                masterSkillGuid = new GuideReleaseSkill(GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SOTRY_SKILL"), pos.x, Screen.height - pos.y, true, false,
                    XSanguoLuaEngine.Lua.doString("return DataManager.role:GetGuideWordById(8)").ToString());
                masterSkillGuid.Show();
            }
        }

        if (GameDataManager.Instance.pveData.LastStageID != GuideUtil.GetGuideConstantsInt("stage_1") && GameDataManager.Instance.pveData.LastStageID != GuideUtil.GetGuideConstantsInt("stage_2"))
        {
            return;
        }

        // When the battle forbids guides, any live guide is closed and the shared field is
        // cleared.
        if (!Util.BattleMgr.clientBattle.IsCanTriggerGuide)
        {
            if (masterSkillGuid != null && masterSkillGuid.IsDispose == false)
            {
                masterSkillGuid.Close();
                masterSkillGuid = null;
            }
            return;
        }

        if (canLanuchBigSkill && GameDataManager.Instance.pveData != null)
        {
            if (masterSkillGuid == null || masterSkillGuid.IsDispose)
            {
                // stage_1 shows the SKILL_1 guide first and the SKILL_2 guide once the first is no
                // longer needed; stage_2 does the same with SKILL_3 and SKILL_4, but only when
                // auto play is off.
                if (GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_1"))
                {
                    if (GuideUtil.need_guide("GUIDE_INDEX_SKILL_1"))
                    {
                        Vector3 pos = Util.GetScrenPos(sprEffect.gameObject.gameObject);
                        masterSkillGuid = new GuideReleaseSkill(GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SKILL_1"), pos.x, Screen.height - pos.y, true, false);
                        masterSkillGuid.Show();
                    }
                    else if (GuideUtil.need_guide("GUIDE_INDEX_SKILL_2"))
                    {
                        Vector3 pos = Util.GetScrenPos(sprEffect.gameObject.gameObject);
                        masterSkillGuid = new GuideReleaseSkill(GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SKILL_2"), pos.x, Screen.height - pos.y, true, false);
                        masterSkillGuid.Show();
                    }
                }
                else if (GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_2"))
                {
                    if (!Util.BattleMgr.clientBattle.IsAuto)
                    {
                        if (GuideUtil.need_guide("GUIDE_INDEX_SKILL_3"))
                        {
                            Vector3 pos = Util.GetScrenPos(sprEffect.gameObject.gameObject);
                            masterSkillGuid = new GuideReleaseSkill(GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SKILL_3"), pos.x, Screen.height - pos.y, false, false);
                            masterSkillGuid.Show();
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_SKILL_4"))
                        {
                            Vector3 pos = Util.GetScrenPos(sprEffect.gameObject.gameObject);
                            masterSkillGuid = new GuideReleaseSkill(GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SKILL_4"), pos.x, Screen.height - pos.y, false, false);
                            masterSkillGuid.Show();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stage-win handler: outside run-time battles, it closes a live guide only on the two guided
    /// stages.
    /// </summary>
    void CloseGuide()
    {
        if (Util.BattleMgr.isRunTimeBattle)
        {
            return;
        }

        if (GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_1") ||
            GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_2"))
        {
            if (masterSkillGuid != null && masterSkillGuid.IsDispose == false)
            {
                masterSkillGuid.Close();
                masterSkillGuid = null;
            }
        }
    }

    /// <summary>
    /// Sends a control change to the big-skill handler when the unit is already in formation, and
    /// to the formation handler otherwise.
    /// </summary>
    public void OnCanControlChangge()
    {
        if (unitDimic.IsFormate)
        {
            OnCanLaunchBigSkill();
        }
        else
        {
            OnCanFormate();
        }
    }

    /// <summary>
    /// Clicks on dead units are ignored. An active unit launches its big skill when ready; an
    /// inactive unit that can join the formation is added through the client battle, and its effect
    /// is hidden at once.
    /// </summary>
    protected void onBtnHeadClicked(NGUIExtraControl sender)
    {
        if (unitDimic == null || unitDimic.isRealDead)
        {
            return;
        }
        if (IsValidate)
        {
            if (unitDimic.IsCanLaunchBigSkill && unitDimic.XUnit.IsNotNull())
            {
                unitDimic.XUnit.LaunchBigSkill();
            }
        }
        else if (unitDimic.IsCanFormate)
        {
            Util.BattleMgr.clientBattle.ManualAddRescueUnit(unitDimic);
            sprEffect.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Launches the big skill under the same conditions a head click uses for an active unit.
    /// </summary>
    public void TryAutoLaunchBigSkill()
    {
        if (IsValidate && unitDimic.XUnit.IsNotNull() && unitDimic.IsCanLaunchBigSkill)
        {
            unitDimic.XUnit.LaunchBigSkill();
        }
    }

    /// <summary>
    /// Removes the static win-event handler, so the shared delegate stops calling this destroyed
    /// slot.
    /// </summary>
    public void OnDestroy()
    {
        SignalSlot.BattleStageWinEvent -= CloseGuide;
    }
}
