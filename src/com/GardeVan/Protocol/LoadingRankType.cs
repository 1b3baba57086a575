namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Ranking list shown on the loading screen (read with readEnum(6)); the order follows the titles in the rank_title and rank_name texts.
    /// </summary>
    public enum LoadingRankType
    {
        LoadingRankArean,
        LoadingLadder,
        LoadingRankworship,
        LoadingRankFame,
        LoadingRankCombat,
        LoadingRankFaction
    }
}
