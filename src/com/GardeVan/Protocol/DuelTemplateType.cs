namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Whether a duel unit's templateId names a hero or a monster (read with readEnum(1)).
    /// </summary>
    public enum DuelTemplateType
    {
        DuelTemplateTypeHero,
        DuelTemplateTypeMonster
    }
}
