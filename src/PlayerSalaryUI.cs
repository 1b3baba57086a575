/*
 * Popup that shows a rank salary, a currency amount and an item drop, and claims it. The parent
 * PlayerUI is passed in so that, after the server confirms, the form can update the parent's
 * salary state and call its optional change callback. Init reads the amount and the item from role
 * data once. The claim then reuses those values for the reward bubbles, so the bubbles show what
 * the popup displayed.
 */
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using com.GardeVan.Protocol;

public class PlayerSalaryUI : MFUIFormBase
{
    private UETextButton btnSalary;
    private PlayerUI parentUI;
    private int moneyNum;
    private DropItemInfo chest;

    public PlayerSalaryUI(PlayerUI parent)
    {
        this.parentUI = parent;
    }

    public override void Init()
    {
        IsFullScreen = false;
        IsClickClose = true;
        AddOpacity();

        int count = GameDataManager.Instance.roleData.getRankMoney();
        // Kept so that ReqGetSalary shows the same amount as the label, even if role data changes
        // while the popup is open.
        moneyNum = count;
        UECanvas cavbox = root.GetUI("cav_baoxiang") as UECanvas;
        UELabel mtext = root.GetUI("lbl_huodeshuzi2") as UELabel;
        UELabel Rmtext = root.GetUI("lbl_huodeshuzi1") as UELabel;
        DropItemInfo dinfo = GameDataManager.Instance.roleData.getRankSalaryItem2();
        MFUIShadowIcon64 pyshad = new MFUIShadowIcon64();
        pyshad.SetItem(dinfo);
        cavbox.AddChild(pyshad);
        Rmtext.Text = "×" + count;
        mtext.Text = "×" + dinfo.num;
        chest = dinfo;
        (root.GetUI("btn_quxiaoanniu") as UETextButton).OnTouchClick = delegate(DisplayNode node)
        {
            ReqGetSalary();
        };

        // Wraps the localized r_tip_9 message in a size 22 white font tag before formatting it as
        // rich text.
        string yuan = "<font size='22' color='ffffffff'>{0}</font>";
        string yuan2 = string.Format(yuan, LangManager.GetMsg(LangMsgType.ErrorCode, "r_tip_9"));
        (root.GetUI("tbh_wenzi") as UETextBoxHtml).RichTextLayer.SetString(UIUtils.FormatHtmlText(yuan2));
    }

    public void ReqGetSalary()
    {
        RoleSession.GetSalary(delegate()
        {
            // Local state changes only in the success callback. A failed claim leaves the
            // remaining count and the parent untouched.
            GameDataManager.Instance.roleData.roleView.remainSalaryTimes--;
            parentUI.UpdateSalaryState();
            Close();
            if (parentUI.changeSalaryStatus != null) parentUI.changeSalaryStatus();

            MusicMgr.Instance.PlayUIEffectMusic("ui_maiwupin");
            // One bubble shows the currency amount, then a second shows the item when one was
            // stored.
            LuaSupport.CallLuaModuleMethod("BubbleItemTips", "Show", "rmby", moneyNum);
            if (chest != null)
                LuaSupport.CallLuaModuleMethod("BubbleItemTips", "Show", chest.ID, chest.num);
        }
        );
    }

    public override void Show()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_mengjiangli.gui.xml", true);
        Init();
        base.Show();
    }
}
