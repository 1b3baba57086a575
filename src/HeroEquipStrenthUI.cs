/*
 * A pop-up for one hero that shows each equipped item in its slot with its strength level, the
 * role's strength cap and the total money needed to raise every item to that cap. Pressing the
 * one-click button records every item's current level in oldLevelMap and then sends a single
 * levelupAll request. The reply starts a chain of slot animations in a fixed order: head,
 * decoration, clothes, weapon, shoe, then horse or treasure. Each step starts only when the
 * previous animation finishes. Closing stays disabled until the chain ends, and then the button is
 * turned into a close button.
 */
using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Node;

internal class HeroEquipStrenthUI : MFUIFormBase
{

    private UETextButton btn_guanbi;

    private UETextButton btn_yjqz;

    /// <summary>
    /// Slot canvases by index: 0 head, 1 decoration, 2 clothes, 3 weapon, 4 shoe, 5 shared by horse
    /// and treasure. The effects array uses the same indices.
    /// </summary>
    private UECanvas[] cavs;

    /// <summary>
    /// Seven slot background images; only indices 5 and 6 are changed later, and they are toggled
    /// against each other.
    /// </summary>
    private UEImageBox[] imgs;

    private UEImageBox[] effects;

    private UELabel lbl_tishi002;

    private UELabel lbl_tishi005;

    private HeroData hero;

    /// <summary>
    /// Read once at construction from the config for the role's current level, so it keeps that
    /// value while the form is open. It caps the cost sum and is the level written onto icons after
    /// their animation.
    /// </summary>
    private int maxStrengthLevel;

    private TabUIHeroValue tabUIHeroValue;

    /// <summary>
    /// Built on each button press just before the request, keyed by equip id. isSameEquip reads it,
    /// and isSameEquip is only reached from the request callback, so the map has been set by then.
    /// </summary>
    private Dictionary<string, int> oldLevelMap;

    public HeroEquipStrenthUI(HeroData hero, TabUIHeroValue tabUIHeroValue)
    {
        IsFullScreen = false;
        // Tapping outside closes the form until the upgrade chain switches this off while its
        // animations run.
        IsClickClose = true;
        this.hero = hero;
        maxStrengthLevel = GameDataManager.Instance.roleData.GetRoleLevelUpConfig(GameDataManager.Instance.roleData.roleView.level).StrengMax;
        this.tabUIHeroValue = tabUIHeroValue;
    }

	public override void Init()
	{
		AddOpacity();
        LoadFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_yijianqiangzhuang.gui.xml", true);
    }

