using System;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;

/// <summary>
/// The tutorial: at most one guide shown at a time (GuideUtil draws it), which ends when the
/// player taps the component it leads to, or when EndTutoial is called (leaving the screen). Its
/// listener (ITutoialCommunicateInterface) hears of the begin, the tap and the end.
/// GuidingIndex and tempData are where the screens keep which guided step they are in.
/// </summary>
public class UETutoialSystem
{
    public enum GuidingIndexType
    {
        NONE,
        NORMAL,
        ATTENDANT,
        BUZHEN_ADD_HERO1,
        BUZHEN_ADD_HERO2,
        GUIDANCE_INIT,
        GUIDANCE_SKILL,
        GUIDE_EQUIP_INDEX_2,
        GUIDE_EQUIP_INDEX_3,
        GUIDE_EQUIP_INDEX_Null,
        GuidingIndexType_EquipList,
        GUIDE_INDEX_HERO_UP,
        GUIDE_INDEX_HERO_UP_SUPPORT,
        HERO_EQUIP_MORE,
        HERO_LIST,
        HERO_LIST_CHANGE,
        YuanfenEquip,
    }

    public interface ITutoialCommunicateInterface
    {
        void OnTutoialBegin(UInt32 UIID);
        void OnTutoialEnd();
        void OnStepFinish();
        void OnTutoialClick();
    }

    private static UETutoialSystem instance;

    public GuidingIndexType GuidingIndex = GuidingIndexType.NONE;
    public object tempData;
    /// <summary>Whether an alert the tutorial must wait for is up.</summary>
    public bool HasAlertUI;

    private UETutoialRenderLayer layer;
    private ITutoialCommunicateInterface listener;
    private DisplayNode.TouchClickEventHandler onTargetClick;
    private uint lastId;

    public static UETutoialSystem GetInstance()
    {
        if (instance == null)
            instance = new UETutoialSystem();
        return instance;
    }

    public UETutoialRenderLayer RenderLayer()
    {
        return layer;
    }

    public bool isGuideStatus()
    {
        return layer != null;
    }

    /// <summary>
    /// Shows a guide leading to target, its words at spot in parent; a guide already shown ends
    /// first.
    /// </summary>
    public void Show(UICompment target, UICompment parent, string words, Point2D spot, ITutoialCommunicateInterface listener)
    {
        EndTutoial();
        layer = new UETutoialRenderLayer(target, words, spot);
        parent.AddChild(layer);
        this.listener = listener;
        onTargetClick = delegate(DisplayNode sender)
        {
            if (this.listener != null)
            {
                this.listener.OnTutoialClick();
                this.listener.OnStepFinish();
            }
            EndTutoial();
        };
        target.OnTouchClick += onTargetClick;
        if (listener != null)
            listener.OnTutoialBegin(++lastId);
    }

    public void EndTutoial()
    {
        if (layer == null)
            return;
        UETutoialRenderLayer ended = layer;
        ITutoialCommunicateInterface endedListener = listener;
        layer = null;
        listener = null;
        ended.curCompment.OnTouchClick -= onTargetClick;
        onTargetClick = null;
        ended.RemoveFromParent(true);
        if (endedListener != null)
            endedListener.OnTutoialEnd();
    }
}
