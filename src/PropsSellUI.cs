/*
 * Shows a panel for selling one stacked item: Show stores the item data and starts sellCount at
 * the owned quantity capped at maxValue, and OnShow subscribes to item changes and fills the
 * labels through InitData. The plus, minus and max buttons change sellCount within the range 1 to
 * the smaller of owned quantity and maxValue. jia and jian keep the button states and the total
 * price label in step with the count. Holding plus or minus sets touch_flag, which Update reads to
 * repeat the step. Confirming sends the sale request, and item-change events refresh the panel or
 * close it once none are left.
 */
using UnityEngine;
using System;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Editor.UI;
using com.GardeVan.Protocol;

/// <summary>
///  卖道具
/// </summary>
class PropsSellUI : MFUIFormBase
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    UETextButton btn_guanbi;
    /// <summary>
    /// 减按钮
    /// </summary>
    UETextButton btn_jian;
    /// <summary>
    /// 加按钮
    /// </summary>
    UETextButton btn_jia ;
    /// <summary>
    /// 快速加按钮
    /// </summary>
    UETextButton btn_zuida;
    /// <summary>
    /// 最大物品栏卖出数量
    /// </summary>
    int maxValue = 9999;
    /// <summary>
    /// 确认出售按钮
    /// </summary>
    UETextButton btn_queren ;
    /// <summary>
     ///  卖出道具名称
     /// </summary>
    UELabel lbl_wupinming ;
    /// <summary>
    /// 已有文本2
    /// </summary>
    UELabel lbl_yongyou02;
    /// <summary>
    /// 出售单价文本
    /// </summary>
    UELabel lbl_chushoudanjia02;
    /// <summary>
    /// 卖出数量
    /// </summary>
    UELabel lbl_maichu;
    /// <summary>
    /// 已有文本
    /// </summary>
    UELabel lbl_yongyou;
    /// <summary>
    /// 总计获得数值文本
    /// </summary>
    UELabel lbl_huode02;
    /// <summary>
    ///  道具面板
    /// </summary>
    UECanvas cav_wupin;

    /// <summary>
    /// 图标
    /// </summary>
    MFUIIcon108 propsIconUI;
    /// <summary>
    /// 道具数据
    /// </summary>
    PropsItemData propsData;
    /// <summary>
    /// 卖出道具数量
    /// </summary>
    private int sellCount;

    /// <summary>
    /// 触摸标识
    /// </summary>
    byte touch_flag = 0;
    /// <summary>
    /// 长按加减按钮时的时间
    /// </summary>
    long time = 0;
    /// <summary>
    /// 构造函数
    /// </summary>
    public PropsSellUI()
    {
        IsFullScreen = false;
        IsClickClose = true;
    }

    public override void Init()
    {
        AddOpacity();
        LoadFromFile("/ui_edit/xml/xSanguo/beibao/ui_beibao_wupinchushou.gui.xml", true);
    }


    protected override void OnInit()
    {
        // Each widget is found by its name in the layout loaded in Init, so these names must match
        // that layout; btn_zuida is bound to the element named btn_max.
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        btn_jia = root.GetUI("btn_jia") as UETextButton ;
        btn_jian = root.GetUI("btn_jian") as UETextButton ;
        btn_zuida = root.GetUI("btn_max") as UETextButton ;
        btn_queren = root.GetUI("btn_queren") as UETextButton ;
        lbl_wupinming = root.GetUI("lbl_wupinming") as UELabel;
        lbl_chushoudanjia02 = root.GetUI("lbl_chushoudanjia02") as UELabel ;
        lbl_yongyou02 = root.GetUI("lbl_yongyou02") as UELabel ;
        lbl_maichu = root.GetUI("lbl_maichu") as UELabel ;
        lbl_yongyou = root.GetUI("lbl_yongyou") as UELabel ;
        lbl_huode02 = root.GetUI("lbl_huode02") as UELabel ;
        cav_wupin = root.GetUI("cav_wupin") as UECanvas;

        //初始化icon
        propsIconUI = new MFUIIcon108();
        // The icon sits inside the item canvas; InitData fills it later through SetItem.
        cav_wupin.AddChild(propsIconUI);

        btn_guanbi.OnTouchClick = s => { Close(); };
        btn_queren.OnTouchClick = OnButtonSellClick;
      
        
        // A click steps the count once, and touch begin sets touch_flag so Update repeats the step
        // while the button is held. Touch end and moving out both clear the flag and stop the
        // repeat.
        btn_jia.OnTouchClick =  OnButtonJiaClick;
        btn_jia.OnTouchBegin = OnBtnJiaTouchBegin;
        btn_jia.OnTouchEnd = OnBtnJiaTouchEnd;
        btn_jia.OnTouchOut = OnBtnJiaTouchEnd;

        btn_jian.OnTouchClick = OnButtonJianClick;
        btn_jian.OnTouchBegin = OnBtnJianTouchBegin;
        btn_jian.OnTouchEnd = OnBtnJianTouchEnd;
        btn_jian.OnTouchOut = OnBtnJianTouchEnd;

        btn_zuida.OnTouchClick = OnButtonAllClick;
        
    }
    /// <summary>
    /// 加
    /// </summary>
    /// <param name="sender"></param>
    void OnButtonJiaClick( DisplayNode sender )
    {
        jia();
    }
    /// <summary>
    /// 减
    /// </summary>
    /// <param name="sender"></param>
    void OnButtonJianClick( DisplayNode sender)
    {
        jian();
    }
    /// <summary>
    /// 最大
    /// </summary>
    /// <param name="sender"></param>
    void OnButtonAllClick(DisplayNode sender)
    {
        // Sets the count to the owned quantity capped at maxValue, so owning 12000 selects 9999
        // and owning 7 selects 7. Plus is then disabled because the count is at its upper bound.
        sellCount = propsData.itemView.num>maxValue?maxValue:propsData.itemView.num;
        btn_jia.Enable = false;
        btn_jian.Enable = sellCount > 1;

        lbl_maichu.Text = sellCount + "";
        // The total is unit price times count, so a price of 50 and a count of 4 shows 200.
        lbl_huode02.Text = propsData.propsConfig.Price * sellCount + "";
    }

    void OnBtnJiaTouchBegin(DisplayNode s)
    {
        // touch_flag codes read by Update: 2 means plus is held, 1 means minus is held, 0 means
        // nothing is held.
        touch_flag = 2;
    }
    void OnBtnJiaTouchEnd(DisplayNode s)
    {
        touch_flag = 0;
    }

    void OnBtnJianTouchBegin(DisplayNode s)
    {
        touch_flag = 1;
    }
    void OnBtnJianTouchEnd(DisplayNode s)
    {
        touch_flag = 0;
    }
    void OnButtonSellClick( DisplayNode sender)
    {
        // Sends the item id and the chosen count to the server. On success the labels are rebuilt
        // from propsData, and on failure the exception goes to the session's common handler.
        ItemSession.sale(propsData.itemView.id, sellCount, delegate()
        {
            InitData();
        }, delegate(Ice.Exception e)
        {
            GameSession.Instance.onSessionException(e);
        });
    }

    public void Show(PropsItemData props)
    {
        this.propsData = props;
        sellCount = propsData.itemView.num>maxValue?maxValue:propsData.itemView.num;
        base.Show();
    }

    /// <summary>
    /// 面板打开调用
    /// </summary>
    protected override void OnShow()
    {
        // Subscribing here lets sales and other item changes refresh the panel. The handler is
        // removed again in both OnClose and Close, and removing a handler that is not attached has
        // no effect.
        GameDataManager.Instance.itemData.itemChanged += OnItemSaled;
        //初始化界面数据
        InitData();   
    }

    protected override void OnClose()
    {
       base.OnClose();
         GameDataManager.Instance.itemData.itemChanged -= OnItemSaled;
    }
    /// <summary>
    /// 初始化界面数据
    /// </summary>
    void InitData()
    {
        //如果卖出道具数量大于拥有数量
        if(sellCount > propsData.itemView.num)
        {
            // The stock may have dropped since the count was chosen. Selling 5 of 8 leaves 3, so a
            // remaining count of 5 is lowered to 3.
            sellCount = propsData.itemView.num;
        }

        lbl_maichu.Text = sellCount.ToString();
        lbl_wupinming.Text = propsData.propsConfig.Name;
        lbl_wupinming.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA( propsData.propsConfig.qualityColor));
        lbl_yongyou.Text = propsData.itemView.num + "";
        lbl_yongyou02.Text = propsData.itemView.num+"";
        lbl_chushoudanjia02.Text = propsData.propsConfig.Price+"";
        lbl_huode02.Text = propsData.propsConfig.Price * sellCount + "";

        // Plus is enabled only below the owned quantity, and minus only above 1.
        btn_jia.Enable = sellCount < propsData.itemView.num;
        btn_jian.Enable = sellCount > 1;
        //初始化icon
        propsIconUI.SetItem(propsData);
    }
    protected override void Update(float delatTime)
    {
        // time counts Update calls, not seconds. Nothing repeats until it reaches 15.
        time++;
        if (time < 15)
        {
            return;
        }
        //如果是点击减少
        if (touch_flag == 1)
        {
            // While a button is held, every second call after that steps the count once.
            if (time % 2 == 0)
            {
                jian();
            }
        }
        //如果是增加
        else if (touch_flag == 2)
        {
            if (time % 2 == 0)
            {
                jia();
            }
        }
        //表示没有点击
        else
        {
            // With nothing held, the counter goes back to 0 so the next hold waits again.
            time = 0;
        }

    }
    /// <summary>
    /// 加
    /// </summary>
    void jia()
    {
        sellCount++;
        // Caps at the owned quantity first and then at maxValue. With 3 owned and a count of 2,
        // one step gives 3, which is kept and disables plus.
        if ( sellCount >= propsData.itemView.num )
        {
            sellCount = propsData.itemView.num;
            btn_jia.Enable = false;
        }
        if ( sellCount >= maxValue ) 
        {
            sellCount = maxValue;
            btn_jia.Enable = false;
        }
        // After any increase the count is at least 2 unless capped at 1, so minus is turned back
        // on.
        btn_jian.Enable = true;
        lbl_maichu.Text = sellCount.ToString();
        lbl_huode02.Text = propsData.propsConfig.Price * sellCount + "";
    }
    /// <summary>
    /// 减
    /// </summary>
    void jian()
    {
        sellCount--;
        // The count never goes below 1, and minus is disabled once it reaches 1.
        if ( sellCount <= 1)
        {
            sellCount =1;
            btn_jian.Enable = false;
        }
        btn_jia.Enable = true;
        lbl_maichu.Text = sellCount.ToString();
        lbl_huode02.Text = propsData.propsConfig.Price * sellCount + "";
    }
    public override void Close()
    {
        base.Close();
        // Checks itemData for null before unsubscribing, since the event lives on that object.
        if (GameDataManager.Instance.itemData != null)
        {
            GameDataManager.Instance.itemData.itemChanged -= OnItemSaled;
        }
    }
    void OnItemSaled( PropsItemData item)
    {
        // When the last of the item is sold the panel closes.
        if (propsData.itemView.num<=0)
        {
            Close();
        }
        InitData();
    
    }
}
