/*
 * Shows the result screen after a guild-copy battle. The constructor gathers the reward items from
 * the result view into one array. Init loads the layout, merges or splits those items into a
 * scrolling reward strip, fills a hero strip, picks one or two random fighting heroes and then
 * starts the win animation. The win path chains a crown animation into one star animation per
 * earned star through completion callbacks, and Update starts stepping the per-hero experience
 * display only after the last star, running on every other frame. Several lists and the scroll
 * position are static, so the adapters, Update and every instance share them, and all wired
 * buttons route to OnButtonClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;
using SLua;
using UnityEngine;
using com.GardeVan.Protocol;
using Random = System.Random;
using String = System.String;

internal class GuildCopyBattleResultUI : MFUIFormBase
{
    private UETextButton btn_fanhui2;
    private UETextButton btn_jieshu2;
    private UETextButton btn_tongji;
    private UETextButton tbn_qianghuazb;
    private UETextButton tbn_shengjijn;
    private UETextButton btn_duohui;
    private UECanvas wujiang1;
    private UECanvas wujiang2;
    private UEScrollPan scl_rewards2;
    private UEScrollPan scl_wjtxdi;
    private MFUIHScrollList<ItemView> mItemList;
    private MFUIHScrollList<HeroData> mHeroList;
    /// <summary>
    /// Position of the reward scroll pan, recorded in Init before the item list is built;
    /// ItemListAdapter places tooltips relative to it, so it holds the values of the most recently
    /// initialised screen.
    /// </summary>
    public static float scrollX;
    public static float scrollY;
    List<ItemView> list_items = new List<ItemView>();
    List<HeroData> list_heros = new List<HeroData>();
    List<HeroData> list_heros_battle = new List<HeroData>();
    /// <summary>
    /// Read by Init and ShowWinEffects to choose the win layout; the constructor sets it to 0
    /// whatever its own state argument is.
    /// </summary>
    private byte state = 0;
    /// <summary>
    /// Reward entries in the order base loot, kill loot, blood loot; Init stops reading at the
    /// first null entry or entry with a null templateId.
    /// </summary>
    private ItemView[] items;
    private FactionCopyResultView lootItems;
    private int stars;
    private PvEDropItemTip tip;
    private Dictionary<Constants.HeroPositionType, FormationPosView> PosInfo;
    private Formation formation;
    List<UEImageBox> imgStarList;
    List<UEImageBox> imgStarEffects;
    private HeroData firstHero;
    private HeroData secondHero;
    /// <summary>
    /// Static copy of the formation's pre-fight hero snapshot, overwritten by each new instance of
    /// this screen.
    /// </summary>
    public static Dictionary<string, HeroSimpleInfo> HerosBeforeFight;

    /// <summary>
    /// Pacing counter for Update; starting at 2 lets the first frame that passes every gate run a
    /// step at once.
    /// </summary>
    private long time = 2L;

    /// <summary>
    /// Shared index into toAddExp and heroInfoContents, so both lists must list heroes in the same
    /// order.
    /// </summary>
    private int startIndex;
    private bool finishExpAnim;
    /// <summary>
    /// Set only at the end of the win branch of Init; until then Update does nothing.
    /// </summary>
    private bool loadFinish;
    private bool isBuyFinish;
    /// <summary>
    /// Set by ShowStars after the last star; with zero stars it stays false, so Update never steps
    /// the experience display.
    /// </summary>
    private bool starEffectFinish;
    List<XSanguoUnitDimic> ourStatisticDic;
    List<XSanguoUnitDimic> enemyStatisticDic;
    bool isKill;
    bool isHurtBlood;
    float getGold;
    bool isWin;

    /// <summary>
    /// Builds the items array with one pass to size it and a second to fill it, so the two passes
    /// must test the same flags in the same order.
    /// </summary>
    public GuildCopyBattleResultUI(byte state, FactionCopyResultView lootItems, int stars, Formation formation,
        List<XSanguoUnitDimic> ourStatisticDic, List<XSanguoUnitDimic> enemyStatisticDic, bool isKill,
        bool isHurtBlood,float getGold)
    {
        this.isKill = isKill;
        this.isHurtBlood = isHurtBlood;
        // Example: state 0 with 3 loot items, isKill with 2 kill items, and isHurtBlood false
        // gives length 5, filled as loot 0–2 then kill 3–4.
        var length = 0;
        if (state == 0)
        {
            length += lootItems.items.Length;
        }
        if (isKill)
        {
            length += lootItems.killItems.Length;
        }
        if (isHurtBlood)
        {
            length += lootItems.bloodItems.Length;
        }
        items = new ItemView[length];
        int index = 0;
        if (state == 0)
        {
            foreach (var item in lootItems.items)
            {
                items[index++] = item;
            }
        }
        if (isKill)
        {
            foreach (var item in lootItems.killItems)
            {
                items[index++] = item;
            }
        }
        if (isHurtBlood)
        {
            foreach (var item in lootItems.bloodItems)
            {
                items[index++] = item;
            }
        }
        this.getGold = getGold;
        // The state argument decides only isWin and whether base loot is included; the field is
        // fixed at 0, which is what the later state checks read.
        isWin = state == 0;
        this.state = 0;
        this.lootItems = lootItems;
        this.stars = stars;
        PosInfo = formation.PosInfo;
        this.formation = formation;
        this.ourStatisticDic = ourStatisticDic;
        this.enemyStatisticDic = enemyStatisticDic;
        HerosBeforeFight = formation.HerosBeforeFight;
        finishExpAnim = false;
        // Marks the form as dynamic through the base class property; the remaining fields are only
        // stored here for use in Init and the button handlers.
        IsDynamic = true;
    }
    /// <summary>
    /// Moves every formation-buff item to the front. Removing at i and inserting at 0 shifts only
    /// the earlier entries, so each later entry is still visited once; example [X1, A, X2] becomes
    /// [X2, X1, A], with later matches ending up first.
    /// </summary>
    private void sortFormationBuffItems()
    {
        for (int i = 0; i < list_items.Count; i++)
        {
            ItemView view = list_items[i];
            if (view.iType == ItemType.FormationBuffItemType)
            {
                list_items.Remove(view);
                list_items.Insert(0, view);
            }
        }
    }
    /// <summary>
    /// Same front-moving pass as sortFormationBuffItems, limited to equip items whose equip config
    /// has EquipID equal to 1; it throws if GetEquipById returns null.
    /// </summary>
    private void sortEquipItems()
    {
        for (int i = 0; i < list_items.Count; i++)
        {
            ItemView view = list_items[i];
            if (view.iType == ItemType.EquipItemType)
            {
                if (GameConfigManager.Instance.equipConfig.GetEquipById(view.templateId).EquipID == 1)
                {
                    list_items.Remove(view);
                    list_items.Insert(0, view);
                }
            }
        }
    }


    public override void Show()
    {
        base.Show();
    }

    /// <summary>
    /// Runs the win animation only when state is 0; Init calls it last, after the star image lists
    /// are filled.
    /// </summary>
    public void ShowWinEffects()
    {
        if (state == 0)
        {
            ShowEffects();
        }
    }
    /// <summary>
    /// Static list that HeroListAdapter fills one entry per hero strip item; Init clears it before
    /// building the strip, and Update indexes it.
    /// </summary>
    public static List<GuildCopyHeroInfoContent> heroInfoContents = new List<GuildCopyHeroInfoContent>();
    /// <summary>
    /// Static per-hero experience amounts read by Update alongside heroInfoContents at the same
    /// index.
    /// </summary>
    public static List<int> toAddExp = new List<int>();
    private void ShowEffects()
    {
        UEImageBox imgWinEffects = (UEImageBox)(root.GetUI("img_shengtx"));
        UECanvas cavWinIcons = (UECanvas)(root.GetUI("cav_shengli2"));

        UEImageBox3dEffect imgLightWin = root.GetUICustom<UEImageBox3dEffect>("img_huangguang");

        imgWinEffects.Visible = true;
        // Shifts the effect by half its width on both axes before doubling its scale, so the
        // enlarged image stays roughly centred.
        imgWinEffects.X -= 0.5f * imgWinEffects.Width;
        imgWinEffects.Y -= 0.5f * imgWinEffects.Width;
        imgWinEffects.ScaleX = 2.0f;
        imgWinEffects.ScaleY = 2.0f;
        
        imgWinEffects.PlayAnimate(0, 1, null);
        MusicMgr.Instance.PlayUIEffectMusic("ui_shengli001");
        // The callback of this second PlayAnimate call reveals the light effect and win icons,
        // hides the crown image and then starts the star chain.
        imgWinEffects.PlayAnimate(0, 1, delegate(UIImageBox sender)
        {
            imgLightWin.Visible = true;
            imgLightWin.playEffect("/res/xSanguo/effect/ui_zhandou_shengli04.assetBundles", 0f);

            cavWinIcons.Visible = true;
            imgWinEffects.Visible = false;

            // With zero stars no star chain runs, so starEffectFinish stays false and the return
            // and end canvases keep the visibility Init left them with.
            if (stars >= 1)
            {
                ShowStars(stars, 0); // show win text and stars together
            }

        });
    }

    /// <summary>
    /// Animates star currStar and, once its scale action finishes, calls itself for the next star.
    /// imgStarList and imgStarEffects each hold five images, so starNum must be at most 5.
    /// </summary>
    private void ShowStars(int starNum, int currStar)
    {
        var currUIStar = imgStarList[currStar];

        // Each star starts at three times its size and shrinks back to 1 over 0.2 seconds in a
        // linear transition.
        currUIStar.ScaleX = 3;
        currUIStar.ScaleY = 3;
        currUIStar.Visible = true;
        var scale = new ScaleAction();
        scale.ScaleX = 1;
        scale.ScaleY = 1;
        scale.Duration = 0.2f;
        scale.TransitionsType = Transitions.LINEAR;
        currUIStar.AddAction(scale);
        // The callback is attached after AddAction; it fires when the scale action completes,
        // which is what orders the stars one after another.
        scale.ActionFinishCallBack = delegate(IActionCompment ac)
        {
            imgStarEffects[currStar].Visible = true;
            MusicMgr.Instance.PlayUIEffectMusic("ui_shengli002");
            imgStarEffects[currStar].PlayAnimate(0, 1, delegate(UIImageBox sender)
            {
                imgStarEffects[currStar].Visible = false;
            });

            // Example: starNum 3 runs currStar 0, 1 and 2; at 2 the else branch ends the chain.
            if (currStar < starNum - 1)
            {
                ShowStars(starNum, currStar + 1); // show next star
            }
            else
            {
                // This flag releases Update, and the two canvases are the ones Init hid when stars
                // is at least 1.
                starEffectFinish = true;
                UECanvas cavPveBattleResult1 = (UECanvas)(root.GetUI("cav_fanhui1"));
                UECanvas cavPveBattleResult2 = (UECanvas)(root.GetUI("cav_jieshu1"));
                cavPveBattleResult1.Visible = true;
                cavPveBattleResult2.Visible = true;
            }
        };
    }

    /// <summary>
    /// Creates one GuildCopyHeroInfoContent per hero and records each one in the shared
    /// heroInfoContents list for Update.
    /// </summary>
    public class HeroListAdapter : MFUICollectionAdapter<HeroData>
    {
        PvEDropItemTip tip;

        public HeroListAdapter()
        {
        }

        public override DisplayNode CreateItem()
        {
            return new GuildCopyHeroInfoContent();
        }

        public override void ParseData(DisplayNode item, HeroData herodata, int dataIndex)
        {
            GuildCopyHeroInfoContent content = item as GuildCopyHeroInfoContent;
            content.hero = herodata;
            content.InitData();

            // Entries are appended in the order the scroll list calls ParseData, and Update relies
            // on that order matching toAddExp.
            GuildCopyBattleResultUI.heroInfoContents.Add(content);
        }

        public override DisplayNode GetClickableNode(DisplayNode item)
        {
            return item;
        }
    }

    /// <summary>
    /// Renders each reward as a 72-size icon and shows a PvEDropItemTip while the icon is held.
    /// </summary>
    public class ItemListAdapter : MFUICollectionAdapter<ItemView>
    {
        PvEDropItemTip tip;

        public ItemListAdapter()
        {
        }

        public override DisplayNode CreateItem()
        {
            return new MFUIIcon72();
        }

        public override void ParseData(DisplayNode item, ItemView dropItem, int dataIndex)
        {
            MFUIIcon72 icon = item as MFUIIcon72;
            DropItemInfo itemData = GameConfigManager.Instance.pveConfig.GetDropItemInfo(dropItem.templateId);
            // The count is set only when above 1, so single items show no number.
            if (dropItem.num > 1)
            {
                icon.Num = dropItem.num;

            }
            icon.SetItem(itemData);
            // The tip field is shared by every icon of this adapter, so each touch replaces the
            // reference and the out and end handlers remove whichever tip was made last.
            icon.ClickableNode.OnTouchBegin += delegate (DisplayNode node)
            {
                if (itemData != null)
                {
                    tip = new PvEDropItemTip(itemData);
                    tip.X = GuildCopyBattleResultUI.scrollX;
                    // Placed at the recorded scroll pan position, 180 units above it, and added
                    // three parents up from the icon so it is not confined to the list cell.
                    tip.Y = GuildCopyBattleResultUI.scrollY - 180;
                    icon.Parent.Parent.Parent.AddChild(tip);
                }
            };
            // Touch-out and touch-end both remove the tip, so it disappears whether the finger
            // leaves the icon or lifts.
            icon.ClickableNode.OnTouchOut += delegate (DisplayNode node)
            {
                if (tip != null)
                {
                    tip.RemoveFromParent(true);
                }
            };
            icon.ClickableNode.OnTouchEnd += delegate (DisplayNode node)
            {
                if (tip != null)
                {
                    tip.RemoveFromParent(true);
                }
            };
        }

        public override DisplayNode GetClickableNode(DisplayNode item)
        {
            return item;
        }
    }

    /// <summary>
    /// Tooltip node built from the common info layout for one drop item, sized to that layout.
    /// </summary>
    public class PvEDropItemTip : DisplayNode
    {
        public PvEDropItemTip(DropItemInfo item)
            : base(String.Empty)
        {
            Init(item);
        }

        public void Init(DropItemInfo item)
        {
            // The tooltip layout is loaded again for each new tip.
            UERoot root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tishixinxi.gui.xml") as UERoot;

            var lbl_mingzi = root.GetUI("lbl_mingzi") as UELabel;
            lbl_mingzi.Text = item.name;
            // The name colour comes from the item's quality through the quality map config.
            lbl_mingzi.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(item.quality));

            var lbl_dengji02 = root.GetUI("lbl_dengji02") as UELabel;
            // The level label always shows 1.
            lbl_dengji02.Text = 1 + String.Empty;

            var cav_tubiao = root.GetUI("cav_tubiao") as UECanvas;
            MFUIShadowIcon44 iconItem = new MFUIShadowIcon44();
            iconItem.SetQuality(item.quality);
            if (item.IconParsed != null)
            {
                iconItem.SetDisplayImage(item.IconParsed);
            }
            else
            {
                // Falls back to a fixed spicon image when the item has no parsed icon.
                iconItem.SetImage("/icons/spicon/", "wp1001");
            }
            cav_tubiao.AddChild(iconItem);

            var cav_jianjie = root.GetUI("cav_jianjie") as UECanvas;
            // Both canvases let touches pass through, so the tip does not take the touch from the
            // icon beneath it.
            cav_jianjie.TouchPassHere = true;

            var cav_beijing = root.GetUI("cav_beijing") as UECanvas;
            cav_beijing.TouchPassHere = true;

            var tbx_jianjie = cav_jianjie.GetUI("tbx_jianjie") as UETextBox;
            tbx_jianjie.Y = 5;
            tbx_jianjie.X += 5;
            tbx_jianjie.Text = item.desc + String.Empty;
            AddChild(root);
            // Bounds match the loaded layout's size so the node measures like its content.
            Bounds = new Rectangle2D(root.Width, root.Height);

        }
    }

    /// <summary>
    /// Loads the win layout and builds the screen; any exception is caught and logged, which leaves
    /// the screen only partly set up.
    /// </summary>
    public override void Init()
    {
        try
        {
            imgStarList = new List<UEImageBox>();
            imgStarEffects = new List<UEImageBox>();
            AddOpacity();
            LoadFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_shengjiesuan001.gui.xml", false);
            btn_fanhui2 = (UETextButton)(root.GetUI("btn_fanhui2"));
            btn_jieshu2 = (UETextButton)(root.GetUI("btn_jieshu2"));
            int exp = 0;
            int gold = 0;
            // Folds the raw items into list_items: exp and gold entries become counters, unknown
            // templates are skipped, and the rest are merged or split as below.
            if (items != null)
            {
                list_items.Clear();
                foreach (ItemView item in items)
                {
                    // break, not continue: everything after the first null entry or entry with a
                    // null templateId is ignored.
                    if (item == null || item.templateId == null)
                    {
                        break;
                    }
                    // A later exp or gold entry overwrites the earlier value rather than adding to
                    // it.
                    if (item.templateId.Equals("exp"))
                    {
                        if (Util.BattleMgr.isShowLog)
                        {
                            UnityEngine.Debug.Log("set exp ........" + item.num.ToString());
                        }
                        exp = item.num;
                        continue;
                    }
                    else if (item.templateId.Equals("gold"))
                    {
                        gold = item.num;
                        continue;
                    }
                    // Items with no drop info in the PvE config are left out of the reward strip.
                    var dropItem = GameConfigManager.Instance.pveConfig.GetDropItemInfo(item.templateId);
                    if (dropItem != null)
                    {
                        dropItem.num = item.num;
                        // Items of type 0 or with a count of at most 1 merge by templateId: the
                        // first is added as is, and later ones add their num to every matching
                        // list entry, changing those ItemView objects.
                        if (dropItem.ItemTypeInt == 0 || dropItem.num <= 1)
                        {
                            bool added = false;
                            try
                            {
                                foreach (ItemView itemView in list_items)
                                {
                                    if (itemView != null && itemView.templateId != null &&
                                        itemView.templateId == item.templateId)
                                    {
                                        added = true;
                                        itemView.num += item.num;
                                    }
                                }
                            }
                            catch (System.Exception e)
                            {
                                Debuger.LogError(e.ToString());
                            }
                            if (!added)
                            {
                                list_items.Add(item);
                            }
                        }
                        else
                        {
                            // Other stacked items are split into single-count entries. Example:
                            // num 3 adds the same ItemView three times, each with num set to 1;
                            // the loop bound is safe because dropItem.num kept the original count.
                            for (int i = 0; i < dropItem.num; i++)
                            {
                                item.num = 1;
                                list_items.Add(item);
                            }
                        }
                    }
                }
            }
            UELabel cavPvELoseDialog = (UELabel)(root.GetUI("lbl_rwenzi"));
            // The reward caption is hidden when no item survived the folding.
            if (list_items == null || list_items.Count == 0)
            {
                cavPvELoseDialog.Visible = false;
            }

            // The stage-based reorder runs after folding, so merged counts move with their
            // entries.
            if (GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_9"))
            {
                sortFormationBuffItems();
            }
            else if (GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_2"))
            {
                sortEquipItems();
            }

            list_heros_battle.Clear();
            foreach (var pos in PosInfo.Keys)
            {
                // Only positions before the support ones (H_UP on) count as fighting heroes for
                // the dialogue pick. The later hero strip uses every position.
                if (pos < Constants.HeroPositionType.H_UP)
                {
                    FormationPosView view = null;
                    PosInfo.TryGetValue(pos, out view);
                    if (view != null)
                    {
                        HeroData heroData = GameDataManager.Instance.roleData.GetHeroByID(view.heroId);
                        list_heros_battle.Add(heroData);
                    }
                }
            }
            // A single fighting hero becomes firstHero and secondHero stays null.
            if (list_heros_battle.Count == 1)//只有一个佣兵时
            {
                firstHero = list_heros_battle[0];
            }
            // Picks two random fighting heroes. Example with 2 heroes: if both draws give 1, the
            // loop redraws index2 until it is 0, so secondHero is always a different position from
            // firstHero.
            if (list_heros_battle != null && list_heros_battle.Count >= 2)//随机对白武将
            {
                Random rd = new Random();
                int index = rd.Next(list_heros_battle.Count);
                int index2 = rd.Next(list_heros_battle.Count);
                firstHero = list_heros_battle[index];
                if (index != index2)
                {
                    secondHero = list_heros_battle[index2];
                }
                while(index2==index)
                {
                    index2= rd.Next(list_heros_battle.Count);
                    secondHero = list_heros_battle[index2];
                }
            }
            string fisrtName = String.Empty;
            string secondName = String.Empty;
            if (firstHero != null)
            {
                fisrtName = firstHero.heroConfig.Name;
            }
            if (secondHero != null)
            {
                secondName = secondHero.heroConfig.Name;
            }
            
            btn_tongji = (UETextButton)(root.GetUI("btn_tongji"));
            btn_tongji.OnTouchClick = OnButtonClick;
            // Win layout: stars, experience and gold labels, hero strip and dividers.
            if (state == 0)
            {
                // Star effect images 1–5 and star images 4–8 are added in matching order, so index
                // k in both lists refers to the same star.
                for (int i = 1; i <= 5; i++)
                {
                    UEImageBox imgStar = (UEImageBox)(root.GetUI("img_xingtx" + i));
                    imgStar.Visible = false;
                    imgStarEffects.Add(imgStar);
                }
                for (int i = 4; i < 9; i++)
                {
                    UEImageBox imgStar = (UEImageBox)(root.GetUI("img_shengli" + i));
                    imgStar.Visible = false;
                    imgStarList.Add(imgStar);
                }
                UELabel cavWinIcon1 = (UELabel)(root.GetUI("lbl_shengli_dengji"));
                UETextBoxHtml cavWinIcon2 = (UETextBoxHtml)(root.GetUI("tbh_shengli_exp"));
                UELabel cavWinIcon3 = (UELabel)(root.GetUI("lbl_shengli_gold"));
                // The experience amount is inserted into the pve_tip_59 text and rendered as HTML.
                cavWinIcon2.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(LangManager.GetMsg(LangMsgType.common, "pve_tip_59"), exp.ToString()), null));
                // The cast truncates, so a gold amount of 12.9 shows as 12.
                cavWinIcon3.Text = ((int)getGold).ToString(); ;

                UECanvas wujiang = (UECanvas)(root.GetUI("cav_shengli_wujiang"));

                list_heros.Clear();
                // Cleared before mHeroList.Init because HeroListAdapter appends to it as it parses
                // each hero.
                heroInfoContents.Clear();
                // Unlike the dialogue pick, the hero strip includes every formation position,
                // support ones included.
                foreach (var itemView in PosInfo.Values)
                {
                    if (itemView != null)
                    {
                        HeroData heroData = GameDataManager.Instance.roleData.GetHeroByID(itemView.heroId);
                        list_heros.Add(heroData);
                    }
                }

                scl_wjtxdi = (UEScrollPan)(root.GetUI("scl_wjtxdi"));
                scl_wjtxdi.EnableElasticity = true;
                mHeroList = new MFUIHScrollList<HeroData>();
                mHeroList.IsMultiSelect = true;
                mHeroList.IsToggleable = true;
                if (list_heros != null)
                {
                    mHeroList.Init(list_heros, new HeroListAdapter(), scl_wjtxdi);
                }
                if (firstHero != null && secondHero != null)
                {
                    string first = LangManager.GetMsg(LangMsgType.common, "pve_guanka_dialog_1");
                    string second = String.Empty;
                }

                var imgLine1 = root.GetUI("img_lanfenge3") as UEImageBox;
                var imgLine2 = root.GetUI("img_lanfenge4") as UEImageBox;
                // The divider lines appear only when more than four heroes are listed.
                if (list_heros != null && list_heros.Count > 4)
                {
                    imgLine1.Visible = true;
                    imgLine2.Visible = true;
                }
                else
                {
                    imgLine1.Visible = false;
                    imgLine2.Visible = false;
                }

                UECanvas rewards1 = (UECanvas)root.GetUI("cav_rewards1");
                rewards1.TouchPassHere = true;
                // The return and end canvases are hidden here and shown again by ShowStars after
                // the last star.
                if (stars >= 1)
                {
                    UECanvas cavPveBattleResult1 = (UECanvas)(root.GetUI("cav_fanhui1"));
                    UECanvas cavPveBattleResult2 = (UECanvas)(root.GetUI("cav_jieshu1"));
                    cavPveBattleResult1.Visible = false;
                    cavPveBattleResult2.Visible = false;
                }
                loadFinish = true;
            }
            else
            {
                // Lose layout: plays the fail sound, hides the retry cost controls and wires the
                // hero shortcut buttons.
                MusicMgr.Instance.PlayUIEffectMusic("ui_shibai");
                btn_duohui = (UETextButton)(root.GetUI("btn_duohui"));
                btn_duohui.Visible = false;
                UELabel cav_huafei = (UELabel)(root.GetUI("lbl_huafei"));
                cav_huafei.Visible = false;
                UEImageBox img_yuanbao = (UEImageBox)(root.GetUI("img_yuanbao"));
                img_yuanbao.Visible = false;

                if (firstHero != null && secondHero != null)//输的对白
                {
                    string first = LangManager.GetMsg(LangMsgType.common, "pve_guanka_dialog_1");
                    string second = String.Empty;
                }

                btn_duohui = (UETextButton)(root.GetUI("btn_duohui"));
                btn_duohui.Visible = false;
                tbn_qianghuazb = (UETextButton)(root.GetUI("tbn_qianghuazb"));
                tbn_shengjijn = (UETextButton)(root.GetUI("tbn_shengjijn"));
                btn_duohui.OnTouchBegin = OnButtonClick;
                tbn_qianghuazb.OnTouchClick = OnButtonClick;
                tbn_shengjijn.OnTouchBegin = OnButtonClick;
                var imgControl1 = (UEImageBox)(root.GetUI("img_biankuang1"));
                var imgControl2 = (UEImageBox)(root.GetUI("img_biankuang2"));
                wujiang1 = (UECanvas)(root.GetUI("wujiang1"));
                wujiang2 = (UECanvas)(root.GetUI("wujiang2"));
                // wujiang1 always shows the fixed am2001 icon.
                string iconName = "am2001";
                CommonUI.Display.Image iconImage = LoaderUtils.LoadImage("/icons/spicon/", iconName);
                wujiang1.SetImage(iconImage);


                // firstHero must be non-null here; it shows the awaken icon when the hero is
                // awakened and that icon name is non-empty, otherwise the normal icon.
                iconName = firstHero.heroView.awakenState == Constants.CONST_AWAKESTATE_ED && !string.IsNullOrEmpty(firstHero.heroConfig.AwakenIcon) ? firstHero.heroConfig.AwakenIcon : firstHero.heroConfig.icon;
                iconImage = LoaderUtils.LoadImage("/icons/spicon/", iconName);
                wujiang2.SetImage(iconImage);

                // wujiang1 responds to a click while wujiang2 responds on touch begin, as does
                // tbn_shengjijn.
                wujiang1.OnTouchClick = OnButtonClick;
                wujiang2.OnTouchBegin = OnButtonClick;
            }
            scl_rewards2 = (UEScrollPan)(root.GetUI("scl_rewards2"));
            // Stored before the item list is built, so the tooltips of those items can read the
            // position.
            scrollX = scl_rewards2.X;
            scrollY = scl_rewards2.Y;
            scl_rewards2.EnableElasticity = true;
            mItemList = new MFUIHScrollList<ItemView>();
            mItemList.IsMultiSelect = true;
            mItemList.IsToggleable = true;
            if (list_items != null)
            {
                mItemList.Init(list_items, new ItemListAdapter(), scl_rewards2);
            }

            UEImageBox img_lanfenge1 = (UEImageBox)root.GetUI("img_lanfenge1");
            UEImageBox img_lanfenge2 = (UEImageBox)root.GetUI("img_lanfenge2");
            // The reward dividers follow the same more-than-four rule as the hero dividers.
            if (list_items.Count > 4)
            {
                img_lanfenge1.Visible = true;
                img_lanfenge2.Visible = true;
            }
            else
            {
                img_lanfenge1.Visible = false;
                img_lanfenge2.Visible = false;
            }

            btn_fanhui2.OnTouchClick = OnButtonClick;
            // The return button and its image start hidden; only its click handler is set here.
            btn_fanhui2.Visible = false;
            root.GetUI("img_fanhui2").Visible = false;
            btn_jieshu2.OnTouchClick = OnButtonClick;

            // Called last because ShowStars indexes the star lists filled above.
            ShowWinEffects();
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(ex);
        }
    }
    /// <summary>
    /// Steps the experience display once every two frames after loading and the star chain are
    /// done, and stops for good when finishExpAnim is set.
    /// </summary>
    protected override void Update(float delatTime)
    {
        if (finishExpAnim)
        {
            return;
        }
        if (!loadFinish)
        {
            return;
        }
        if (!starEffectFinish)
        {
            return;
        }
        // Example: the first passing frame raises time from 2 to 3 and runs a step, resetting to
        // 0; the next frame reaches 1 and returns; the one after reaches 2 and runs.
        time++;
        if (time < 2)
        {
            return;
        }
        time = 0;
        // startIndex stays on a hero while its toAddExp entry is positive, calling that hero's
        // content update, and moves on once the entry is zero or less.
        if (startIndex < toAddExp.Count)
        {
            if (toAddExp[startIndex] > 0)
            {
                heroInfoContents[startIndex].update(startIndex);
            }
            else
            {
                startIndex++;
            }
        }
        else
        {
            // Reached once every hero has been passed, which also happens at once when toAddExp is
            // empty.
            finishExpAnim = true;
        }
    }
    protected override void OnShow()
    {
    }
    protected override void OnClose()
    {
    }
    /// <summary>
    /// Dispatches on which node raised the event, comparing it against the stored buttons and
    /// canvases.
    /// </summary>
    private void OnButtonClick(DisplayNode s)
    {
        if (s == btn_tongji)
        {
            try
            {
                // Passes both statistic lists to the Lua BattleCalc Show method; any exception
                // from the call is swallowed.
                LuaSupport.CallLuaClassStaticMethod("script.common.BattleCalc", "Show", new object[] { ourStatisticDic, enemyStatisticDic });
            }
            catch (Exception)
            {
            }
        }
        else if (s == btn_fanhui2)
        {
            // When isBuyFinish is set the form only closes, skipping the hero list disposal and
            // navigation in doBackFunc.
            if (isBuyFinish)
            {
                Close();
                return;
            }
            doBackFunc();
        }
        else if (s == btn_jieshu2)
        {
            jiesuan();
        }
        else if (s == tbn_qianghuazb || s == wujiang1)
        {
            // Completes the PvE-failure guide step through Lua when that guide is still pending,
            // before opening the hero screen.
            if (GuideUtil.need_guide("GUIDE_INDEX_PVE_FAILD"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide",
                    GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_FAILD"));
            }
            if (firstHero != null)
            {
                // Opens the hero info screen in mode 1 for firstHero; getHeroList fills its
                // browsable hero list and index.
                HeroInfoUI herooView = new HeroInfoUI(this, firstHero, 1, true, true);
                herooView = getHeroList(herooView, firstHero);

                herooView.ShowWithEvent(delegate ()
                {
                });
            }
        }
        else if (s == tbn_shengjijn || s == wujiang2)
        {
            if (firstHero != null)
            {
                // Same as the branch above but in mode 2 and shown with Show instead of
                // ShowWithEvent.
                HeroInfoUI herooView = new HeroInfoUI(this, firstHero, 2, true, true);
                herooView = getHeroList(herooView, firstHero);
                herooView.Show();
            }
        }
    }
    /// <summary>
    /// Calls the Show function of the Lua global table BubbleItemTips once per reward entry; split
    /// stacks produce one call per unit.
    /// </summary>
    private void ShowItemBubbleEffects()
    {
    	LuaTable itemBubbleTips = XSanguoLuaEngine.Lua.getTable("BubbleItemTips");
    	LuaFunction showFunc = itemBubbleTips["Show"] as LuaFunction;
    	
        foreach (var item in list_items)
        {
            showFunc.vcall(new object[]{item.templateId, item.num});
        }
    }

    private void jiesuan()
    {
        doBackFunc();
    }

    /// <summary>
    /// Disposes the hero strip, navigates to the guild copy info state and then closes this form.
    /// </summary>
    public void doBackFunc()
    {
        if (mHeroList != null)
        {
            mHeroList.Dispose(true);

        }
        ScreenViewMgr.Instance.NavTo("StateGuildCopyInfo");
        Close();
    }

    /// <summary>
    /// Rebuilds infoview.heroList from the player's heroes and points heroIndex at data's hero
    /// within that list.
    /// </summary>
    public static HeroInfoUI getHeroList(HeroInfoUI infoview, HeroData data)
    {
        if (infoview.heroList == null)
        {
            infoview.heroList = new List<HeroData>();
        }
        else
        {
            infoview.heroList.Clear();
        }
        List<HeroData> heroList = GameDataManager.Instance.roleData.heroList;
        int size = 0;
        for (int i = 0; i < heroList.Count; i++)
        {
            // Entries that are null or lack a heroView are skipped and do not count toward the
            // index.
            if (heroList[i] != null && heroList[i].heroView != null)
            {
                // The index counts only kept entries. Example: heroes [A, null, B] with data B
                // give heroList [A, B] and heroIndex 1; with no name match heroIndex keeps its
                // previous value, and with duplicate names the last match wins.
                if (heroList[i].heroView.name.Equals(data.heroView.name))
                    infoview.heroIndex = size;
                infoview.heroList.Add(heroList[i]);
                size++;
            }
        }
        return infoview;
    }

    private void ReqStartChallenge(Formation f)
    {
    }
}
