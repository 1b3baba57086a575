/*
 * Adapts a list of EnemyHero to MFUIHeroIcon cells, copying the colour, icon name, star count and
 * level from hero.config.
 */
using CommonUI.Node;

namespace XSanGo.Lang {
    internal class PvEStageDetailHeroListAdapter : MFUICollectionAdapter<EnemyHero>
    {
        public override DisplayNode CreateItem()
        {
            return new MFUIHeroIcon();
        }
        public override void ParseData(DisplayNode item, EnemyHero data, int dataIndex)
        {
            MFUIHeroIcon icon = item as MFUIHeroIcon;
            icon.QualityInt = data.config.Color;
            icon.HeroImageName = data.config.icon;
            icon.StarNum = data.config.Star;
            // The level is shown as text, so LV 25 becomes "25".
            icon.NumText = string.Empty + data.config.LV;
            // Bosses get the boss icon, a 1.2 scale, a -17 vertical offset and shifted star and
            // boss-icon positions. Other heroes only have their stars offset by -3 on each axis.
            if (data.isBoss)
            {
                icon.IsShowBossIcon = true;
                icon.SetExpectedScale(1.2f, 1.2f);
                icon.OffsetY = -17f;
                icon.StarOffsetX = 4f;
                icon.StarOffsetY = 14f;
                icon.SetBossIconPosition(30f, 50f);
            }
            else
            {
                icon.StarOffsetX = -3f;
                icon.StarOffsetY = -3f;
            }
        }
        public override DisplayNode GetClickableNode(DisplayNode item)
        {
            MFUIHeroIcon hero = item as MFUIHeroIcon;
            return hero.ClickableNode;
        }
    }
}
