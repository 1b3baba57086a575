/*
 * Supplies list items for EnemyHero data; each item loads its own layout and shows a hero icon
 * inside one canvas of that layout. CreateItem makes an empty item, and ParseData builds a new
 * icon with a fixed image name and blue quality and hands it to the item's HeroHead setter. The
 * setter swaps out any earlier icon, so an item reused for another entry keeps only the newest
 * one.
 */
using CommonUI.Editor.UI;
using CommonUI.Node;
using com.GardeVan.Protocol;
using CommonUI.Gemo;
using UnityEngine;

public class YuanfenHeroAdapter : MFUICollectionAdapter<EnemyHero>
{

    public YuanfenHeroAdapter()
    {
    }

    public override DisplayNode CreateItem()
    {
        return new YuanfenHeroItem();
    }

    public override void ParseData(DisplayNode item, EnemyHero data, int dataIndex)
    {
        // The cast relies on every item coming from CreateItem.
        YuanfenHeroItem node = item as YuanfenHeroItem; 
        MFUIHeroIcon icon = new MFUIHeroIcon();
        icon.HeroImageName = "ui_guanka_touxiang001";
        icon.Quality = QualityColor.Blue;
        icon.ShowShadow = false; ;
        node.HeroHead = icon;
    }


}



public class YuanfenHeroItem : DisplayNode
{

    private UERoot mRoot;

    private UECanvas mCavHeroHeadContainer;

    private MFUIHeroIcon mHeroHead;

    public YuanfenHeroItem() : base(string.Empty)
    {
        // The layout must be loaded before the bounds are copied, so the item takes exactly the
        // size of its layout.
        Init();
        AddChild(mRoot);
        this.Bounds = new Rectangle2D(mRoot.Bounds.width, mRoot.Bounds.height);
    }

    private void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_yuanfenkuang.gui.xml") as UERoot;
        mCavHeroHeadContainer = mRoot.GetUI("cav_wujiangkuang1") as UECanvas;
    }

    public MFUIHeroIcon HeroHead
    {
        set
        {
            // The previous icon is removed first, keeping one icon per container; a 100 by 80
            // container gives the new icon an expected size of 95 by 75.
            if (null != mHeroHead)
            {
                mHeroHead.RemoveFromParent(true);
            }
            mHeroHead = value;
            value.SetExpectedSize(mCavHeroHeadContainer.Width - 5, mCavHeroHeadContainer.Height - 5);
            mCavHeroHeadContainer.AddChild(value);
        }
    }
}
