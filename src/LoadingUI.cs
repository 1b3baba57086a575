/*
 * Drives the loading screen: a gauge that eases toward a target, a percentage label, a glow image
 * at the gauge's edge, a rich-text tip box and an optional top-three ranking panel. Callers set
 * the target with setProgress, and each Update moves the shown value toward it at a speed fixed
 * when that target was set. showRankInfo fills the ranking labels and builds head icons through
 * Lua.
 */
using System;
using System.Text.RegularExpressions;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.UI;
using UnityEngine;

public class LoadingUI : MFUIFormBase
{
    private UEImageBox img_faguang;
    private CommonUI.UI.UICompment scl_jindutiao;
    private UEGauge gag_jindu;
    private UECanvas cav_progress;
    private UELabel lbl_progress;
    private UETextBoxHtml tbx_tips;
    /// <summary>
    /// Value currently drawn, as fed to the gauge's Percent.
    /// </summary>
    private float currentProgress;
    private float targetProgress;
    /// <summary>
    /// Units per second, chosen so the gap at the time of setProgress closes in about a third of a
    /// second.
    /// </summary>
    private float speedMove;

    public LoadingUI()
        : base()
    {

    }



    public override void Init()
    {
        IsClickClose = false;
        LoadFromFile("/ui_edit/xml/xSanguo/main/ui_main_loading.gui.xml", true);
    }



    protected override void OnInit()
    {
        img_faguang = root.GetUI("img_faguang") as UEImageBox;
        gag_jindu = root.GetUI("gag_jindu") as UEGauge;
        lbl_progress = root.GetUI("lbl_progress") as UELabel;
        cav_progress = root.GetUI("cav_progress") as UECanvas;
        tbx_tips = root.GetUI("tbx_tips") as UETextBoxHtml;
        scl_jindutiao = root.GetUI("scl_jindutiao") as UICompment;
        scl_jindutiao.Enable = false;

        // Adds the editor's emotion resources to the tip box's rich text layer.
        tbx_tips.RichTextLayer.AddResource(XSanguoUIEditor.Instance.XmlPathEmotion, XSanguoUIEditor.Instance.CpjEmotion);

        // With current and target both 0, the speed is 0, so the bar stays still until the first
        // real value.
        setProgress(0);
    }



    /// <summary>
    /// From 0.2 toward 0.5 the speed is 0.9 per second, so a 60 fps step of about 0.0167 s adds
    /// 0.015.
    /// </summary>
    public void setProgress(float progress)
    {
        targetProgress = progress;
        speedMove = (targetProgress - currentProgress) * 3;
    }