    protected override void OnInit()
    {
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        btn_yjqz = root.GetUI("btn_yjqz") as UETextButton;
        btn_guanbi.OnTouchClick = delegate
        {
            Close();
        };
        btn_yjqz.OnTouchClick = OnButtonStrenthClick;
        cavs = new UECanvas[6];
        cavs[0] = root.GetUI("cav_tou") as UECanvas;
        cavs[1] = root.GetUI("cav_shi") as UECanvas;
        cavs[2] = root.GetUI("cav_yi") as UECanvas;
        cavs[3] = root.GetUI("cav_wu") as UECanvas;
        cavs[4] = root.GetUI("cav_xie") as UECanvas;
        cavs[5] = root.GetUI("cav_bao") as UECanvas;
        imgs = new UEImageBox[7];
        imgs[0] = root.GetUI("img_toubu") as UEImageBox;
        imgs[1] = root.GetUI("img_shipin") as UEImageBox;
        imgs[2] = root.GetUI("img_yifu") as UEImageBox;
        imgs[3] = root.GetUI("img_wuqi") as UEImageBox;
        imgs[4] = root.GetUI("img_xiezi") as UEImageBox;
        imgs[5] = root.GetUI("img_baowu") as UEImageBox;
        imgs[6] = root.GetUI("img_mapi") as UEImageBox;
        effects = new UEImageBox[6];
        effects[0] = root.GetUI("img_toutx") as UEImageBox;
        effects[1] = root.GetUI("img_shitx") as UEImageBox;
        effects[2] = root.GetUI("img_yitx") as UEImageBox;
        effects[3] = root.GetUI("img_wutx") as UEImageBox;
        effects[4] = root.GetUI("img_xietx") as UEImageBox;
        effects[5] = root.GetUI("img_baotx") as UEImageBox;
        lbl_tishi002 = root.GetUI("lbl_tishi002") as UELabel;
        lbl_tishi005 = root.GetUI("lbl_tishi005") as UELabel;
        // Builds one icon per equipped item and places it on the canvas for its type.
        for (int i = 0; i < hero.equips.Length; i++)
        {
            EquipsItemData equipsItemData = hero.equips[i];
            // An empty slot anywhere in the array toggles images 5 and 6: a hero whose config has
            // IsSolo == 1 shows img_mapi, any other hero shows img_baowu. Every empty slot sets
            // the same pair, so several empty slots give the same result as one.
            if (equipsItemData == null)
            {
                if (hero.heroConfig.IsSolo == 1)
                {
                    imgs[5].Visible = false;
                    imgs[6].Visible = true;
                }
                else
                {
                    imgs[5].Visible = true;
                    imgs[6].Visible = false;
                }
                continue;
            }
            MFUIIcon88 mFUIIcon = new MFUIIcon88();
            mFUIIcon.SetItem(equipsItemData);
            mFUIIcon.hideYinying();
            // The level is shown in both branches; items already at or above the cap also get
            // SetStrengthIdentify(false).
            if (equipsItemData.equipView.level < GameDataManager.Instance.roleData.GetRoleLevelUpConfig(GameDataManager.Instance.roleData.roleView.level).StrengMax)
            {
                mFUIIcon.ShowStrenthLvl(equipsItemData.equipView.level);
            }
            else
            {
                mFUIIcon.ShowStrenthLvl(equipsItemData.equipView.level);
                mFUIIcon.SetStrengthIdentify(false);
            }
            switch (equipsItemData.equipView.type)
            {
                // Horse and treasure both go to canvas 5, which is why showEffect treats them as
                // one step and reads a different child index there.
                case com.GardeVan.Protocol.EquipType.EquipTypeClothes:
                    cavs[2].AddChild(mFUIIcon);
                    break;
                case com.GardeVan.Protocol.EquipType.EquipTypeDecoration:
                    cavs[1].AddChild(mFUIIcon);
                    break;
                case com.GardeVan.Protocol.EquipType.EquipTypeHead:
                    cavs[0].AddChild(mFUIIcon);
                    break;
                case com.GardeVan.Protocol.EquipType.EquipTypeHorse:
                    cavs[5].AddChild(mFUIIcon);
                    break;
                case com.GardeVan.Protocol.EquipType.EquipTypeShoe:
                    cavs[4].AddChild(mFUIIcon);
                    break;
                case com.GardeVan.Protocol.EquipType.EquipTypeTreasure:
                    cavs[5].AddChild(mFUIIcon);
                    break;
                case com.GardeVan.Protocol.EquipType.EquipTypeWeapon:
                    cavs[3].AddChild(mFUIIcon);
                    break;
            }
            int level = GameDataManager.Instance.roleData.roleView.level;
            if (equipsItemData.equipView.level < GameDataManager.Instance.roleData.GetRoleLevelUpConfig(level).StrengMax)
            {
                mFUIIcon.ShowStrenthLvl(equipsItemData.equipView.level);
            }
            else
            {
                mFUIIcon.ShowStrenthLvl(equipsItemData.equipView.level);
                mFUIIcon.SetStrengthIdentify(false);
            }
        }
        // lbl_tishi002 shows the cap, and lbl_tishi005 shows the summed cost of reaching the cap.
        lbl_tishi002.Text = GameDataManager.Instance.roleData.GetRoleLevelUpConfig(GameDataManager.Instance.roleData.roleView.level).StrengMax.ToString();
        lbl_tishi005.Text = GetStrenthMoney().ToString();
        // When the role's jinbi is below that cost, the cost label is switched to a different text
        // color.
        if (GameDataManager.Instance.roleData.roleView.jinbi < GetStrenthMoney())
        {
            lbl_tishi005.SetTextColor(4278190335u);
        }
    }

