/*
 * Shows master skills as selectable icons in a collection list. MasterSkillAdapter creates one
 * MasterSkillIconItem per cell and fills it from a MasterSkillConfig in ParseData. It turns the
 * item's toggle on and off through OnSelect and OnUnSelect. The player's total star count is read
 * once, when the adapter is built, and each skill whose Star is above that count is shown
 * disabled. Compare orders skills by their Star value.
 */
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;

/// <summary>
/// A list cell built from an editor layout file, with a skill icon, a name label, the ReqEng label,
/// a selection toggle and a canvas that receives clicks.
/// </summary>
public class MasterSkillIconItem : DisplayNode
{
    UERoot mRoot;
    UEImageBox mImgSkill;
    UELabel mLblName;
    UEToggleButton mBtnState;
    UECanvas mClickableNode;
    MasterSkillConfig mCurrMasterSkill;

    UELabel mLblEngNum;

    public MasterSkillIconItem()
        : base(string.Empty)
    {
        Init();
    }

    void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_xuanzechuzhanbudui003.gui.xml") as UERoot;
        mImgSkill = mRoot.GetUI("img_jineng1") as UEImageBox;
        mLblName = mRoot.GetUI("lbl_jinengname2") as UELabel;
        mLblEngNum = mRoot.GetUI("lbl_dianshu") as UELabel;

        mRoot.GetUI("cav_jinengtubiao1").TouchPassHere = true;

        mBtnState = mRoot.GetUI("tbn_huandi") as UEToggleButton;
        // The toggle is disabled so that only SelectState changes it, which makes it a selection
        // indicator rather than a button.
        mBtnState.Enable = false;
        mBtnState.TouchPassHere = true;

        mClickableNode = mRoot.GetUI("cav_jineng1") as UECanvas;
        mClickableNode.LongTouchTime = 0.15f;

        AddChild(mRoot);
        // Bounds are copied from the loaded layout so that the list lays the cell out at the
        // layout's own size.
        Bounds = new Rectangle2D(mRoot.Width, mRoot.Height);
    }

    public MasterSkillConfig MasterSkill
    {
        set
        {
            // The config is kept so that Clone can rebuild the same content.
            mCurrMasterSkill = value;
            var img = LoaderUtils.LoadImage("/icons/skill/zhugong/", value.Icon);

            // If the icon cannot be loaded, the image box is left unchanged, so a refilled cell
            // can still show the previous skill's icon.
            if (img != null)
            {
                mImgSkill.Layout.SetImage(
                    img,
                    UILayoutStyle.Style.IMAGE_STYLE_H_012,
                    0,
                    null);
            }
            mLblName.Text = value.Name;
            // Concatenation turns the number into text; for example, ReqEng 3 becomes "3".
            mLblEngNum.Text = string.Empty + value.ReqEng;

        }
    }

    public bool SelectState
    {
        set
        {
            mBtnState.IsSelect = value;
        }
    }

    public UECanvas ClickableNode
    {
        get { return mClickableNode; }
    }

    public override DisplayNode Clone()
    {
        MasterSkillIconItem node = new MasterSkillIconItem();
        // The copy gets the same skill; a clone made before any skill is set keeps no skill.
        if (mCurrMasterSkill != null)
            node.MasterSkill = mCurrMasterSkill;

        return node;
    }
}


public class MasterSkillAdapter : MFUICollectionAdapter<MasterSkillConfig>
{
    int mStarNum = 0;

    public MasterSkillAdapter()
    {
        // The total is read only here, so stars gained later change no item's Disable until a new
        // adapter is created.
        mStarNum = GameDataManager.Instance.pveData.GetTotalStar();
    }

    public override CommonUI.Node.DisplayNode CreateItem()
    {
        
        return new MasterSkillIconItem();
    }

    public override DisplayNode GetClickableNode(DisplayNode item)
    {
        MasterSkillIconItem MasterSkillItem = item as MasterSkillIconItem;
        // The item must be a MasterSkillIconItem; for any other node the cast yields null and this
        // line throws.
        return MasterSkillItem.ClickableNode;
    }

    public override void ParseData(CommonUI.Node.DisplayNode item, MasterSkillConfig data, int dataIndex)
    {
        MasterSkillIconItem MasterSkillItem = item as MasterSkillIconItem;
        MasterSkillItem.MasterSkill = data;

        // Equal counts unlock the skill: with 10 stars, a Star 10 skill is enabled and a Star 12
        // skill is disabled. Both branches assign Disable so that a cell filled earlier with a
        // locked skill becomes enabled again.
        if (mStarNum < data.Star)
        {
            MasterSkillItem.Disable = true;
        }
        else
        {
            MasterSkillItem.Disable = false;
        }
    }

    public override void OnSelect(CommonUI.Node.DisplayNode item, int index)
    {
        MasterSkillIconItem MasterSkillItem = item as MasterSkillIconItem;
        MasterSkillItem.SelectState = true;
    }

    public override void OnUnSelect(CommonUI.Node.DisplayNode item, int index)
    {
        MasterSkillIconItem MasterSkillItem = item as MasterSkillIconItem;
        MasterSkillItem.SelectState = false;
    }

    public override int Compare(MasterSkillConfig item1, MasterSkillConfig item2)
    {
        // The result is negative when item1 needs fewer stars; for example, 3 and 5 give -2, so
        // lower-star skills come first in an ascending sort.
        int mSubStar = item1.Star - item2.Star;
        return mSubStar;
    }

}
