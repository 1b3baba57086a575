namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Main-menu entry a red-point note from the server is for (read with readEnum(24)).
    /// </summary>
    public enum MajorMenu
    {
        ItemChipMenu,
        MailMenu,
        TaskMenu,
        HeroCardMarketMenu,
        SignMenu,
        ArenaRankMenu,
        SnsMenu,
        Activity,
        ShopMenu,
        FactionReqMenu,
        LadderMenu,
        AnswerMenu,
        HeroAdmireMenu,
        SumChargeMenu,
        SumConsumeMenu,
        InviteFriendMenu,
        CollectHeroSoulMenu,
        TimeBattleMenu,
        BigDayChargeMenu,
        BigDayConsumeMenu,
        BigSumChargeMenu,
        BigSumConsumeMenu
    }
}
