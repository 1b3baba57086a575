/*
 * Shows the role's name, level, experience, rank name and VIP level from GameDataManager's
 * roleData, and keeps them current by hooking Refresh to five roleData events in OnInit and
 * unhooking the same five in OnClose. Its buttons open the rename, head, head frame, salary and
 * settings panels. The head and frame panels report back through OnHeadChanged, which passes the
 * news on through changeHead. The salary marker follows remainSalaryTimes and is re-read by
 * UpdateSalaryState.
 */
using System;
using CommonUI.Node;
using CommonUI.Editor.UI;

/// <summary>
/// The player panel opened from the main screen's head: the role's name, level, experience, rank
/// and VIP level, and the ways to rename, change the head or its frame, claim the salary (its
/// marker shows while there is salary to claim) and open the settings. changeHead and
/// changeSalaryStatus tell the main screen to refresh what it shows of these.
/// </summary>
public class PlayerUI : MFUIFormBase
{
    public const string LAYOUT = "/ui_edit/xml/xSanguo/main/ui_main_wanjiaxinxi.gui.xml";

    public Action changeHead;
    public Action changeSalaryStatus;

    private UELabel lbl_name;
    private UELabel lbl_dengji;
    private UELabel lbl_jingyan;
    private UELabel lbl_guanjie;
    private UELabel lbl_vip;
    private UEImageBox img_lingqufenglu;

    public override void Init()
    {
        // Not full screen, and a tap outside the panel closes it.
        IsFullScreen = false;
        IsClickClose = true;
        AddOpacity();
        LoadFromFile(LAYOUT, true);
    }

    protected override void OnInit()
    {
        lbl_name = root.GetUI("lbl_name") as UELabel;
        lbl_dengji = root.GetUI("lbl_dengji") as UELabel;
        lbl_jingyan = root.GetUI("lbl_jingyan") as UELabel;
        lbl_guanjie = root.GetUI("lbl_guanjie") as UELabel;
        lbl_vip = root.GetUI("lbl_vip") as UELabel;
        img_lingqufenglu = root.GetUI("img_lingqufenglu") as UEImageBox;

        (root.GetUI("btn_guanbi") as UETextButton).OnTouchClick = delegate(DisplayNode node)
        {
            Close();
        };
        (root.GetUI("btn_gaimingzi") as UETextButton).OnTouchClick = delegate(DisplayNode node)
        {
            new PlayerRenameUI().Show();
        };
        (root.GetUI("btn_touxiang") as UETextButton).OnTouchClick = delegate(DisplayNode node)
        {
            PlayerChangeHeadUI ui = new PlayerChangeHeadUI();
            // Both head panels share this handler, so a new head or a new frame raises the same
            // changeHead.
            ui.setHeadHandler = OnHeadChanged;
            ui.Show();
        };
        (root.GetUI("btn_touxiangkuang") as UETextButton).OnTouchClick = delegate(DisplayNode node)
        {
            PlayerChangeHeadFrameUI ui = new PlayerChangeHeadFrameUI();
            ui.setHeadHandler = OnHeadChanged;
            ui.Show();
        };
        (root.GetUI("btn_fenglu") as UETextButton).OnTouchClick = delegate(DisplayNode node)
        {
            // With no salary claims left, the button does nothing.
            if (GameDataManager.Instance.roleData.roleView.remainSalaryTimes > 0)
                new PlayerSalaryUI(this).Show();
        };
        (root.GetUI("btn_shezhi") as UETextButton).OnTouchClick = delegate(DisplayNode node)
        {
            new PlayerSettingUI().Show();
        };

        RoleData roleData = GameDataManager.Instance.roleData;
        // Each of these must be removed again in OnClose, or the shared roleData keeps calling
        // Refresh on a closed panel.
        roleData.OnNameChange += Refresh;
        roleData.OnExpChange += Refresh;
        roleData.OnRoleLevelChange += Refresh;
        roleData.OnRoleRankChange += Refresh;
        roleData.OnRoleVIPChange += Refresh;
        // Fills the labels once before base.OnInit; afterwards only the events refresh them.
        Refresh();
        base.OnInit();
    }

    void OnHeadChanged()
    {
        if (changeHead != null)
            changeHead();
    }

    void Refresh()
    {
        RoleData roleData = GameDataManager.Instance.roleData;
        lbl_name.Text = roleData.roleView.name;
        lbl_dengji.Text = roleData.roleView.level.ToString();
        // For example "120/300": the current exp against GetLevelupNeedExp, which takes the level
        // table's row or, for a level the table lacks, roleView.levelupExp.
        lbl_jingyan.Text = string.Format("{0}/{1}", roleData.roleView.exp, roleData.GetLevelupNeedExp());
        lbl_guanjie.Text = roleData.getRankName();
        lbl_vip.Text = roleData.roleView.vip.ToString();
        UpdateSalaryState();
    }

    public void UpdateSalaryState()
    {
        // The marker shows from one remaining claim up, so 1 shows it and 0 hides it.
        img_lingqufenglu.Visible = GameDataManager.Instance.roleData.roleView.remainSalaryTimes > 0;
    }

    protected override void OnClose()
    {
        RoleData roleData = GameDataManager.Instance.roleData;
        // When roleData is null, OnClose skips the unhooking but still closes the panel.
        if (roleData != null)
        {
            roleData.OnNameChange -= Refresh;
            roleData.OnExpChange -= Refresh;
            roleData.OnRoleLevelChange -= Refresh;
            roleData.OnRoleRankChange -= Refresh;
            roleData.OnRoleVIPChange -= Refresh;
        }
        base.OnClose();
    }
}
