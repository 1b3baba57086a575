/*
 * Runs the first-time character naming form: the player picks a sex, takes or types a name and
 * confirms it with the server. Init wires the buttons, asks the server for a random name right
 * away and marks the default sex, which is male (sex = 1). Both requests go through RoleSession
 * callbacks. Only on a successful SetName reply does the form update the local role data, close
 * and hand off to the Lua hero guide. Show must load the layout before Init, because Init finds
 * every control through root.
 */
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using com.GardeVan.Protocol;
using System;

public class PlayerNameUI : MFUIFormBase
{
    private UETextInput txtName;
    private UETextInput txtInviteCode;
    /// <summary>
    /// Read once, when the form object is built; later random replies and ReqRename overwrite it.
    /// </summary>
    private string mName = GameDataManager.Instance.roleData.roleView.name;
    private int sex = 1;

    public override void Init()
    {
        IsFullScreen = false;
        AddOpacity(0xFF);

        UETextButton btnOk = root.GetUI("btn_queding") as UETextButton;
        btnOk.OnTouchClick = delegate(DisplayNode node)
        {
            ReqRename();
        };
        UETextButton btnRand = root.GetUI("btn_suiji") as UETextButton;
        btnRand.OnTouchClick = delegate(DisplayNode node)
        {
            ReqRandomName();
        };

        txtName = root.GetUI("ipt_srname") as UETextInput;
        txtName.InputType = UITextInput.KeyBoardType.Default;
        txtName.MaxLength = 8;
        txtName.Text = string.Empty;

        txtInviteCode = root.GetUI("ipt_sryaoqingma") as UETextInput;
        txtInviteCode.InputType = UITextInput.KeyBoardType.Default;
        txtInviteCode.MaxLength = 10;
        txtInviteCode.OnTouchClick = delegate(DisplayNode node)
        {
            // When the field still holds the localized text under key state_542, tapping it clears
            // that text so typing starts from empty.
            if (LangManager.GetMsg(LangMsgType.languageErrorCode, "state_542").Equals(txtInviteCode.Text.Trim()))
            {
                txtInviteCode.Text = string.Empty;
            }
        };

        if (MFSDKWrapper.Instance.getChannelName().Contains("appstore"))
        {
            txtInviteCode.Visible = false;
            (root.GetUI("img_yaoqingmadi")).Visible = false;
            (root.GetUI("lbl_tishi3")).Visible = false;
        }
        // These three controls are hidden whatever the channel, so the invite code box never shows
        // on this form.
        txtInviteCode.Visible = false;
        (root.GetUI("img_yaoqingmadi")).Visible = false;
        (root.GetUI("lbl_tishi3")).Visible = false;

        // Runs while sex still has its default of 1, so the first random name is asked for with
        // that value; switching sex later does not fetch a new name.
        ReqRandomName();

        UECanvas cavNan = root.GetUI("cav_nan") as UECanvas;
        UECanvas cavNv = root.GetUI("cav_nv") as UECanvas;

        cavNan.OnTouchClick = delegate(DisplayNode node)
        {
            sex = 1;
            UpdateSex();
        };
        cavNv.OnTouchClick = delegate(DisplayNode node)
        {
            sex = 0;
            UpdateSex();
        };

        UpdateSex();
    }

    void UpdateSex()
    {
        UEImageBox imgNan = root.GetUI("img_nanxz") as UEImageBox;
        UEImageBox imgNv = root.GetUI("img_nvxz") as UEImageBox;
        // The two tick images are exclusive: 1 shows the male one and any other value shows the
        // female one.
        if (sex == 1) { imgNan.Visible = true; imgNv.Visible = false; }
        else { imgNan.Visible = false; imgNv.Visible = true; }
    }

    void ReqRandomName()
    {
        MFUI.Loading loading = MFUI.Loading.StartLoading();
        RoleSession.RandomName(sex, delegate(com.GardeVan.Protocol.Property pro)
        {
            // The indicator is stopped and the reference cleared, so a reply arriving a second
            // time cannot stop it twice.
            if (loading != null)
            {
                loading.Stop();
                loading = null;
            }
            mName = pro.code;
            txtName.Text = mName;
        });
    }

    void ReqRename()
    {
        // This runs before the name is checked, so the guide step is completed even when the
        // empty-name toast then returns early.
        if (GuideUtil.need_guide("GUIDE_INDEX_GOTHERO"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_GOTHERO"));
        }

        mName = txtName.Text.Trim();
        if (string.IsNullOrEmpty(mName))
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.ErrorCode, "r_rename_1"));
            return;
        }
        string referrer = txtInviteCode.Text.Trim();
        // The state_542 text counts as no invite code and is sent as an empty referrer.
        if (LangManager.GetMsg(LangMsgType.languageErrorCode, "state_542").Equals(referrer))
        {
            referrer = string.Empty;
        }

        RoleSession.SetName(mName, sex, referrer, delegate(string head)
        {
            // Local role data is changed only inside the success callback, so a failed SetName
            // leaves name, sex and head as they were.
            GameDataManager.Instance.roleData.roleView.headImg = head;
            GameDataManager.Instance.roleData.roleView.sex = sex;
            GameConfigManager.Instance.roleConfig.loadRoleHeadConfig(sex);
            GameDataManager.Instance.roleData.Rename(mName);
            Tip.Toast(LangManager.GetMsg(LangMsgType.ErrorCode, "r_rename_2"));
            Close();

            //角色创建成功之后上报
            UserExtraData extraData = GameDataManager.Instance.GenerateUserExtraData(1);
            MFSDKWrapper.Instance.SubmitExtraData(extraData);
            LuaSupport.CallLuaClassMethod("script.State.StateGuide.GuideHeroGot", "Show");
        }
        );
    }

    public override void Show()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/main/ui_main_qimingzi.gui.xml", true);
        Init();
        // The layout must load before Init, since Init looks up every control in root.
        base.Show(false);
    }
}
