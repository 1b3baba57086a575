/*
 * Builds one row of a hero's skill list from an editor layout file, showing the skill icon, name,
 * level and next-level gold cost, plus a level-up button. A tap sends one level-up request. A long
 * press instead runs a coroutine that spends skill points locally at shortening intervals, then
 * sends a single request for all the levels gained. After the server answers, the skill view is
 * fetched again, the shared role skill data is rebuilt and the row redraws its level and cost. The
 * adapter creates the rows and fills one per skill config, locking rows whose next level needs a
 * higher hero level or an unfinished awakening.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using CommonUI.Display;
using CommonUI.Action;
using CommonUI.Gemo;
using CommonUI.Node;

using CommonUI.UI;
using CommonUI.Layout;
using CommonUI;
using CommonUI.Editor.UI;

using com.GardeVan.Protocol;



/// <summary>
/// 技能页面 PRO
/// </summary>
public class MFUISkillItem : DisplayNode
{
    /// <summary>
    /// Root of the loaded layout; every widget lookup in this class goes through it by name.
    /// </summary>
    private UERoot mRoot;
    UECanvas cavImgContainer;
    UECanvas cavBg;
    UITextButton btnLevelUp;
    /// <summary>
    /// Set to false when a long press starts auto levelling; the next click callback then only
    /// resets it and returns, so that click does not add an extra level.
    /// </summary>
    bool isClick = true;
    TabUISkillPro tabUISkill;
    /// <summary>
    /// Confirmed skill level, set through SkillLevel; the next-level cost after a server reply is
    /// looked up from it.
    /// </summary>
    int level;
    /// <summary>
    /// Running level during auto levelling; LevelUpAuto compares it with the starting level to get
    /// the count it sends to the server.
    /// </summary>
    int tempLevel;
    /// <summary>
    /// True while the auto-levelling loop may go on; touch end or touch out clears it, and while it
    /// is set a new long press does not start a second loop.
    /// </summary>
    bool longTouching = false;
    /// <summary>
    /// When set, the button is disabled at construction and the guide step is never completed from
    /// this row.
    /// </summary>
    bool isAtlas;

    /// <summary>
    /// Init has to run before btnLevelUp is touched, because the button only exists once the layout
    /// is loaded.
    /// </summary>
    public MFUISkillItem(TabUISkillPro skillUI,bool isAtlas)
        : base(string.Empty)
    {
        tabUISkill = skillUI;
        this.isAtlas = isAtlas;
        Init();
        if (this.isAtlas)
        {
            this.btnLevelUp.Enable = false;
            this.btnLevelUp.Disable = true;
        }
    }
    /// <summary>
    /// Loads the layout, sizes this node to the layout root and wires every touch handler; it adds
    /// a new root on each call, so it runs once, from the constructor.
    /// </summary>
    public void Init()
    {

        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_jinengdandu.gui.xml") as UERoot;
        AddChild(mRoot);
        Bounds = new Rectangle2D(mRoot.Width, mRoot.Height);
        cavImgContainer = mRoot.GetUI("cav_jinengtubiao") as UECanvas;
        // The icon container is switched off here; ShowFlyTxt still uses its position and size to
        // place the floating text.
        cavImgContainer.Enable = false;

        cavBg = mRoot.GetUI("cav_jinengkuang1") as UECanvas;

        // Shared through the closures by the three background handlers; only the most recently
        // created tip is tracked.
        SkillTip tip = null;

        cavBg.OnLongTouch = delegate(DisplayNode node)
        {
            // Text for the effect at the next level; when the skill is not learned (level 0 or
            // below) it is dropped, so the tip shows only the description.
            string skillEffectDes = GameConfigManager.Instance.skillConfig.ParseSkillEffect(SkillItem, level, SkillItem.Lvl);
            if (level <= 0)
            {
                skillEffectDes = string.Empty;
            }

            tip = new SkillTip(string.Format(LangManager.GetMsg(LangMsgType.hero, "hero_format_0"), SkillItem.Desc + "\n", skillEffectDes),
             360, 0, 0, 9, 5);
            tabUISkill.mListCav.AddChild(tip);
            tabUISkill.mListCav.Visible = true;
            // The tip sits 10 units left of the row, level with its top, plus the Y of the list's
            // inner container.
            tip.X = X - tip.Bounds.width - 10;
            tip.Y = Y;
            tip.Y += tabUISkill.mListContainer.GetmContainer().Y;

            // Checks the tip's bottom edge in global space against the bottom edge of the tab's
            // list canvas.
            Point2D p = tip.Parent.LocalToGlobal(new Point2D(tip.X, tip.Y + tip.Bounds.height));
            Point2D lKeepPoint = tabUISkill.mRoot.LocalToGlobal(new Point2D(tabUISkill.mListCav.X,tabUISkill.mListCav.Y+tabUISkill.mListCav.Bounds.height));
            if (p.y >= lKeepPoint.y)
            {
                // Same as setting p.y to the keep point; for example a bottom at 700 against a
                // limit of 650 becomes 650, and the tip is moved up so its bottom lands 10 units
                // below that point in local space.
                p.y -= (p.y - lKeepPoint.y);
                Point2D pt = tip.Parent.GlobalToLocal(p);
                tip.Y = pt.y - tip.Bounds.height + 10;
            }
        };

        cavBg.OnTouchEnd = delegate(DisplayNode node)
        {
            // The whole list canvas is cleared and hidden along with the tip; tip keeps its
            // reference, so a later touch end or touch out repeats this.
            if (tip != null)
            {
                tip.RemoveFromParent();
                tabUISkill.mListCav.RemoveAllChildren();
                tabUISkill.mListCav.Visible = false;
            }
        };

        cavBg.OnTouchOut = delegate(DisplayNode node)
        {
            if (tip != null)
            {
                tip.RemoveFromParent();
                tabUISkill.mListCav.RemoveAllChildren();
                tabUISkill.mListCav.Visible = false;
            }
        };


        btnLevelUp = mRoot.GetUI("btn_jiajineng") as UETextButton;
        btnLevelUp.OnTouchClick = delegate(DisplayNode sender)
        {
            // Swallows the click that comes after a long press has already run auto levelling.
            if (!isClick)
            {
                isClick = true;
                return;
            }
            try
            {               
                    // Finishing the hero-skill guide step comes before the level-up; any exception
                    // from either is logged as a warning.
                    if (GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !isAtlas)
                    {
                        LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide",GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_SKILL"));
                    }
                    LevelUp();     
            }
            catch (Exception e)
            {
                Debuger.LogWarning(e);
            }
        };

        // A long press fires after half a second of holding.
        btnLevelUp.LongTouchTime = 0.5f;

        btnLevelUp.OnLongTouch = delegate(DisplayNode sender)
        {
            // Starts auto levelling only when no loop is already running.
            if (!longTouching)
            {
                if (GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !isAtlas)
                {
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide",GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_SKILL"));
                }
                isClick = false;
                LevelUpAutoStart();
            }
        };

        btnLevelUp.OnTouchEnd = delegate(DisplayNode sender)
        {            
            // Clearing the flag stops the coroutine at its next loop check.
            longTouching = false;
        };

        btnLevelUp.OnTouchOut = delegate(DisplayNode sender)
        {
            longTouching = false;
        };
        
    }

    /// <summary>
    /// Disables the button and shows the cover canvas; the level text and cost label stay as they
    /// are. It is used when no next level exists or the hero level is too low.
    /// </summary>
    public void LevelDisabled()
    {
        btnLevelUp.Disable = true;
        UETextBoxHtml textHtml = mRoot.GetUI("tbh_jinenglv") as UETextBoxHtml;
        UECanvas cavZhegai = mRoot.GetUI("cav_zhegai") as UECanvas;
        cavZhegai.Visible = true;
        cavZhegai.Enable = true;
    }

    /// <summary>
    /// Replaces the level text with a lock message, either the fixed special one or one formatted
    /// with the required hero level, and hides the gold label, gold icon and button.
    /// </summary>
    public void LevelDisabledWithTip(int levelNeed, bool special)
    {
        btnLevelUp.Disable = true;
        UETextBoxHtml textHtml = mRoot.GetUI("tbh_jinenglv") as UETextBoxHtml;
        if (special)
        {
            textHtml.RichTextLayer.SetString(UIUtils.FormatHtmlText(LangManager.GetMsg(LangMsgType.hero, "hero_skill_14")));
        }
        else
        {
            textHtml.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(LangManager.GetMsg(LangMsgType.hero, "hero_skill_10"), levelNeed)));
        }

        UELabel lblGold = mRoot.GetUI("lbl_jinbishu") as UELabel;
        lblGold.Visible = false;
        btnLevelUp.Visible = false;

        UEImageBox imgGold = mRoot.GetUI("img_jinbi") as UEImageBox;
        imgGold.Visible = false;
    }

    public void UpdateGold()
    {
        // Cost of the level after the confirmed one, taken from the level-up table for this row's
        // Index; 0 when there is no next level.
        SkillLevelUpConfigItem configAfter = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(level + 1, Index);
        int gold = configAfter == null ? 0 : configAfter.Spend;
        NeedGold = gold;
    }


    /// <summary>
    /// Runs the same checks as LevelUp before auto levelling starts, but a lack of skill points
    /// only shows a toast instead of the buy dialog. A skill missing from heroSkillLevels counts as
    /// level 0.
    /// </summary>
    public void LevelUpAutoStart()
    {
        int currLevel = 0;
        tabUISkill.Hero.heroSkillLevels.TryGetValue(SkillItem.ID, out currLevel);
        SkillLevelUpConfigItem cofnig = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(currLevel + 1, Index);
        if (cofnig == null)
        {
            return;
        }

        if (tabUISkill.Hero.heroView.level < cofnig.HeroLv)
        {
            LevelDisabled();
            Tip.Toast(LangManager.GetMsg(LangMsgType.hero, "hero_skill_13"));
            return;
        }
        int skillPoint = tabUISkill.SkillPoint;
        if (skillPoint <= 0)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.hero, "hero_skill_11"));
            return;
        }


        SkillLevelUpConfigItem configAfter = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(currLevel + 1, Index);
        int gold = configAfter == null ? 0 : configAfter.Spend;
        if (GameDataManager.Instance.roleData.roleView.jinbi < gold)
        {
            ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.hero, "hero_txt_1"), LangManager.GetMsg(LangMsgType.hero, "hero_txt_2"),
               new ComfirmPop.ComfirmAction((bool ok) =>
               {
                   if (ok)
                   {
                       LuaSupport.CallLuaClassMethod("script.State.StateMain.GoldExchangeUI", "Show");
                   }
               }), false, false, LangManager.GetMsg(LangMsgType.hero, "hero_txt_3"), LangManager.GetMsg(LangMsgType.hero, "hero_txt_4"));
            return;
        }


        // Must be set before the coroutine starts, because the loop condition checks it first.
        longTouching = true;

        // The coroutine runs on the global singleton MonoBehaviour, not on this display node.
        MonoBehaviour mono = UnitySingleton.Instance;
        mono.StartCoroutine(LevelUpAuto(currLevel));
    }

    /// <summary>
    /// The parameter is the starting level and shadows the field, which holds the running level.
    /// Each step runs before its wait, and the wait shrinks by 0.01 s from 0.3 s down to a floor of
    /// 0.1 s, reached after about 20 steps. goldNeed adds up the cost of every step.
    /// </summary>
    public IEnumerator LevelUpAuto(int tempLevel)
    {
        this.tempLevel = tempLevel;
        int goldNeed = 0;
        float waitTime = 0.3f;
        while (longTouching && LevelUpWhenLongTouch(ref goldNeed))
        {
            waitTime -= 0.01f;
            if (waitTime <= 0.1f)
            {
                waitTime = 0.1f;
            }
            yield return new WaitForSeconds(waitTime);
        }
        if(longTouching==true){
            longTouching = false;
        }
        

        // Example: starting at level 3 and holding through 5 successful steps leaves the field at
        // 8, so upLevel is 5 and one request asks for 5 levels.
        int upLevel = this.tempLevel - tempLevel;
        
        //同一个技能点连续去升级
        if (upLevel > 0)
        {
            // Only one server call is made for the whole press. On success the skill view is
            // fetched again, the shared skill data and the tab are refreshed, and the running
            // level becomes the confirmed level.
            HeroSession.heroSkillLevelUp(tabUISkill.Hero.heroView.id, SkillItem.ID,
                 upLevel, delegate()
                 {
                     try
                     {
                         HeroSession.getHeroSkillView(
                             delegate(HeroSkillPointView view)
                             {
                                 try
                                 {
                                     GameDataManager.Instance.roleData.InitSkillData(view);
                                     tabUISkill.mHeroSkillPoint = new HeroSkillData(GameDataManager.Instance.roleData.skillData);
                                     tabUISkill.UpdateUIFromServerNoRefresh();

                                     // this.tempLevel is the field, meaning the final running
                                     // level, and not the starting level passed in.
                                     SkillLevel = this.tempLevel;
                                     SkillLevelUpConfigItem configAfter = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(level + 1, Index);
                                     int gold = configAfter == null ? 0 : configAfter.Spend;
                                     NeedGold = gold;
                                     if (configAfter == null || tabUISkill.Hero.heroView.level < configAfter.HeroLv)
                                     {
                                         LevelDisabled();
                                     }
                                 }
                                 catch (Exception e)
                                 {
                                     Debuger.LogError(e);
                                 }
                             });

                     }
                     catch (Exception e)
                     {
                         Debuger.LogError(e);
                     }
                 });
        }
    }

    /// <summary>
    /// Does one local level step for auto levelling and returns false to end the loop, also when an
    /// exception occurs. Nothing is sent to the server here. The gold check uses the total cost of
    /// all steps so far, because gold is not deducted until the final request.
    /// </summary>
    public bool LevelUpWhenLongTouch(ref int goldNeed)
    {
        try
        {
            SkillConfig config = SkillItem;
            if (config == null)
            {
                return false;
            }
            int currLevel = tempLevel;
            if (tabUISkill == null || tabUISkill.Hero == null || tabUISkill.Hero.heroSkillLevels == null || tabUISkill.Hero.heroView == null)
            {
                return false;
            }
            SkillLevelUpConfigItem cofnig = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(currLevel + 1, Index);
            if (cofnig == null)
            {
                return false;
            }

            if (tabUISkill.Hero.heroView.level < cofnig.HeroLv)
            {
                LevelDisabled();
                return false;
            }
            int skillPoint = tabUISkill.SkillPoint;
            if (skillPoint <= 0)
            {
                return false;
            }
            SkillLevelUpConfigItem configAfter = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(currLevel + 1, Index);
            goldNeed += configAfter == null ? 0 : configAfter.Spend;
            if (GameDataManager.Instance.roleData.roleView.jinbi < goldNeed)
            {
                return false;
            }


            // The tab's skill point count is lowered locally; the server value replaces it when
            // the reply refreshes the tab.
            tabUISkill.SkillPoint--;

            // Advances the running level and shows it in the level text.
            TempSkillLevel = currLevel + 1;

            SkillLevelUpConfigItem cofnigAfter = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(tempLevel + 1, Index);
            int gold = cofnigAfter == null ? 0 : cofnigAfter.Spend;
            NeedGold = gold;
            if (cofnigAfter == null || tabUISkill.Hero.heroView.level < cofnigAfter.HeroLv)
            {
                LevelDisabled();
            }
            // In auto levelling the effect plays on each local step; the single-tap path plays it
            // only after the server replies.
            PlayEffect();
            return true;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }

        return false;
    }
    /// <summary>
    /// Levels the skill by one through the server. With no skill points it opens the tab's buy
    /// dialog, and with too little gold it shows a confirm popup that can open the gold exchange UI
    /// through Lua.
    /// </summary>
    public void LevelUp()
    {
        try
        {
            SkillConfig config = SkillItem;
            if (config == null)
            {
                return;
            }
            int currLevel = 0;
            if (tabUISkill == null || tabUISkill.Hero == null || tabUISkill.Hero.heroSkillLevels == null || tabUISkill.Hero.heroView == null)
            {
                return;
            }
            tabUISkill.Hero.heroSkillLevels.TryGetValue(config.ID, out currLevel);
            SkillLevelUpConfigItem cofnig = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(currLevel + 1, Index);
            if (cofnig == null)
            {
                return;
            }

            if (tabUISkill.Hero.heroView.level < cofnig.HeroLv)
            {
                LevelDisabled();
                Tip.Toast(LangManager.GetMsg(LangMsgType.hero, "hero_skill_13"));
                return;
            }
            int skillPoint = tabUISkill.SkillPoint;
            if (skillPoint <= 0)
            {
                tabUISkill.ShowBuyDialog();
                return;
            }


            SkillLevelUpConfigItem configAfter = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(currLevel + 1, Index);


            int gold = configAfter == null ? 0 : configAfter.Spend;
            if (GameDataManager.Instance.roleData.roleView.jinbi < gold)
            {
                ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.hero, "hero_txt_1"), LangManager.GetMsg(LangMsgType.hero, "hero_txt_2"),
                   new ComfirmPop.ComfirmAction((bool ok) =>
                   {
                       if (ok)
                       {
                           LuaSupport.CallLuaClassMethod("script.State.StateMain.GoldExchangeUI", "Show");
                       }
                   }), false, false, LangManager.GetMsg(LangMsgType.hero, "hero_txt_3"), LangManager.GetMsg(LangMsgType.hero, "hero_txt_4"));
                return;
            }

            // The request count is 1; the reply handler then fetches the skill view so that the
            // shared role data matches the server.
            HeroSession.heroSkillLevelUp(tabUISkill.Hero.heroView.id, config.ID,
                1, delegate()
                {
                    try
                    {
                        

                        HeroSession.getHeroSkillView(
                            delegate(HeroSkillPointView view)
                            {
                                try
                                {
                                    GameDataManager.Instance.roleData.InitSkillData(view);
                                    tabUISkill.mHeroSkillPoint = new HeroSkillData(GameDataManager.Instance.roleData.skillData);
                                    
                                    tabUISkill.UpdateUIFromServerNoRefresh();



                                    // currLevel was read before the request, so the confirmed
                                    // level is one above the level shown when the tap happened.
                                    SkillLevel = currLevel + 1;
                                    SkillLevelUpConfigItem configAfter = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(level + 1, Index);
                                    int gold = configAfter == null ? 0 : configAfter.Spend;
                                    NeedGold = gold;
                                    if (configAfter == null || tabUISkill.Hero.heroView.level < configAfter.HeroLv)
                                    {
                                        LevelDisabled();
                                    }                                  
                                    PlayEffect();
                                }
                                catch (Exception e)
                                {
                                    Debuger.LogError(e);
                                }
                            });

                    }
                    catch (Exception e)
                    {
                        Debuger.LogError(e);
                    }
                });        
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }

    }

    /// <summary>
    /// Shows and plays the upgrade animation image, then floats the skill's parsed upgrade texts
    /// one after another.
    /// </summary>
    public void PlayEffect()
    {
        UEImageBox img = mRoot.GetUI("img_jinengtx") as UEImageBox;
        img.Visible = true;
        img.PlayAnimate(0, 1, null);
        List<string> tips = SkillItem.UpTxtParsed;
        ShowFlyTxt(tips);
    }

    /// <summary>
    /// 播放升级后浮动文本
    /// </summary>
    /// <param name="tips"></param>
    private void ShowFlyTxt(List<string> tips, int currIndex = 0)
    {
        // Each text's completion callback shows the next one, so the texts appear in order and
        // never overlap.
        MFUIFlyText flyText = new MFUIFlyText(tips[currIndex], 40, 0.6f);
        flyText.Y = cavImgContainer.Y + cavImgContainer.Height - 40;
        // Centred over the icon container and shifted 5 right; for example, a container at X 10
        // with width 100 and a text 60 wide gives X = 10 + 20 + 5 = 35.
        flyText.X = cavImgContainer.X + (cavImgContainer.Width - flyText.Bounds.width) / 2 + 5;
        flyText.TextColor = 0xFFFF00FF;
        flyText.Show(cavBg, delegate()
        {
            currIndex++;
            if (currIndex < tips.Count)
            {
                ShowFlyTxt(tips, currIndex);
            }
        }, 22);
    }

    public DisplayNode GetUI(string name)
    {
        return mRoot.GetUI(name);
    }

    public string BackgroundImageName
    {
        set
        {
            // Loads the image from the common folder and draws it centred on the row background
            // canvas.
            CommonUI.Display.Image image = LoaderUtils.LoadImage("/common/", value);
            UECanvas cavBg = mRoot.GetUI("cav_jinengkuang1") as UECanvas;
            cavBg.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
        }
    }

    public string SkillImageName
    {
        set
        {
            CommonUI.Display.Image image = LoaderUtils.LoadImage( "/icons/skill/icon/",value);
            UEImageBox img = mRoot.GetUI("img_jineng") as UEImageBox;
            if (image == null)
            {
                // When the named icon fails to load, the icon named "1" is used instead.
                image = LoaderUtils.LoadImage("/icons/skill/icon/", "1");
            }
            img.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
        }
    }


    public string SkillName
    {
        set
        {
            UELabel lbl = mRoot.GetUI("lbl_jinengming") as UELabel;
            lbl.Text = value;
        }
    }

    /// <summary>
    /// Sets the confirmed level and redraws the level text; TempSkillLevel draws the same text but
    /// changes only the running level.
    /// </summary>
    public int SkillLevel
    {
        set
        {
            level = value;
            UETextBoxHtml itbh = mRoot.GetUI("tbh_jinenglv") as UETextBoxHtml;
            itbh.RichTextLayer.SetString(UIUtils.FormatHtmlText(
                            "<font size='22' color='ffeeeb9e'>" +
                                "Lv." + value.ToString() +
                            "</font>"));
        }
    }

    public int TempSkillLevel
    {
        set
        {
            tempLevel = value;
            UETextBoxHtml itbh = mRoot.GetUI("tbh_jinenglv") as UETextBoxHtml;
            itbh.RichTextLayer.SetString(UIUtils.FormatHtmlText(
                            "<font size='22' color='ffeeeb9e'>" +
                                "Lv." + value.ToString() +
                            "</font>"));
        }
    }

    public int NeedGold
    {
        set
        {
            // The cost label's colour shows whether the player's current gold is below this value.
            bool need = GameDataManager.Instance.roleData.roleView.jinbi < value;
            UELabel lblGold = mRoot.GetUI("lbl_jinbishu") as UELabel;
            lblGold.Text = "" + value;
            if (need)
            {
                lblGold.SetTextColor(0xFF0000FF);
            }
            else
            {
                lblGold.SetTextColor(0xFFFFFFFF);
            }
        }
    }

    /// <summary>
    /// Set by the adapter; the touch handlers and level-up methods dereference it, so it must be
    /// set before the row takes input.
    /// </summary>
    public SkillConfig SkillItem { get;set; }
    /// <summary>
    /// Row index in the adapter, passed as the second key to every level-up table lookup.
    /// </summary>
    public int Index{ get; set; }
}



/// <summary>
/// Creates skill rows that share the tab and atlas flag, and fills each one from a SkillConfig and
/// its index.
/// </summary>
public class MFUISkillItemAdapter : MFUICollectionAdapter<SkillConfig>
{
    TabUISkillPro tabUISkill;
    private bool isAtlas;
    public MFUISkillItemAdapter(TabUISkillPro tabUISkill,bool isAtlas)
    {
        this.tabUISkill = tabUISkill;
        this.isAtlas = isAtlas;
    }
    public override CommonUI.Node.DisplayNode CreateItem()
    {
        return new MFUISkillItem(tabUISkill,isAtlas);
    }

    /// <summary>
    /// Leaves the row as it is when the data or the current hero is missing.
    /// </summary>
    public override void ParseData(CommonUI.Node.DisplayNode item, SkillConfig data,int dataIndex)
    {
        if (data == null)
        {
            return;
        }
        HeroData hero1 = tabUISkill.CurrHero;
        if (hero1 == null)
        {
            return;
        }
        // The default of 1 only survives when the hero has no level dictionary; with a dictionary
        // that lacks this skill, TryGetValue sets it to 0.
        int tempLevel = 1;
        if (hero1.heroSkillLevels != null)
        {
            hero1.heroSkillLevels.TryGetValue(data.ID, out tempLevel);
        }

        // Level-up entry for the next level, keyed by the data index, which is the same key the
        // row later uses through Index.
        SkillLevelUpConfigItem config = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(tempLevel + 1,dataIndex);
        MFUISkillItem ui = item as MFUISkillItem;
            ui.SkillImageName = data.Icon;
            ui.SkillName = data.Name;
            ui.SkillLevel = tempLevel;
            ui.NeedGold = 0;
            ui.SkillItem = data;
            ui.Index = dataIndex;
            // Odd rows get the second background image.
            if (dataIndex % 2 == 1)
            {
                ui.BackgroundImageName = "ui_common_jinengdi002";
            }

            int gold = config == null ? 0 : config.Spend;
            ui.NeedGold = gold;

            // The awaken skill is found by parsing the hero config's awaken skill string as a
            // skill ID. Below awaken state 2 it shows the special lock text; otherwise the normal
            // next-level checks apply.
            if (hero1.heroConfig.AwakenSkill.IsNotEmpty() && data.ID == int.Parse(hero1.heroConfig.AwakenSkill))
            {
                if (hero1.heroView.awakenState < 2)
                {
                    ui.LevelDisabledWithTip(config == null ? 0 : config.HeroLv, true);
                }
                else if (config == null || hero1.heroView.level < config.HeroLv)
                {
                    ui.LevelDisabled();
                }
            }
            else
            {
                // An unlearned skill whose first level needs a higher hero level shows the
                // required level with the cost and button hidden, and stops here.
                if (tempLevel <= 0 && config != null && hero1.heroView.level < config.HeroLv)
                {
                    ui.LevelDisabledWithTip(config.HeroLv, false);
                    return;
                }
                // Every other skill is only disabled when it has no next level or the hero level
                // is below that level's requirement.
                if (config == null || hero1.heroView.level < config.HeroLv)
                {
                    ui.LevelDisabled();
                }
            }
    }
   
}
