/*
 * Only delegate types live here, with no logic: each void one reports success with nothing to
 * decode, and each other one receives a single decoded value, so a handler for an operation must
 * take exactly that one parameter type.
 */
namespace com.GardeVan.Protocol
{
    // Success callbacks of the server operations, one per interface and operation
    // (Callback_<Interface>_<operation>); each takes the operation's decoded result.

    // Copy (facet "copy")
    public delegate void Callback_Copy_getSmallCopyView(SmallCopyViewWithWarmup stage);
    /// <summary>
    /// The challenge's whole detail arrives at its start, as one CopyChallengeResultView; its end
    /// gets a separate EndChallengeResultView.
    /// </summary>
    public delegate void Callback_Copy_beginChallenge(CopyChallengeResultView battleDetail);
    public delegate void Callback_Copy_endChallenge(EndChallengeResultView result);
    /// <summary>
    /// The star count comes back as a plain int.
    /// </summary>
    public delegate void Callback_Copy_calculateStar(int star);
    public delegate void Callback_Copy_getYuanbaoPrice(int yb);
    public delegate void Callback_Copy_buySuccess();
    /// <summary>
    /// Buying chances for one copy reports bare success, while buying them for a chapter (below)
    /// hands back an IntIntPair array.
    /// </summary>
    public delegate void Callback_Copy_buyChallengeChance();
    public delegate void Callback_Copy_getBuyMilitaryOrderView(BuyMilitaryOrderView view);
    public delegate void Callback_Copy_buyMilitaryOrder();
    public delegate void Callback_Copy_buyChapterChallengeChance(IntIntPair[] retArr);
    public delegate void Callback_Copy_getChapterRewardView(ChapterRewardView view);
    public delegate void Callback_Copy_getCopyChallengeInfo(string retInfo);

    // Role (the role object)
    public delegate void Callback_Role_setSexAndName(string value);
    /// <summary>
    /// Renaming reports bare success, unlike setSexAndName above, whose result comes back as a
    /// string.
    /// </summary>
    public delegate void Callback_Role_rename();
    /// <summary>
    /// The random name's result comes back as a Property, not as a string.
    /// </summary>
    public delegate void Callback_Role_randomName(Property property);
    public delegate void Callback_Role_levelUp();
    public delegate void Callback_Role_salary();
    public delegate void Callback_Role_setHeadImage();
    public delegate void Callback_Role_readActivityAnnounce(bool result);
    public delegate void Callback_Role_completeGuide();
    public delegate void Callback_Role_getDuelStrategyConfig(DuelSkillTemplateView[] str);
    public delegate void Callback_Role_getActivityAnnounce(ActivityAnnounceView[] roleViews);
    public delegate void Callback_Role_getRoleHeros(OtherRoleView roleView);

    // Hero (facet "hero")
    public delegate void Callback_Hero_summonHero(HeroView heroView);
    /// <summary>
    /// Putting on and taking off equipment both report bare success; heroColorUp below is the hero
    /// change that hands back an ItemView array.
    /// </summary>
    public delegate void Callback_Hero_setHeroEquip();
    public delegate void Callback_Hero_removeHeroEquip();
    public delegate void Callback_Hero_heroStarUp();
    public delegate void Callback_Hero_heroColorUp(ItemView[] itemViewArray);
    public delegate void Callback_Hero_setHeroAttendant();
    public delegate void Callback_Hero_resetAttendant(AttendantView attendantView);
    /// <summary>
    /// The interval comes back as a bare int.
    /// </summary>
    public delegate void Callback_Hero_getSkillPointInterval(int time);
    public delegate void Callback_Hero_getHeroSkillView(HeroSkillPointView skillView);
    public delegate void Callback_Hero_heroSkillLevelUp();
    public delegate void Callback_Hero_buyHeroSkillPoint();
    public delegate void Callback_Hero_heroRelationLevelUp();

    // Item (facet "item")
    public delegate void Callback_Item_sale();
    public delegate void Callback_Item_useItem();
    public delegate void Callback_Item_useChestItem(ItemView[] itemViewArray);
    public delegate void Callback_Item_levelUpFormationBuff(ItemView info);

    // Equip (facet "equip")
    public delegate void Callback_Equip_levelup(ItemView info);
    public delegate void Callback_Equip_starUp(EquipView equipView);
    public delegate void Callback_Equip_rebuild(ItemView info);
    /// <summary>
    /// Levelling everything at once returns an EquipLevelEntity array, while single and automatic
    /// levelling each return one ItemView.
    /// </summary>
    public delegate void Callback_Equip_levelupAll(EquipLevelEntity[] info);
    public delegate void Callback_Equip_levelupAuto(ItemView info);
    public delegate void Callback_Equip_smelt(ItemView[] info);

    // Formation (facet "formation")
    public delegate void Callback_Formation_setFormationBuff();
    public delegate void Callback_Formation_setFormationPosition();
    public delegate void Callback_Formation_setFormationSkill();
    public delegate void Callback_Formation_clearFormation();

    // AuctionHouse (facet "auctionHouse")
    public delegate void Callback_AuctionHouse_getAuctionHouseItems(AuctionHouseView info);
    public delegate void Callback_AuctionHouse_getMyBidItems(AuctionHouseView info);
    public delegate void Callback_AuctionHouse_getMySellItems(AuctionHouseView info);
    /// <summary>
    /// The exchange result is a long, wider than the int that every other numeric result in this
    /// file uses.
    /// </summary>
    public delegate void Callback_AuctionHouse_exchange(long result);
    public delegate void Callback_AuctionHouse_sell();
    public delegate void Callback_AuctionHouse_buy(AuctionBuyResView info);
    public delegate void Callback_AuctionHouse_cancelAuction();

    // Chat (facet "chat")
    public delegate void Callback_Chat_viewEquip(ItemView info);
    /// <summary>
    /// Viewing equipment and viewing an item both hand back an ItemView.
    /// </summary>
    public delegate void Callback_Chat_viewItem(ItemView info);

    // Trader (facet "trader")
    public delegate void Callback_Trader_beginChallenge(DuelReportView view);
    /// <summary>
    /// Both fights that begin with a view (the Trader's DuelReportView, the Faction's
    /// FactionCopyResultView) end with bare success.
    /// </summary>
    public delegate void Callback_Trader_endChallenge();

    // Faction (facet "faction")
    public delegate void Callback_Faction_beginChallenge(FactionCopyResultView info);
    public delegate void Callback_Faction_endChallenge();
}
