/*
 * Shows the in-game rename dialog. Init loads the layout. OnInit then wires the close, cancel,
 * random and confirm buttons and fetches a random name together with the rename price. That first
 * reply fills the box with the player's current name; later random requests fill it with the
 * suggestion. Confirming sends the trimmed name and updates local role data only when the server
 * succeeds.
 */
using System;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Gemo;

public class PlayerRenameUI : MFUIFormBase
{
    private UETextInput txtName;
    private UELabel lblMoney;
    private int mMoney = 0;
    private string mName = GameDataManager.Instance.roleData.roleView.name;

    public override void Init()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/main/ui_main_gaimingzi.gui.xml", true);
        IsFullScreen = false;
        IsClickClose = true;
        // Takes the default opacity, unlike PlayerNameUI, which passes 0xFF.
        AddOpacity();      
    }

    /// <summary>
    /// Looks up controls in root, so it relies on the layout that Init loaded.
    /// </summary>
    protected override void OnInit()
    {
        UETextButton btnclose = root.GetUI("btn_guanbi") as UETextButton;
        UETextButton btnhide = root.GetUI("btn_quxiao") as UETextButton;
        btnclose.OnTouchClick = delegate(DisplayNode node)
        {
            Close();
        };
        btnhide.OnTouchClick = delegate(DisplayNode node)
        {
            Close();
        };

        UETextButton btnOk = root.GetUI("btn_queding") as UETextButton;
        btnOk.OnTouchClick = delegate(DisplayNode node)
        {
            ReqRename();
        };
        UETextButton btnRand = root.GetUI("btn_suiji") as UETextButton;
        btnRand.TouchScale = 0.9f;
        btnRand.OnTouchClick = delegate(DisplayNode node)
        {
            ReqRandomName(false);
        };

        txtName = root.GetUI("ipt_srname") as UETextInput;
        txtName.InputType = UITextInput.KeyBoardType.Default;
        txtName.MaxLength = 8;

        lblMoney = root.GetUI("lbl_yuanbao1") as UELabel;
        ReqRandomName(true);
    }

    void UpdateUI(bool showOld)
    {
        // showOld is true only for the request made from OnInit, so the box opens with the current
        // name and the first random suggestion is not shown.
        if (showOld) txtName.Text = GameDataManager.Instance.roleData.roleView.name;
        else txtName.Text = mName;

        // A price of 0 shows the localized free text and hides the second label and the icon. A
        // price of 100 shows both and sets the first label to "100".
        if (mMoney == 0)
        {
            lblMoney.Text = LangManager.GetMsg(LangMsgType.guide, "renamefree");
            root.GetUI("lbl_yuanbao2").Visible = false;
            root.GetUI("img_ybtu").Visible = false;
        }
        else
        {
            root.GetUI("lbl_yuanbao2").Visible = true;
            root.GetUI("img_ybtu").Visible = true;
            lblMoney.Text = mMoney + string.Empty;
        }
    }

    void ReqRandomName(bool showOld)
    {
        // Uses the sex stored in role data, not a choice made on this form. The same reply carries
        // both the suggested name (code) and the price (value).
        RoleSession.RandomName(GameDataManager.Instance.roleData.roleView.sex, delegate(com.GardeVan.Protocol.Property pro)
        {
            mName = pro.code;
            mMoney = pro.value;
            UpdateUI(showOld);
        });
    }

    void ReqRename()
    {
        mName = txtName.Text.Trim();
        if (string.IsNullOrEmpty(mName))
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.ErrorCode, "r_rename_1"));
            return;
        }

        // The local name changes only after the server confirms. On failure the dialog stays open.
        RoleSession.Rename(mName, delegate()
        {
            GameDataManager.Instance.roleData.Rename(mName);
            Close();
            Tip.Toast(LangManager.GetMsg(LangMsgType.ErrorCode, "r_rename_0"));
        });
    }
}