    private void OnButtonStrenthClick(DisplayNode sender)
    {
        // Pressing the button completes a pending equip-strength guide step through the Lua
        // GuideUtil module.
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[1] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_EQUIP_STRENGTH") });
        }
        // Records levels before the request so that the reply can be compared against them.
        // Dictionary.Add throws if two equipped items share an id.
        oldLevelMap = new Dictionary<string, int>();
        EquipsItemData[] array = hero.equips;
        foreach (EquipsItemData equipsItemData in array)
        {
            if (equipsItemData != null)
            {
                oldLevelMap.Add(equipsItemData.equipView.id, equipsItemData.equipView.level);
            }
        }
        // All slots are upgraded by one server call. The callback always starts the animation
        // chain at the head slot, whatever the reply contains.
        EquipSession.levelupAll(hero.heroView.id, delegate (com.GardeVan.Protocol.EquipLevelEntity[] ret)
        {
            showEffect(com.GardeVan.Protocol.EquipType.EquipTypeHead, ret);
        });
    }

    /// <summary>
    /// Finds the first non-null equipped item of the given type and uses its recorded old level, or
    /// 0 if it was not recorded. Returns true if any reply entry with the same id has a higher
    /// level. Example: old level 5 and a reply entry at level 8 gives 8 - 5 = 3 &gt; 0, so true; a
    /// reply entry at 5 gives false. The break means only the first item of that type is checked,
    /// and a type with no equipped item gives false.
    /// </summary>
    private bool isSameEquip(com.GardeVan.Protocol.EquipType type, com.GardeVan.Protocol.EquipLevelEntity[] ret)
    {
        for (int i = 0; i < hero.equips.Length; i++)
        {
            EquipsItemData equipsItemData = hero.equips[i];
            if (equipsItemData != null && equipsItemData.equipView.type == type)
            {
                int num = 0;
                if (oldLevelMap.ContainsKey(equipsItemData.equipView.id))
                {
                    num = oldLevelMap[equipsItemData.equipView.id];
                }
                for (int j = 0; j < ret.Length; j++)
                {
                    if (ret[j] != null && ret[j].id.Equals(equipsItemData.equipView.id) && ret[j].level - num > 0)
                    {
                        return true;
                    }
                }
                break;
            }
        }
        return false;
    }

    /// <summary>
    /// Each call handles one slot and then calls itself for the next slot. If the slot's item went
    /// up, the next call is made from the animation's completion callback, so the effects play one
    /// after another. If not, the next call is made at once. Buttons and tap-to-close stay disabled
    /// until the last case re-enables them.
    /// </summary>
    private void showEffect(com.GardeVan.Protocol.EquipType type, com.GardeVan.Protocol.EquipLevelEntity[] ret)
    {
        // The "strengthening" button text is set again on every step of the chain; only the final
        // step replaces it.
        btn_yjqz.SetButtonText(LangManager.GetMsg(LangMsgType.Role, "equip_strengthing_btn_text"));
        btn_guanbi.Enable = false;
        IsClickClose = false;
        btn_yjqz.Enable = false;
        switch (type)
        {
            case com.GardeVan.Protocol.EquipType.EquipTypeHead:
                if (isSameEquip(com.GardeVan.Protocol.EquipType.EquipTypeHead, ret))
                {
                    MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengji");
                    effects[0].Visible = true;
                    // When the animation finishes, the icon is assumed to be child 1 of the
                    // canvas. It is set to maxStrengthLevel rather than the level in the reply,
                    // and then marked with SetStrengthIdentify(false).
                    effects[0].PlayAnimate(0, 1, delegate
                    {
                        (cavs[0].GetChildAt(1) as MFUIIcon88).ShowStrenthLvl(maxStrengthLevel);
                        (cavs[0].GetChildAt(1) as MFUIIcon88).SetStrengthIdentify(false);
                        effects[0].Visible = false;
                        showEffect(com.GardeVan.Protocol.EquipType.EquipTypeDecoration, ret);
                    });
                    break;
                }
                showEffect(com.GardeVan.Protocol.EquipType.EquipTypeDecoration, ret);
                break;
            case com.GardeVan.Protocol.EquipType.EquipTypeDecoration:
                if (isSameEquip(com.GardeVan.Protocol.EquipType.EquipTypeDecoration, ret))
                {
                    MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengji");
                    effects[1].Visible = true;
                    effects[1].PlayAnimate(0, 1, delegate
                    {
                        (cavs[1].GetChildAt(1) as MFUIIcon88).ShowStrenthLvl(maxStrengthLevel);
                        (cavs[1].GetChildAt(1) as MFUIIcon88).SetStrengthIdentify(false);
                        effects[1].Visible = false;
                        showEffect(com.GardeVan.Protocol.EquipType.EquipTypeClothes, ret);
                    });
                    break;
                }
                showEffect(com.GardeVan.Protocol.EquipType.EquipTypeClothes, ret);
                break;
            case com.GardeVan.Protocol.EquipType.EquipTypeClothes:
                if (isSameEquip(com.GardeVan.Protocol.EquipType.EquipTypeClothes, ret))
                {
                    MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengji");
                    effects[2].Visible = true;
                    effects[2].PlayAnimate(0, 1, delegate
                    {
                        (cavs[2].GetChildAt(1) as MFUIIcon88).ShowStrenthLvl(maxStrengthLevel);
                        (cavs[2].GetChildAt(1) as MFUIIcon88).SetStrengthIdentify(false);
                        effects[2].Visible = false;
                        showEffect(com.GardeVan.Protocol.EquipType.EquipTypeWeapon, ret);
                    });
                    break;
                }
                showEffect(com.GardeVan.Protocol.EquipType.EquipTypeWeapon, ret);
                break;
            case com.GardeVan.Protocol.EquipType.EquipTypeWeapon:
                if (isSameEquip(com.GardeVan.Protocol.EquipType.EquipTypeWeapon, ret))
                {
                    MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengji");
                    effects[3].Visible = true;
                    effects[3].PlayAnimate(0, 1, delegate
                    {
                        (cavs[3].GetChildAt(1) as MFUIIcon88).ShowStrenthLvl(maxStrengthLevel);
                        (cavs[3].GetChildAt(1) as MFUIIcon88).SetStrengthIdentify(false);
                        effects[3].Visible = false;
                        showEffect(com.GardeVan.Protocol.EquipType.EquipTypeShoe, ret);
                    });
                    break;
                }
                showEffect(com.GardeVan.Protocol.EquipType.EquipTypeShoe, ret);
                break;
            case com.GardeVan.Protocol.EquipType.EquipTypeShoe:
                if (isSameEquip(com.GardeVan.Protocol.EquipType.EquipTypeShoe, ret))
                {
                    MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengji");
                    effects[4].Visible = true;
                    effects[4].PlayAnimate(0, 1, delegate
                    {
                        (cavs[4].GetChildAt(1) as MFUIIcon88).ShowStrenthLvl(maxStrengthLevel);
                        (cavs[4].GetChildAt(1) as MFUIIcon88).SetStrengthIdentify(false);
                        effects[4].Visible = false;
                        showEffect(com.GardeVan.Protocol.EquipType.EquipTypeHorse, ret);
                    });
                    break;
                }
                showEffect(com.GardeVan.Protocol.EquipType.EquipTypeHorse, ret);
                break;
            // Final step of the chain. A horse or treasure sits in canvas 5, so either type
            // upgrading plays effect 5. Its icon is read from child 2 instead of child 1.
            case com.GardeVan.Protocol.EquipType.EquipTypeTreasure:
            case com.GardeVan.Protocol.EquipType.EquipTypeHorse:
                if (isSameEquip(com.GardeVan.Protocol.EquipType.EquipTypeHorse, ret) || isSameEquip(com.GardeVan.Protocol.EquipType.EquipTypeTreasure, ret))
                {
                    MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengji");
                    effects[5].Visible = true;
                    effects[5].PlayAnimate(0, 1, delegate
                    {
                        (cavs[5].GetChildAt(2) as MFUIIcon88).ShowStrenthLvl(maxStrengthLevel);
                        (cavs[5].GetChildAt(2) as MFUIIcon88).SetStrengthIdentify(false);
                        effects[5].Visible = false;
                        // After the last animation, the one-click button becomes a confirm button
                        // that only closes the form, so a second press cannot send another
                        // levelupAll. Closing is enabled again.
                        btn_yjqz.SetButtonText(LangManager.GetMsg(LangMsgType.Role, "equip_sure_btn_text"));
                        btn_yjqz.OnTouchClick = delegate
                        {
                            Close();
                        };
                        btn_guanbi.Enable = true;
                        IsClickClose = true;
                        btn_yjqz.Enable = true;
                    });
                    break;
                }
                // The same finishing steps as above, without an animation, for when neither horse
                // nor treasure went up.
                btn_yjqz.SetButtonText(LangManager.GetMsg(LangMsgType.Role, "equip_sure_btn_text"));
                btn_yjqz.OnTouchClick = delegate
                {
                    Close();
                };
                btn_guanbi.Enable = true;
                IsClickClose = true;
                btn_yjqz.Enable = true;
                break;
        }
    }

    /// <summary>
    /// For each non-null item, adds the per-level cost of every level from its current level + 1 up
    /// to maxStrengthLevel. The cost column is chosen by the item's qColorId. Example: level 3, cap
    /// 5, qColorId 2 adds Money2PerLvl from the entries for levels 4 and 5. An item at or above the
    /// cap adds nothing, and a qColorId outside 0 to 4 also adds nothing.
    /// </summary>
    private int GetStrenthMoney()
    {
        int num = 0;
        EquipsItemData[] array = hero.equips;
        foreach (EquipsItemData equipsItemData in array)
        {
            if (equipsItemData == null)
            {
                continue;
            }
            for (int j = equipsItemData.equipView.level + 1; j <= maxStrengthLevel; j++)
            {
                // Looked up by target level, so the config map needs an entry for every level from
                // 1 up to the cap.
                EquipsQianghuaConfig equipsQianghuaConfig = GameConfigManager.Instance.equipConfig.strengthenMoneyMap[j];
                if (equipsItemData.equipsConfig.qColorId == 0)
                {
                    num += equipsQianghuaConfig.Money0PerLvl;
                }
                else if (equipsItemData.equipsConfig.qColorId == 1)
                {
                    num += equipsQianghuaConfig.Money1PerLvl;
                }
                else if (equipsItemData.equipsConfig.qColorId == 2)
                {
                    num += equipsQianghuaConfig.Money2PerLvl;
                }
                else if (equipsItemData.equipsConfig.qColorId == 3)
                {
                    num += equipsQianghuaConfig.Money3PerLvl;
                }
                else if (equipsItemData.equipsConfig.qColorId == 4)
                {
                    num += equipsQianghuaConfig.Money4PerLvl;
                }
            }
        }
        return num;
    }
    public override void Show()
    {
        base.Show();
        // The Lua guide that points at the one-click button runs only when the strength guide is
        // still pending and the role's jinbi covers the full cost. This matches the color check in
        // OnInit.
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH") && GetStrenthMoney() <= GameDataManager.Instance.roleData.roleView.jinbi)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "guide_yijian_strength_click", new object[2] { root, root });
        }
    }

    protected override void OnShow()
    {
        // While the form is shown, a jump to the VIP screen closes it.
        GameSession.Instance.OnJumpToVIP += Close;
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Unsubscribes the handler added in OnShow, so the event no longer holds this form after
        // it closes.
        GameSession.Instance.OnJumpToVIP -= Close;
    }

    public override void Close()
    {
        base.Close();
    }
}