    public void SetTips(string tips)
    {
        // Calls made before OnInit has found the tip box do nothing.
        if (tbx_tips != null && tbx_tips.RichTextLayer != null)
        {
            tbx_tips.RichTextLayer.SetString(UIUtils.FormatHtmlText(tips));
        }
    }
    public void showRankInfo(com.GardeVan.Protocol.LoadingRankList listShow)
    {
        // Needs at least three non-null entries; otherwise the panel is left as it is.
        if (listShow == null || listShow.LoadingRank.Length < 3 
            || listShow.LoadingRank[0] == null
            || listShow.LoadingRank[1] == null
            || listShow.LoadingRank[2] == null)
        {
            return ;
        }

        //title
        UELabel lblTitle = root.GetUI("lbl_biaoti01") as UELabel;
        UELabel lblRank1 = root.GetUI("lbl_zi02") as UELabel;
        UELabel lblRank2 = root.GetUI("lbl_zi03") as UELabel;

        //转换标题和名称
        String[] arrtitle = Regex.Split(LangManager.GetMsg(LangMsgType.GUI, "rank_title"), "~");
        String[] arrname = Regex.Split(LangManager.GetMsg(LangMsgType.GUI, "rank_name"), "~");
        // The localized title and name lists are split on "~". Each rank type picks the same slot
        // in both, 0 to 5, and that name goes into the shared title text at {0}. The faction type
        // also relabels the first rank column, and unknown types leave the labels untouched.
        switch (listShow.type)
        {
            case com.GardeVan.Protocol.LoadingRankType.LoadingRankArean:
                lblTitle.Text = LangManager.GetMsg(LangMsgType.GUI, "rank_name_all").Replace("{0}", arrname[0]);
                lblRank2.Text = arrtitle[0];
                break;
            case com.GardeVan.Protocol.LoadingRankType.LoadingLadder:
                lblTitle.Text = LangManager.GetMsg(LangMsgType.GUI, "rank_name_all").Replace("{0}", arrname[1]);
                lblRank2.Text = arrtitle[1];
                break;
            case com.GardeVan.Protocol.LoadingRankType.LoadingRankworship:
                lblTitle.Text = LangManager.GetMsg(LangMsgType.GUI, "rank_name_all").Replace("{0}", arrname[2]);
                lblRank2.Text = arrtitle[2];
                break;
            case com.GardeVan.Protocol.LoadingRankType.LoadingRankFame:
                lblTitle.Text = LangManager.GetMsg(LangMsgType.GUI, "rank_name_all").Replace("{0}", arrname[3]);
                lblRank2.Text = arrtitle[3];
                break;
            case com.GardeVan.Protocol.LoadingRankType.LoadingRankCombat:
                lblTitle.Text = LangManager.GetMsg(LangMsgType.GUI, "rank_name_all").Replace("{0}", arrname[4]);
                lblRank2.Text = arrtitle[4];
                break;
            case com.GardeVan.Protocol.LoadingRankType.LoadingRankFaction:
                lblTitle.Text = LangManager.GetMsg(LangMsgType.GUI, "rank_name_all").Replace("{0}", arrname[5]);
                lblRank2.Text = arrtitle[5];
                lblRank1.Text = LangManager.GetMsg(LangMsgType.GUI, "guild_name");
                break;
            default:
                break;
        }

        //icon头像
        UECanvas cav_icon1 = root.GetUI("cav_touxiang1") as UECanvas;
        UECanvas cav_icon2 = root.GetUI("cav_touxiang2") as UECanvas;
        UECanvas cav_icon3 = root.GetUI("cav_touxiang3") as UECanvas;
        // The Lua head module's new makes a head object. Show, or ShowFactionHead for factions,
        // fills it from a VIP level and icon and returns the node added to each slot.
        SLua.LuaTable luaHead = XSanguoLuaEngine.Lua.doString("return require('script.common.HeroHead44')") as SLua.LuaTable;
        SLua.LuaFunction luaNewHead1 = luaHead["new"] as SLua.LuaFunction;
        SLua.LuaFunction luaNewHead2 = luaHead["new"] as SLua.LuaFunction;
        SLua.LuaFunction luaNewHead3 = luaHead["new"] as SLua.LuaFunction;

        SLua.LuaFunction luaShowIcon1;
        SLua.LuaFunction luaShowIcon2;
        SLua.LuaFunction luaShowIcon3;
        if (listShow.type == com.GardeVan.Protocol.LoadingRankType.LoadingRankFaction)
        {
            luaShowIcon1 = luaHead["ShowFactionHead"] as SLua.LuaFunction;
            luaShowIcon2 = luaHead["ShowFactionHead"] as SLua.LuaFunction;
            luaShowIcon3 = luaHead["ShowFactionHead"] as SLua.LuaFunction;
        }
        else
        {
            luaShowIcon1 = luaHead["Show"] as SLua.LuaFunction;
            luaShowIcon2 = luaHead["Show"] as SLua.LuaFunction;
            luaShowIcon3 = luaHead["Show"] as SLua.LuaFunction;
        }

        cav_icon1.AddChild((DisplayNode)luaShowIcon1.call(luaNewHead1.call(), listShow.LoadingRank[0].vipLevel, listShow.LoadingRank[0].icon));
        cav_icon2.AddChild((DisplayNode)luaShowIcon2.call(luaNewHead2.call(), listShow.LoadingRank[1].vipLevel, listShow.LoadingRank[1].icon));
        cav_icon3.AddChild((DisplayNode)luaShowIcon3.call(luaNewHead3.call(), listShow.LoadingRank[2].vipLevel, listShow.LoadingRank[2].icon));

        //人名
        UELabel lblName1 = root.GetUI("lbl_ming1") as UELabel;
        UELabel lblName2 = root.GetUI("lbl_ming2") as UELabel;
        UELabel lblName3 = root.GetUI("lbl_ming3") as UELabel;		

        lblName1.Text = listShow.LoadingRank[0].roleName;
        lblName2.Text = listShow.LoadingRank[1].roleName;
        lblName3.Text = listShow.LoadingRank[2].roleName;

        // Each name is coloured by Lua GetVipColor's result for its VIP level, parsed as an HTML
        // colour string.
        string str = XSanguoLuaEngine.Lua.doString("return GetVipColor(" + listShow.LoadingRank[0].vipLevel+ ")").ToString();
        lblName1.SetTextColor(UIUtils.ParseColorRGBAFromHtml(str));
        str = XSanguoLuaEngine.Lua.doString("return GetVipColor(" + listShow.LoadingRank[1].vipLevel + ")").ToString();
        lblName2.SetTextColor(UIUtils.ParseColorRGBAFromHtml(str));
        str = XSanguoLuaEngine.Lua.doString("return GetVipColor(" + listShow.LoadingRank[2].vipLevel + ")").ToString();
        lblName3.SetTextColor(UIUtils.ParseColorRGBAFromHtml(str));

        //数值
        UELabel lblCount1 = root.GetUI("lbl_shu1") as UELabel;
        UELabel lblCount2 = root.GetUI("lbl_shu2") as UELabel;
        UELabel lblCount3 = root.GetUI("lbl_shu3") as UELabel;
        lblCount1.Text = listShow.LoadingRank[0].showThing;
        lblCount2.Text = listShow.LoadingRank[1].showThing;
        lblCount3.Text =listShow.LoadingRank[2].showThing;

        // The top canvas is made visible only for channels whose name lacks the checked substring.
        if (!MFSDKWrapper.Instance.getChannelName().Contains("appstore"))
        {
            UECanvas cav_top = root.GetUI("cav_top") as UECanvas;
            cav_top.Visible = true;
        }

    }

    /// <summary>
    /// Each frame adds speed times dt, with dt capped at 1/15 s so a long frame can't jump the bar.
    /// The clamp settles it at the target from below and snaps it to a lower target: from 0.5
    /// toward 0.2, one step gives 0.44, which is at or above 0.2, so it becomes 0.2.
    /// </summary>
    protected override void Update(float dt)
    {
        base.Update(dt);

        if (dt > 1.0f / 15.0f)
        {
            dt = 1.0f / 15.0f;
        }

        currentProgress += speedMove * dt;
        if (currentProgress >= targetProgress)
        {
            currentProgress = targetProgress;
        }

        gag_jindu.Percent = currentProgress;
        // Rounds to the nearest whole percent, so 0.456 shows 46%.
        lbl_progress.Text = string.Format("{0}%", (int)(currentProgress * 100 + 0.5f));
        // Puts the glow image's right edge 25 units past the filled width of the progress canvas.
        img_faguang.X = cav_progress.Width * currentProgress - img_faguang.Width + 25;
    }



    /// <summary>
    /// Drops the role data's rank callback so it no longer leads into this closed form.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        if(GameDataManager.Instance.roleData != null)
            GameDataManager.Instance.roleData.showRankList = null;
    }
}
