/*
 * Builds and drives a panel that raises one formation buff's level by consuming other unused buffs
 * as experience material, previewing the resulting level, effects and gold cost before committing.
 * Two copies of the target are kept: mOriginalBuff reflects the server state and mFormationBuff is
 * a clone whose level and exp are rewritten from the original plus every selected material on each
 * selection change or auto-put. UpdateLevelupUI and UpdateGold turn that preview into labels and
 * cost, while coroutines run on UnitySingleton to animate the gauge and lock list selection
 * meanwhile. OnLevelUp checks gold and selection, sends FormationSession.LevelUp, and its callback
 * removes consumed items, replaces the original's info and re-clones the preview. The material
 * list stays empty until UpdateUI supplies data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;

using com.GardeVan.Protocol;

class ZhenfaLevelUpUI : DisplayNode
{
    private UERoot root;

    /// <summary>
    /// Multi-select, toggleable list of candidate materials; its selected items are the material
    /// set that every preview, the gold cost and the level-up request read.
    /// </summary>
    private MFUICollection<FormationBuffItem> mZhenfaList;
    private FormationBuffItem mOriginalBuff;
    /// <summary>
    /// Preview clone whose level and exp are overwritten with the outcome of the current selection;
    /// the original keeps its values until the server answers in OnLevelUp.
    /// </summary>
    private FormationBuffItem mFormationBuff;

    private UETextBoxHtml txtHtmlZhenfaName;
    private UELabel lblCurrLevel;
    private UELabel lblNextLevelTip;

    private UELabel lblNextLevel;
    /// <summary>
    /// Four effect rows, indexed 0 to 3 in the same order as the position, type and effect arrays
    /// filled in UpdateLevelupUI.
    /// </summary>
    private UETextBoxHtml[] txtHtmlCurrEffects;
    private UETextBoxHtml[] lblNextEffects;

    private UELabel lblNeedGold;
    private UELabel lblGoldTotal;

    private UEImageBox imgGold;
    private UEImageBox imgGoldTotal;

    private UEGauge gagExp;
    private UETextButton btnLevelUp;

    private ZhenfaUI mZhenfaUI;

    /// <summary>
    /// Gold snapshot read from role data in the constructor and UpdateUI, then reduced locally
    /// after a successful level-up instead of being re-read.
    /// </summary>
    private long mTotalGold;
    /// <summary>
    /// Cost of the current preview as computed by UpdateGold; OnLevelUp refuses the request when it
    /// exceeds mTotalGold.
    /// </summary>
    private long mGoldNeed;

    /// <summary>
    /// Set once auto-put has picked materials; together with a preview level above the original it
    /// blocks a second auto-put. UpdateUI and OnLevelUp clear it.
    /// </summary>
    private bool alreadyAutoPut;
    /// <summary>
    /// True while the auto-put gauge coroutine runs, so further auto-put clicks are ignored until
    /// IncrementGuageOnAutoPut finishes.
    /// </summary>
    private bool putting;

	public ZhenfaLevelUpUI (FormationBuffItem currZhenfa, ZhenfaUI mZhenfaUI):base(string.Empty)
	{
        // A null buff leaves both buff fields null; Init only builds widgets and does not read
        // them, but any later refresh needs UpdateUI to set them first.
        if(currZhenfa != null){
            //深度拷贝buff
            mOriginalBuff = currZhenfa;
            mFormationBuff = currZhenfa.Clone();
        }

        this.mZhenfaUI = mZhenfaUI;

        mTotalGold = GameDataManager.Instance.roleData.roleView.jinbi;

        Init();
	}


    /// <summary>
    /// Loads the layout, adds it as a child and caches widgets by name; each name must exist in the
    /// layout file for the casts and later calls to work.
    /// </summary>
    public void Init()
    {
        root = (UERoot)XSanguoUIEditor.Instance.CreateFromFile(
            "/ui_edit/xml/xSanguo/buzhen/ui_buzhen_zhenfashengji.gui.xml");
        AddChild(root);

        txtHtmlZhenfaName = (UETextBoxHtml)root.GetUI("tbh_zhenshengji");
        lblCurrLevel = (UELabel)root.GetUI("lbl_dangqiandengji02");
        lblNextLevel = (UELabel)root.GetUI("lbl_xiayidengji02");
        lblNextLevelTip = (UELabel)root.GetUI("lbl_xiayidengji01");

        txtHtmlCurrEffects = new UETextBoxHtml[4];
        txtHtmlCurrEffects[0] = (UETextBoxHtml)root.GetUI("tbh_shengjiqian01");
        txtHtmlCurrEffects[1] = (UETextBoxHtml)root.GetUI("tbh_shengjiqian02");
        txtHtmlCurrEffects[2] = (UETextBoxHtml)root.GetUI("tbh_shengjiqian03");
        txtHtmlCurrEffects[3] = (UETextBoxHtml)root.GetUI("tbh_shengjiqian04");

        lblNextEffects = new UETextBoxHtml[4];
        lblNextEffects[0] = (UETextBoxHtml)root.GetUI("tbh_shengjihou01");
        lblNextEffects[1] = (UETextBoxHtml)root.GetUI("tbh_shengjihou02");
        lblNextEffects[2] = (UETextBoxHtml)root.GetUI("tbh_shengjihou03");
        lblNextEffects[3] = (UETextBoxHtml)root.GetUI("tbh_shengjihou04");

        lblNeedGold = (UELabel)root.GetUI("lbl_xiaohao02");
        lblGoldTotal = (UELabel)root.GetUI("lbl_yongyou02");

        imgGold = (UEImageBox)root.GetUI("img_jinbi01");
        imgGoldTotal = (UEImageBox)root.GetUI("img_jinbi02");

        gagExp = (UEGauge)root.GetUI("gag_jianghun");
        // Percent and text display are enabled here, but every refresh overwrites the text with an
        // "exp/max" string.
        gagExp.ShowPercent = true;
        gagExp.ShowText = true;
        gagExp.SetFontSize(20);

        btnLevelUp = (UETextButton)root.GetUI("btn_shengji");
        btnLevelUp.OnTouchClick = OnLevelUp;

        UETextButton btnAutoPut = (UETextButton)root.GetUI("btn_zidong");
        // Clicks while an auto-put animation is still running are dropped instead of queued.
        btnAutoPut.OnTouchClick = (sender)=>
            {
                if(!putting)
                    AutoPut2();
            };

        // Runs last because the list binds to a scroll panel inside root.
        InitZhenfaList();
    }

    #region 自动加经验
    /// <summary>
    /// Returns true as soon as one green or orange item that is not already selected has level 1 or
    /// lower; this is the same filter AutoPut2 applies, so false means auto-put would find nothing.
    /// Selection is matched by info.id in a nested loop.
    /// </summary>
    private bool hasNeedAutoPutBuff()
    {
        List<FormationBuffItem> allItems = mZhenfaList.GetAll();
        List<FormationBuffItem> selectedItems = mZhenfaList.GetSelectedItems();

        foreach(FormationBuffItem item in allItems)
        {
            if (item.config.QualityType == QualityColor.Green
                || item.config.QualityType == QualityColor.Orange)
            {
                bool isSelected = false;
                //被选中的
                foreach(FormationBuffItem selectedItem in selectedItems)
                {
                    if (item.info.id == selectedItem.info.id)
                    {
                        isSelected = true;
                        break;
                    }
                }

                if (isSelected)
                    continue;

                // Materials above level 1 are never auto-picked, even if green or orange.
                if(item.info.level <= 1)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Matches by info.id against the passed list, so different objects describing the same buff
    /// still count as selected.
    /// </summary>
    private bool isBuffSelected(FormationBuffItem buff, List<FormationBuffItem> lstSelected)
    {
        List<FormationBuffItem> lst = mZhenfaList.GetAll();

        foreach(FormationBuffItem tmp in lstSelected)
        {
            if (buff.info.id == tmp.info.id)
                return true;
        }

        return false;
    }

    //自动放绿色和橙色材料
    private void AutoPut2()
    {
        // Checks run in order: nothing to pick, already auto-put into a higher preview level,
        // original at the level cap of 6.
        if(!hasNeedAutoPutBuff())
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.F,"f_tip_14"));
            return;
        }

        // Refuses a repeat once a previous auto-put has already lifted the preview above the
        // original level.
        if(alreadyAutoPut && mFormationBuff.info.level > mOriginalBuff.info.level){
            Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_9"));
            return;
        }
        if(mOriginalBuff.info.level >= 6){
            Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_10"));
            return;
        }

        if(GuideUtil.need_guide("GUIDE_INDEX_FORMATION_UP"))
        {
            if (GameDataManager.Instance.formationData.FormationBuffList.Count >= 2)
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "guide_formation_sure_levelup", 
                    mZhenfaUI.root, mZhenfaUI.root, "GUIDE_INDEX_FORMATION_UP");
            }
        }

        // tmpCurrLevel keeps the starting level so the gauge animation can begin from the level
        // shown before this auto-put.
        int currLevel = mFormationBuff.info.level;
        int tmpCurrLevel = currLevel;
        // Starts from the preview's exp, which already includes any manually selected materials,
        // so auto-put adds on top of them.
        int currExp = mFormationBuff.info.exp;
        int currMaxExp = mFormationBuff.GetNextLvNeedExp();

        // Preview exp already filling its level means there is nothing left to add.
        if(currExp >= currMaxExp)
        {
            Debug.LogError("max exp .....");
            return;
        }


        List<FormationBuffItem> allItems = mZhenfaList.GetAll();
        List<FormationBuffItem> selected = new List<FormationBuffItem>();
        int totalExp = currExp;

        int totalProvide = 0;
        // LvExpParsed[n] is the exp needed to go from level n-1 to n, because the level step
        // subtracts LvExpParsed[currLevel + 1]. Example: level 2 with 30 exp, LvExpParsed[3] =
        // 100, one item giving 80: totalExp 110 reaches level 3 with 10 left.
        FormationBuffLevelUpConfig levelConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(
            mOriginalBuff.config.qColorId);
        // At the cap the threshold becomes int.MaxValue, so the comparison can no longer succeed.
        int nextMaxExp = (currLevel < 6 ? levelConfig.LvExpParsed[currLevel + 1] : int.MaxValue);

        // Manually chosen items keep their selection and are skipped below; their exp is already
        // in currExp.
        List<FormationBuffItem> lstBuffSelected = mZhenfaList.GetSelectedItems();

        foreach (FormationBuffItem item in allItems)
        {
            if (item.config.QualityType == QualityColor.Green
                || item.config.QualityType == QualityColor.Orange)
            {
                //是否被选中
                if(isBuffSelected(item, lstBuffSelected))
                    continue;

                // Items are added in list order; the scan stops at the first item that completes a
                // level or when the cap is reached, so auto-put aims at one level gain.
                if(item.info.level <= 1)
                {
                    totalExp += item.GetProvideExp();
                    totalProvide += item.GetProvideExp();

                    bool reachMax = false;
                    while (currLevel < 6 && (totalExp >= nextMaxExp))
                    {
                        currLevel++;
                        totalExp -= nextMaxExp;
                        nextMaxExp = (currLevel < 6 ? levelConfig.LvExpParsed[currLevel + 1] : int.MaxValue);
                        reachMax = true;
                        break;
                    }

                    selected.Add(item);

                    if (reachMax || currLevel >= 6)
                        break;
                }
            }
        }

        // No eligible item was found, so the flag is reset and nothing in the list or preview
        // changes.
        if(selected.Count <= 0)
        {
            alreadyAutoPut = false;

            Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_11"));
            return;
        }
        
        alreadyAutoPut = true;

        mZhenfaList.SelectMulti(selected, false);

        // currLevel never exceeds 6 here, so the byte cast cannot overflow.
        mFormationBuff.info.level = (byte)currLevel;
        mFormationBuff.info.exp = totalExp;

        // With no leftover exp the next-level label shows the reached level instead of one above
        // it; see UpdateLevelupUI.
        bool showNextLevel = true;
        if(totalExp <= 0)
            showNextLevel = false;

        // totalProvide counts only the exp from items picked in this call, not the manual ones.
        Debug.Log("total exp:" + totalProvide + "; showNextLevel:" + showNextLevel);

        // The labels are refreshed immediately; only the gauge is animated afterwards.
        UpdateLevelupUI(totalProvide, showNextLevel);

        if (totalExp > nextMaxExp)
        {
            totalExp = nextMaxExp;
        }

        // Stays true until IncrementGuageOnAutoPut clears it at its end.
        putting = true;

        // The animation restarts from the pre-auto-put exp and its level's maximum and adds only
        // the newly provided exp.
        UnitySingleton.Instance.StartCoroutine(IncrementGuageOnAutoPut(tmpCurrLevel + 1, currExp, currMaxExp, totalProvide));
    }

    //自动放绿色和橙色材料
    private void AutoPut()
    {
        try
        {
            //已经满级
            if (alreadyAutoPut && mFormationBuff.info.level > mOriginalBuff.info.level)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_9"));
                return;
            }
            //原buff满级
            if (mOriginalBuff.info.level >= 6)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_10"));
                return;
            }

            alreadyAutoPut = true;

            mZhenfaList.clearAllSelectedItems();
            mFormationBuff = mOriginalBuff.Clone();

            int currExp = mOriginalBuff.info.exp;
            int currMaxExp = mOriginalBuff.GetNextLvNeedExp();
            int expNeed = currMaxExp - currExp;     //当前要升级至下一级需要的最少的经验

            if (expNeed <= 0)
            {
                Debuger.LogWarning(LangManager.GetMsg(LangMsgType.Dictionary, "state_550") + expNeed);
                return;
            }

            List<FormationBuffItem> allItems = mZhenfaList.GetAll();
            List<FormationBuffItem> selected = new List<FormationBuffItem>();
            int offerExp = 0;
            foreach (FormationBuffItem item in allItems)
            {
                if (item.config.QualityType == QualityColor.Green
                    || item.config.QualityType == QualityColor.Orange)
                {
                    offerExp += item.GetProvideExp();
                    selected.Add(item);

                    if (offerExp >= expNeed)
                    {
                        break;
                    }
                }
            }

            if (selected.Count <= 0)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_11"));
                return;
            }

            mZhenfaList.SelectMulti(selected, false);

            int currLevel = mOriginalBuff.info.level;
            int tmpCurrExp = mFormationBuff.info.exp;
            int tmpCurrMaxExp = mFormationBuff.GetNextLvNeedExp();
            int nextLevel = mFormationBuff.info.level + 1;
            int totalExp = mOriginalBuff.info.exp + offerExp;
            FormationBuffLevelUpConfig levelConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(
                mOriginalBuff.config.qColorId);

            int nextMaxExp = (currLevel < 6 ? levelConfig.LvExpParsed[currLevel + 1] : int.MaxValue);
            while (currLevel < 6 && totalExp >= nextMaxExp)
            {
                currLevel++;
                totalExp -= nextMaxExp;
                nextMaxExp = (currLevel < 6 ? levelConfig.LvExpParsed[currLevel + 1] : int.MaxValue);
            }

            mFormationBuff.info.level = (byte)currLevel;
            mFormationBuff.info.exp = totalExp;

            UpdateLevelupUI(offerExp, false);


            currExp += offerExp;
            if (currExp > tmpCurrMaxExp)
            {
                currExp = tmpCurrMaxExp;
            }

            gagExp.Percent = (float)currExp / (float)tmpCurrMaxExp;
            gagExp.Text = currExp + "/" + tmpCurrMaxExp;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }
    #endregion

    /// <summary>
    /// The list shows 5 rows, allows multiple toggled selections and starts with no data; UpdateUI
    /// supplies it through ResetData.
    /// </summary>
    private void InitZhenfaList()
    {
        UEScrollPan uiZhenfaListPan = (UEScrollPan)root.GetUI("scl_zhenfaliebiao");
        uiZhenfaListPan.EnableElasticity = false;

        mZhenfaList = new MFUIVCoolScrollList<FormationBuffItem>();
        // Select and unselect both recompute the whole preview from the current selection.
        mZhenfaList.OnItemSelect = OnZhenfaListItemSelect;
        mZhenfaList.OnItemUnSelect = OnZhenfaListItemUnSelect;
        mZhenfaList.OnItemClick = (DisplayNode node, FormationBuffItem itemData, int dataIndex) =>
        {
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu", ObjectPoolType.CONSTANT);
        };

        List<FormationBuffItem> emptyList = null;
        mZhenfaList.VisibleItemNum = 5;
        mZhenfaList.IsMultiSelect = true;
        mZhenfaList.IsToggleable = true;
        mZhenfaList.IsSortable = true;
        mZhenfaList.Init(emptyList, new ZhenfaListAdapter2(), uiZhenfaListPan);
    }

    /// <summary>
    /// Resets the auto-put flag, makes a fresh preview clone, reloads gold and refills the list
    /// with unused buffs, excluding this buff's own id so it cannot consume itself.
    /// </summary>
    public void UpdateUI(FormationBuffItem currZhenfa)
    {
        alreadyAutoPut = false;
        //深度拷贝buff
        mOriginalBuff = currZhenfa;
        mFormationBuff = currZhenfa.Clone();

        mTotalGold = GameDataManager.Instance.roleData.roleView.jinbi;

        //请求玩家已有的可用阵法
        List<FormationBuffItem> zhenfaLst = GameDataManager.Instance.formationData.GetFormationBuffNotUsed(
            new string[] { mFormationBuff.info.id });

        mZhenfaList.ResetData(zhenfaLst);

        // At the cap the gauge is pinned full and materials cannot be selected; the text uses
        // GetProvideExp on both sides of the slash.
        if (mOriginalBuff.info.level >= 6)
        {
            gagExp.Percent = 1;
            int maxExp = mOriginalBuff.GetProvideExp();
            gagExp.Text = maxExp + "/" + maxExp;

            mZhenfaList.IsSelectable = false;
        }
        else
        {
            int currMaxExp = mOriginalBuff.GetNextLvNeedExp();
            // The ratio is clamped to 0..1 so a stored exp above the requirement still shows a
            // full gauge; for example exp 150 against 100 shows 1.
            float percent = (float)mOriginalBuff.info.exp / (float)currMaxExp;
            if (percent < 0)
                percent = 0;
            if (percent > 1)
                percent = 1;
            gagExp.Percent = percent;
            gagExp.Text = mOriginalBuff.info.exp + "/" + currMaxExp;

            mZhenfaList.IsSelectable = true;
        }

        // Called without arguments, so the cost is computed for zero supplied exp.
        UpdateLevelupUI();
    }

    /// <summary>
    /// totalExp is the exp supplied by materials and feeds UpdateGold; current level and current
    /// effects come from mOriginalBuff, while the next-level section reads the preview
    /// mFormationBuff.
    /// </summary>
    private void UpdateLevelupUI(int totalExp = 0, bool showNextLevel = true)
    {
        UpdateGold(totalExp);

        //根据文档设置默认参数
        FormationBuffLevelUpConfig levelConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(
            mFormationBuff.config.qColorId);

        // UpdateGold has already run, so with a missing config the cost is updated but every label
        // keeps its previous text.
        if(levelConfig == null)
        {
            Debug.Log("The formation buff levelup config is not exists.qColorId:" + mFormationBuff.config.qColorId);
            return;
        }

        //参数：buff名称
        string zhenfaName = LangManager.GetMsg(LangMsgType.F, "f_levelup_1");
        txtHtmlZhenfaName.RichTextLayer.SetAnchor(RichTextAnchor.taCENTER);
        txtHtmlZhenfaName.RichTextLayer.SetString(
            UIUtils.FormatHtmlText(zhenfaName, GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(mFormationBuff.config.QualityType),
                mFormationBuff.config.Name));

        //当前的阵法等级
        lblCurrLevel.Text = string.Empty + mOriginalBuff.info.level;

        //当前的效果
        string[] posArgs = GameConfigManager.Instance.formationConfig.GetFormationBuffPos();
        string[] typeArgs = GameConfigManager.Instance.formationConfig.GetFormationBuffType(mOriginalBuff.config);
        int[] effectArgs = GameConfigManager.Instance.formationConfig.GetFormationBuffEffect(mOriginalBuff.config,
            mOriginalBuff.info.level);

        //每4个一组
        string effectInfo = LangManager.GetMsg(LangMsgType.F, "f_effect_format_6");
        // Always fills exactly four rows, so the position, type and effect arrays need at least
        // four entries.
        for (int i = 0; i < 4; ++i)
        {
            txtHtmlCurrEffects[i].RichTextLayer.SetString(
                UIUtils.FormatHtmlText(effectInfo, posArgs[i], typeArgs[i], effectArgs[i]));
            txtHtmlCurrEffects[i].RichTextLayer.SetAnchor(RichTextAnchor.taLEFT);
        }

        // The preview reaching the cap shows a fixed next-level text and hides the tip label; the
        // cost and next effects depend on whether the original was already capped.
        if (mFormationBuff.info.level >= 6)
        {
            lblNextLevel.Text = LangManager.GetMsg(LangMsgType.F, "f_levelup_2");
            lblNextLevelTip.Visible = false;

            // Nothing left to gain: zero cost and blank next-effect rows.
            if (mOriginalBuff.info.level >= 6)
            {
                lblNeedGold.Text = "0";
                foreach (UETextBoxHtml textBoxhtml in lblNextEffects)
                {
                    textBoxhtml.RichTextLayer.SetString(new AttributedString());
                }
            }
            else
            {
                lblNeedGold.Text = mGoldNeed + string.Empty;

                string effectInfo2 = LangManager.GetMsg(LangMsgType.F, "f_effect_format_3");
                // Next effects are taken at level 6 directly because the preview cannot go higher.
                int[] nextEffectArgs = GameConfigManager.Instance.formationConfig.GetFormationBuffEffect(mFormationBuff.config,
                    6);
                for (int i = 0; i < 4; ++i)
                {
                    AttributedString attributedString = UIUtils.FormatHtmlText(effectInfo2, nextEffectArgs[i]);
                    lblNextEffects[i].RichTextLayer.SetString(attributedString);
                }
            }
        }
        else
        {
            // Example: original level 2, materials landing exactly on level 3 with 0 exp left show
            // 3; with 10 exp left the preview is level 3 but 4 is shown.
            int nextLevel = showNextLevel ? mFormationBuff.info.level + 1 : mFormationBuff.info.level;
            lblNextLevel.Text = string.Empty + nextLevel;
            lblNextLevelTip.Visible = true;

            string effectInfo2 = LangManager.GetMsg(LangMsgType.F, "f_effect_format_3");
            int[] nextEffectArgs = GameConfigManager.Instance.formationConfig.GetFormationBuffEffect(mFormationBuff.config,
                nextLevel);
            for (int i = 0; i < 4; ++i)
            {
                AttributedString attributedString = UIUtils.FormatHtmlText(effectInfo2, nextEffectArgs[i]);
                lblNextEffects[i].RichTextLayer.SetString(attributedString);
            }

            lblNeedGold.Text = string.Empty + mGoldNeed;
        }   

        lblGoldTotal.Text = string.Empty + mTotalGold;

        // A capped violet buff turns the button into a quality-upgrade entry, and OnLevelUp opens
        // tab 5 for that case instead of sending a level-up.
        if (mOriginalBuff.info.level >= 6 && 
            mOriginalBuff.config.QualityType == QualityColor.Violet)
        {
            btnLevelUp.SetButtonText(LangManager.GetMsg(LangMsgType.F, "quality_up"));
        }
        else
        {
            btnLevelUp.SetButtonText(LangManager.GetMsg(LangMsgType.F, "level_up"));
        }
    }

    private void OnZhenfaListItemSelect(DisplayNode node, FormationBuffItem data, int dataIndex)
    {
        UpdateFormationBuffLevel(data, true);
    }

    private void OnZhenfaListItemUnSelect(DisplayNode node, FormationBuffItem data, int dataIndex)
    {
        UpdateFormationBuffLevel(data, false);
    }

    //计算花销金币
    private void UpdateGold(int totalExp = 0)
    {
        int level = mOriginalBuff.info.level;    //原始buff等级
        int tmpLevel = mFormationBuff.info.level;    //最终buff等级

        ////当前buff已满级
        if (level >= 6)
        {
            // A capped original costs nothing regardless of selection.
            mGoldNeed = 0;
            return;
        }

        FormationBuffLevelUpConfig levelConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(
            mOriginalBuff.config.qColorId);


        mGoldNeed = 0;

        int originalExp = mOriginalBuff.info.exp; //原来的已有经验

        Debug.Log("originalExp:" + originalExp);

        // The do-while always runs at least once; with zero supplied exp each pass adds zero, so
        // the cost stays 0.
        do
        {
            level++;

            // level reaches at most 6 inside the loop because the original is below 6 and the loop
            // stops once level is 6.
            int lvlMaxExp = levelConfig.LvExpParsed[level];
            int lvlMoney = levelConfig.LvMoneyParsed[level];

            int currLevelExp = lvlMaxExp - originalExp;     //本级需要的经验    
            if (currLevelExp < 0)
                currLevelExp = 0;

            // Only the first level is offset by existing exp; later levels start from zero.
            originalExp = 0;    //后面的级别，扣除的经验为0


            //用掉了多少经验升级
            int expToUpLevel = currLevelExp < totalExp ? currLevelExp : totalExp;
            totalExp -= expToUpLevel;

            mGoldNeed += expToUpLevel * lvlMoney;
        } while (level <= tmpLevel && level < 6);

        Debug.Log("mGoldNeed is " + mGoldNeed);
    }

    //计算属性
    private void UpdateFormationBuffLevel(FormationBuffItem currItem, bool select, bool showEffect = true)
    {
        int currLevel = mOriginalBuff.info.level;    //原始buff等级

        int currExp = mFormationBuff.info.exp;
        int currMaxExp = mFormationBuff.GetNextLvNeedExp();
        //当前多用的级数，用于刷新gauge条
        int nextLevel = mFormationBuff.info.level + 1;

        //已经选中的必然已被计算过等级和经验
        List<FormationBuffItem> selected = mZhenfaList.GetSelectedItems();
        // The list's selected set at callback time already reflects this select or unselect; the
        // result depends only on that set.
        int expTotal = mOriginalBuff.info.exp;

        //总经验
        foreach (FormationBuffItem item in selected)
        {
            expTotal += item.GetProvideExp();
        }

        //当前提供的经验
        int totalExp = expTotal - mOriginalBuff.info.exp;

        //根据总经验计算等级和当前等级经验

        FormationBuffLevelUpConfig levelConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(
            mOriginalBuff.config.qColorId);

        int nextMaxExp = (currLevel < 6 ? levelConfig.LvExpParsed[currLevel + 1] : int.MaxValue);
        // Example: original level 1, exp 40 plus 150 from materials gives 190; with
        // LvExpParsed[2]=100 and LvExpParsed[3]=200 the preview becomes level 2 with 90 exp.
        while (currLevel < 6 && (expTotal >= nextMaxExp))
        {
            currLevel++;
            expTotal -= nextMaxExp;
            nextMaxExp = (currLevel < 6 ? levelConfig.LvExpParsed[currLevel + 1] : int.MaxValue);
        }

        mFormationBuff.info.level = (byte)currLevel;
        mFormationBuff.info.exp = expTotal;

        bool showNextLevel = true;
        if(expTotal <= 0)
            showNextLevel = false;

        //更新UI
        UpdateLevelupUI(totalExp, showNextLevel);

        if(showEffect)
        {
            if (select)
            {
                // Only the clicked item's exp is animated, starting from the previous preview
                // state.
                UnitySingleton.Instance.StartCoroutine(IncrementGuage(nextLevel, currExp, currMaxExp, currItem.GetProvideExp()));
            }
            else
            {
                UnitySingleton.Instance.StartCoroutine(DecrementGuage(nextLevel, currExp, currMaxExp, currItem.GetProvideExp()));
            }
        }
    }

    /// <summary>
    /// Adds exp to the gauge in steps of 3, yielding a frame every stepTimeInterval steps. Crossing
    /// a level moves to the next requirement, and passing level 6 pins the gauge full and writes
    /// the overflow into the preview exp. List selection is disabled during the run and putting is
    /// cleared at the end.
    /// </summary>
    private IEnumerator IncrementGuageOnAutoPut(int nextLevel, float currExp, float currMaxExp, float totalExp)
    {
        //若selectable，在操作的过程中list会做修改
        bool isSelectable = mZhenfaList.IsSelectable;
        mZhenfaList.IsSelectable = false;

        //增减长度，步长，每次加或减的百分比
        float step = 3f;
        float stepTime = 0; //步长时间
        //每几个步长延时一次,每次动画时间要控制在3秒内
        int stepTimeInterval = Math.Max( (int)(totalExp / 20f), 3);

        FormationBuffLevelUpConfig levelConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(
            mOriginalBuff.config.qColorId);

        while (totalExp > 0)
        {
            totalExp -= step;
            currExp += step;
            // The last step may overshoot; adding the negative remainder brings currExp back to
            // the exact total.
            if(totalExp < 0)
            {
                currExp += totalExp;    //多出来的部分已经做了0处理
            }

            if(currExp > currMaxExp)
            {
                nextLevel++;
                
                if (nextLevel > 6)
                {
                    float overflow = totalExp + currExp - currMaxExp;

                    totalExp = 0;
                    currMaxExp = levelConfig.LvExpParsed[6];
                    currExp = currMaxExp;

                    mFormationBuff.info.exp = (int)overflow;
                }
                else if(totalExp == 0)
                {
                    currExp = currMaxExp;
                }
                else
                {
                    currExp -= currMaxExp;
                    currMaxExp = levelConfig.LvExpParsed[nextLevel];
                }
            }

            gagExp.Percent = currExp / currMaxExp;
            gagExp.Text = (int)currExp + "/" + (int)currMaxExp;

            if (stepTime++ % stepTimeInterval == 0)
                yield return 1;
        }

        // A preview at the cap keeps the list locked; otherwise the selectability saved at the
        // start is restored.
        if (mFormationBuff.info.level >= 6)
        {
            mZhenfaList.IsSelectable = false;
        }
        else
        {
            mZhenfaList.IsSelectable = isSelectable;
        }

        putting = false;
    }

    //经验增加动化，直到totalExp为0
    private IEnumerator IncrementGuage(int nextLevel, float currExp, float currMaxExp, float totalExp)
    {
        //若selectable，在操作的过程中list会做修改
        bool isSelectable = mZhenfaList.IsSelectable;
        mZhenfaList.IsSelectable = false;

        //增减长度，步长，每次加或减的百分比
        float step = 1f;
        float stepTime = 0; //步长时间
        //每几个步长延时一次,每次动化时间要控制在1秒内，动化时间=（总量/步卡*stepTimeInterval）
        int stepTimeInterval = Math.Max( (int)(totalExp / 60f), 3);

        FormationBuffLevelUpConfig levelConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(
            mOriginalBuff.config.qColorId);


        while (totalExp > 0)
        {
            currExp += step;
            totalExp -= step;

            if(currExp > currMaxExp)
            {
                nextLevel++;

                if (nextLevel > 6)
                {
                    float overflow = totalExp + currExp - currMaxExp;

                    totalExp = 0;
                    currMaxExp = levelConfig.LvExpParsed[6];
                    currExp = currMaxExp;

                    mFormationBuff.info.exp = (int)overflow;
                }
                else
                {
                    currExp -= currMaxExp;
                    currMaxExp = levelConfig.LvExpParsed[nextLevel];
                }
            }

            gagExp.Percent = currExp / currMaxExp;
            gagExp.Text = (int)currExp + "/" + (int)currMaxExp;

            if (stepTime++ % stepTimeInterval == 0)
                yield return 1;
        }

        if(mFormationBuff.info.level >= 6)
        {
            mZhenfaList.IsSelectable = false;
        }
        else
        {
            mZhenfaList.IsSelectable = isSelectable;
        }
        
    }

    //经验减少动化，直到totalExp为0
    private IEnumerator DecrementGuage(int nextLevel, float currExp, float currMaxExp, float totalExp)
    {
        mZhenfaList.IsSelectable = false;

        //增减长度，步长，每次加或减的百分比
        float step = 1f;
        float stepTime = 0; //步长时间
        //每几个步长延时一次,每次动化时间要控制在1秒内，动化时间=（总量/步卡*stepTimeInterval）
        int stepTimeInterval = Math.Max((int)(totalExp / 60f), 3);

        FormationBuffLevelUpConfig levelConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(
            mOriginalBuff.config.qColorId);

        while (totalExp > 0)
        {
            currExp -= step;
            totalExp -= step;

            if (currExp < 0)
            {
                if(nextLevel > 2)
                {
                    //减多了之后，说明只减少了一级，用上一级的经验减
                    currMaxExp = levelConfig.LvExpParsed[--nextLevel];
                    currExp = currMaxExp + currExp;
                }
                else
                {
                    currExp = 0;
                }
            }

            float percent = currExp / currMaxExp;
            // Ratios above 1 are not drawn, so the gauge never shows more than full while stepping
            // down.
            if (percent <= 1)
            {
                gagExp.Percent = percent;
                gagExp.Text = (int)currExp + "/" + currMaxExp;
            }

            if (stepTime++ % stepTimeInterval == 0)
                yield return 1;
        }

        mZhenfaList.IsSelectable = true;
    }


    /// <summary>
    /// Both flags are cleared and the guide is completed before any check, so they apply even when
    /// the request is refused below.
    /// </summary>
    private void OnLevelUp(DisplayNode sender)
    {
        putting = false;
        alreadyAutoPut = false;

        if(GuideUtil.need_guide("GUIDE_INDEX_FORMATION_UP"))
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_FORMATION_UP"));

        if (mTotalGold < mGoldNeed)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_levelup_4"));
            return;
        }

        var oldLevel = mOriginalBuff.info.level;
        // A capped violet buff is redirected to tab 5; any other capped buff only shows a toast.
        if (oldLevel >= 6
            && mOriginalBuff.config.QualityType == QualityColor.Violet)
        {
            mZhenfaUI.ShowTab(5);
            return;
        }
        else if(oldLevel >= 6)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_4"));
            return;
        }

        List<FormationBuffItem> selected = mZhenfaList.GetSelectedItems();
        if (selected == null || selected.Count == 0)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.F, "f_tip_3"));
            return;
        }

        // Everything in this callback runs only after the server answers; the local cost is
        // deducted without re-reading role data.
        FormationSession.LevelUp(mOriginalBuff, selected, (ItemView newItem) =>
        {
            //刷新玩家阵法列表和selected列表
            GameDataManager.Instance.formationData.RemoveFormationBuffs(selected);
            // Consumed materials leave both the stored data and the visible list before the
            // preview is rebuilt.
            mZhenfaList.RemoveSelected();   //删除物品

            //刷新升级后的阵法属性
            mOriginalBuff.info = new FormationBuffView(newItem);
            //深度拷贝buff
            mFormationBuff = mOriginalBuff.Clone();

            mTotalGold -= mGoldNeed;
            mGoldNeed = 0;
            UpdateLevelupUI();

            //更新进度条
            int currExp = 0;
            int currMaxExp = 0;
            FormationBuffLevelUpConfig levelConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(
                mOriginalBuff.config.qColorId);
            // The gauge is set directly with no animation: full at the cap, otherwise the new exp
            // against the next level's requirement.
            if (mOriginalBuff.info.level >= 6)
            {
                currMaxExp = levelConfig.LvExpParsed[6];
                currExp = currMaxExp;
            }
            else
            {
                currMaxExp = levelConfig.LvExpParsed[mOriginalBuff.info.level + 1];
                currExp = mOriginalBuff.info.exp;
            }

            gagExp.Percent = (float)currExp / (float)currMaxExp;
            gagExp.Text = currExp + "/" + currMaxExp;

            // The level-number effect plays only when the server result changed the level;
            // otherwise the smaller popup is shown.
            if(oldLevel != mOriginalBuff.info.level)
            {
                PlayLevelEffect(mOriginalBuff.info.level);   //动化
            }
            else
            {
                PlayNoneLevelUpEffect();
            }

            MusicMgr.Instance.PlayUIEffectMusic("ui_zhenfashengji");       //播放音效
        });
    }

    /// <summary>
    /// Pops the canvas from 0.1 to full scale over 0.5 s, then chains a 0.8 s delay through the
    /// finish callback before hiding it.
    /// </summary>
    private void PlayNoneLevelUpEffect()
    {
        UECanvas cavEffect = (UECanvas)root.GetUI("cav_sfsjcg");

        cavEffect.Visible = true;

        cavEffect.ScaleX = 0.1f;
        cavEffect.ScaleY = 0.1f;

        ScaleAction scaleAction = new ScaleAction();
        scaleAction.ScaleX = 1;
        scaleAction.ScaleY = 1;
        scaleAction.Duration = 0.5f;
        scaleAction.TransitionsType = 2;
        scaleAction.ActionFinishCallBack = delegate(IActionCompment c) 
        {
            DelayAction delayAction = new DelayAction();
            delayAction.Duration = 0.8f;
            delayAction.ActionFinishCallBack = delegate(IActionCompment c1)
            {
                cavEffect.Visible = false;
            };

            cavEffect.AddAction(delayAction);
        };

        cavEffect.AddAction(scaleAction);
    }

    /// <summary>
    /// Shows the new level as digit images, using one image below 10 and separate tens and ones
    /// images otherwise; 12 gives tens 1 and ones 2. The canvas moves up 50 over 1 s, fades out
    /// over 0.2 s and is put back at its saved Y for the next play.
    /// </summary>
    private void PlayLevelEffect(int currLevel)
    {
        UECanvas cavEffect = (UECanvas)root.GetUI("cav_zfsjwz");
        UEImageBox imgEffect = (UEImageBox)root.GetUI("img_tx");
        UEImageBox imgNum1 = (UEImageBox)root.GetUI("img_yw");  //升级级数，单个数字，直接用

        UEImageBox imgSfsj1 = (UEImageBox)root.GetUI("img_lw001");  //升级级数，两个数字，10位
        UEImageBox imgSfsj2 = (UEImageBox)root.GetUI("img_lw002"); //升级级数，两个数字，个位


        cavEffect.Alpha = 1;

        // The starting Y is saved so the fade callback can undo the upward move.
        float orgY = cavEffect.Y;

        if (currLevel < 10)
        {
            imgSfsj1.Visible = false;
            imgSfsj2.Visible = false;
            imgNum1.Visible = true;

            Image image = LoaderUtils.LoadImage("/common/", "ui_common_tx" + currLevel);
            imgNum1.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8);
        }
        else
        {
            imgSfsj1.Visible = true;
            imgSfsj2.Visible = true;
            imgNum1.Visible = false;

            int tens = currLevel / 10;
            int ones = currLevel % 10;

            Image tensImage = LoaderUtils.LoadImage("/common/", "ui_common_tx" + tens);
            Image onesImage = LoaderUtils.LoadImage("/common/", "ui_common_tx" + ones);
        
            imgSfsj1.Layout.SetImage(tensImage, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8);
            imgSfsj2.Layout.SetImage(onesImage, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8);
        }

        imgEffect.ScaleX = 2.0f;
        imgEffect.ScaleY = 2.0f;
        imgEffect.X = 190;
        imgEffect.Y = 140;

        cavEffect.Visible = true;
        imgEffect.Visible = true;

        imgEffect.PlayAnimate(0, 1, null);

        MoveAction moveAction = new MoveAction();
        moveAction.Duration = 1;
        moveAction.TargetX = cavEffect.X;
        moveAction.TargetY = orgY - 50;
        moveAction.TransitionsType = 2;
        moveAction.ActionFinishCallBack = delegate(IActionCompment c)
        {
            imgEffect.Visible = false;

            FadeAction fadeAction = new FadeAction();
            fadeAction.TargetAlpha = 0;
            fadeAction.Duration = 0.2f;
            fadeAction.TransitionsType = 0;

            fadeAction.ActionFinishCallBack = delegate(IActionCompment c2)
            {
                cavEffect.Visible = false;

                cavEffect.Y = orgY;
            };

            cavEffect.AddAction(fadeAction);
        };

        cavEffect.AddAction(moveAction);
    }

    /// <summary>
    /// Disposes the list before the base node.
    /// </summary>
    public override void Dispose()
    {
        if(mZhenfaList != null)
            mZhenfaList.Dispose(true);

        base.Dispose();
    }
}
