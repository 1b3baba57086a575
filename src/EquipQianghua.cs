/*
 * Builds the equipment strengthening panel: it loads its layout, shows the equipment's stars,
 * current and next level, up to two main properties and the gold cost against the player's gold,
 * and sends single or automatic strengthen requests. Both click handlers check the strengthen cap,
 * call the session, and in the reply replace the equipment view, rerun initData to refresh the
 * labels, notify the owner's handler and play the level-gain digits and the effect animation. The
 * constructor subscribes moneyChange to gold changes. Close removes that subscription and tears
 * down the effect canvas. Dispose repeats the teardown when the fields are still set.
 */
using System;
using com.GardeVan.Protocol;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.UI;
using UnityEngine;
using CommonUI.Display;

/// <summary>
/// 强化UI
/// </summary>
public class EquipQianghua : DisplayNode
{
	private UERoot root;
	//强化按钮
	UETextButton btn_qianghua;
	//自动强化
	UETextButton btn_zidongqianghua;
	EquipsItemData equipData;
	/// <summary>
	/// Called with the clicked button after every successful strengthen reply; a null handler is
	/// skipped.
	/// </summary>
	DisplayNode.TouchClickEventHandler equipXinxiHandler;
	/// <summary>
	/// Canvas with the strengthen text; during the effect it is added to the UI layer, so Close and
	/// Dispose detach it separately and set the field to null.
	/// </summary>
	UECanvas cav_zbqhwz;
	/// <summary>
	/// img_yw shows a single-digit level gain, img_lw001 and img_lw002 the first and last digits of
	/// a two-digit gain; three-digit gains use all three, with img_yw in the middle.
	/// </summary>
	UIImageBox img_yw;
	UIImageBox img_lw001;
	UIImageBox img_lw002;
	UIImageBox img_tx;
    /// <summary>
    /// Passed to the Lua guide calls in the constructor and in the auto handler.
    /// </summary>
    UICompment fullScreenRoot;

    UELabel lbl_yongyou02;
    UELabel lbl_xuyao02;

    UECanvas cav_xing;
    Image star_Img_weishengxing;
    Image star_Img_shengxing;


	public EquipQianghua(EquipsItemData _equipData, DisplayNode.TouchClickEventHandler _equipXinxiHandler,UICompment fullScreenRoot) : base(string.Empty)
	{
		equipData=_equipData;
		equipXinxiHandler=_equipXinxiHandler;
        this.fullScreenRoot = fullScreenRoot;
		
		root=XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_zhuangbeiqianghua.gui.xml") as UERoot;
		AddChild(root);
		Bounds=new CommonUI.Gemo.Rectangle2D(root.Bounds.width,root.Bounds.height);
        
        //特效图片
        this.img_tx = root.GetUI ("img_tx") as UEImageBox;
		//初始化界面
		btn_qianghua=root.GetUI("btn_qianghua") as UETextButton;
		btn_qianghua.OnTouchClick=OnClick_Qianghua;
        
		btn_zidongqianghua=root.GetUI("btn_zidongqianghua") as UETextButton;
		btn_zidongqianghua.OnTouchClick=OnClick_Qianghua_Auto;
        //强化文字
        this.cav_zbqhwz = root.GetUI ("cav_zbqhwz") as UECanvas;
		
		img_yw = this.root.GetUI ("img_yw") as UEImageBox;
		img_lw001 = this.root.GetUI ("img_lw001") as UEImageBox;
		img_lw002 = this.root.GetUI ("img_lw002") as UEImageBox;
		
        cav_xing=root.GetUI("cav_xing") as UECanvas;
        // Filled and empty star images, loaded once and reused by every initData call.
        star_Img_weishengxing = LoaderUtils.LoadImage("/common/", "ui_common_weishengxing");
        star_Img_shengxing = LoaderUtils.LoadImage("/common/", "ui_common_shengxing");
		

		// Needs cav_xing and the star images assigned above, so it must stay after them.
		initData();

        // While the strengthening guide is pending, the Lua guide step is started with the
        // full-screen root.
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_equip_strength", new object[] { fullScreenRoot, fullScreenRoot });
        }
        // Re-renders owned gold and the cost colour on every gold change until Close removes the
        // handler; removing a new delegate of the same method works because delegates compare by
        // target and method.
        GameDataManager.Instance.roleData.OnGoldChange += new RoleData.DelegatePropertyChange(moneyChange);
	}

	private void initData()
	{
        //初始化数据
        cav_xing.RemoveAllChildren(true);
        MFUIStars stars = new MFUIStars(equipData.equipView.star, 5, 1.0f,5, true);
        stars.SetStarImages(star_Img_shengxing, star_Img_weishengxing);
        stars.ShowAll(cav_xing);
	    UELabel lbl_dengji01 = root.GetUI("lbl_dengji01") as UELabel;
	    // Current level on the left, level + 1 on the right, e.g. 7 and 8.
	    lbl_dengji01.Text = Convert.ToString(equipData.equipView.level);
		UELabel lbl_dengji02 = root.GetUI ("lbl_dengji02") as UELabel;
		lbl_dengji02.Text = Convert.ToString (equipData.equipView.level+1);
		UELabel lbl_wuli = root.GetUI ("lbl_wuli") as UELabel;
		UELabel lbl_wuli01 = root.GetUI ("lbl_wuli01") as UELabel;
		UELabel lbl_wuli02 = root.GetUI ("lbl_wuli02") as UELabel;
		
		UELabel lbl_zhili = root.GetUI ("lbl_zhili") as UELabel;
		UELabel lbl_zhili01 = root.GetUI ("lbl_zhili01") as UELabel;
		UELabel lbl_zhanli02 = root.GetUI ("lbl_zhanli02") as UELabel;

        // All six property labels start hidden and are shown only for properties that exist, so an
        // item with one main property shows one row.
        lbl_wuli.Visible = false;
        lbl_wuli01.Visible = false;
        lbl_wuli02.Visible = false;
        lbl_zhili.Visible = false;
        lbl_zhili01.Visible = false;
        lbl_zhanli02.Visible = false;
        //装备的属性
        if (equipData.MainProperty().Count > 0)
        {
            lbl_wuli.Visible = true;
            lbl_wuli01.Visible = true;
            lbl_wuli02.Visible = true;

            char[] valueTrs1 = PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[0].code).ToCharArray();
            if (valueTrs1.Length == 2)
            {
                lbl_wuli.Text = valueTrs1[0] + "　" + valueTrs1[1] + "：";
            }
            else
            {
                lbl_wuli.Text = PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[0].code) + "：";
            }
            
            // Left value is the current property value formatted by GetNumIsPer; right is the
            // config base plus growth times current level, truncated, e.g. Value1 100, grow 2.5,
            // level 4 gives 100 + 10 = 110.
            lbl_wuli01.Text = Convert.ToString(PropertyCompareUtil.Instance.GetNumIsPer(equipData.MainProperty()[0].value, equipData.MainProperty()[0].code));
            lbl_wuli02.Text = Convert.ToString(equipData.equipsConfig.Value1 + (int)(equipData.MainProperty()[0].grow * equipData.equipView.level));

            if (equipData.MainProperty().Count > 1)
            {
                lbl_zhili.Visible = true;
                lbl_zhili01.Visible = true;
                lbl_zhanli02.Visible = true;

                char[] valueTrs2 = PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[1].code).ToCharArray();
                if (valueTrs2.Length == 2)
                {
                    lbl_zhili.Text = valueTrs2[0] + "　" + valueTrs2[1] + "：";
                }
                else
                {
                    lbl_zhili.Text = PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[1].code) + "：";
                }
                    
                lbl_zhili01.Text = Convert.ToString(PropertyCompareUtil.Instance.GetNumIsPer(equipData.MainProperty()[1].value, equipData.MainProperty()[1].code));
                lbl_zhanli02.Text = Convert.ToString(equipData.equipsConfig.Value2 + (int)(equipData.MainProperty()[1].grow * equipData.equipView.level));
            }
        }

        //判断如果强化等级大于等级上限
        var roleConfig =GameConfigManager.Instance.roleConfig;
        // At or above twice the configured max level, the arrow and the right-hand labels are
        // hidden, e.g. MaxLvl 60 hides them from level 120 on; the current values stay visible.
        if (equipData.equipView.level >= roleConfig.levelOpenConfig.MaxLvl * 2)
        {
            UEImageBox img_jiantou = this.root.GetUI("img_jiantou") as UEImageBox;
            img_jiantou.Visible = false;
            lbl_dengji02.Visible = false;
            lbl_wuli02.Visible = false;
            lbl_zhanli02.Visible = false;
        }
        //消耗
        this.lbl_xuyao02 = this.root.GetUI("lbl_xuyao02") as UELabel;
        // Cost and owned gold are rewritten on each call, then coloured by changeTextColor.
        lbl_xuyao02.Text = StringUtils.FormatMoney(GetGoldByLvl());


        this.lbl_yongyou02 = this.root.GetUI("lbl_yongyou02") as UELabel;
        lbl_yongyou02.Text = StringUtils.FormatMoney(GameDataManager.Instance.roleData.roleView.jinbi);


        changeTextColor();
	}

    /// <summary>
    /// 获取装备强化所需花费的金币
    /// </summary>
    /// <returns></returns>
    private int GetGoldByLvl()
    {
        // Stays int.MaxValue when the quality colour id is not 0 to 4, so the cost shows that
        // value and is always marked as more than the player owns.
        int jinbi = int.MaxValue;
        // Cost is keyed by the level being reached, e.g. level 5 reads entry 6, then picked by the
        // quality colour id.
        var equipsQianghuaConfig =GameConfigManager.Instance.equipConfig.strengthenMoneyMap[equipData.equipView.level + 1];

            if (equipData.equipsConfig.qColorId == 0)
            {
                jinbi = equipsQianghuaConfig.Money0PerLvl;
            }
            else if (equipData.equipsConfig.qColorId == 1)
            {
                jinbi = equipsQianghuaConfig.Money1PerLvl;
            }
            else if (equipData.equipsConfig.qColorId == 2)
            {
                jinbi = equipsQianghuaConfig.Money2PerLvl;
            }
            else if (equipData.equipsConfig.qColorId == 3)
            {
                jinbi = equipsQianghuaConfig.Money3PerLvl;
            }
            else if (equipData.equipsConfig.qColorId == 4)
            {
                jinbi = equipsQianghuaConfig.Money4PerLvl;
            }
        
        return jinbi;
    }

    /// <summary>
    /// 强化
    /// </summary>
    /// <param name="s"></param>
	private void OnClick_Qianghua(DisplayNode s)
    {
		// The cap comes from the config of the role's level; at or above it only a toast shows and
		// no request is sent.
		if(equipData.equipView.level>=GameDataManager.Instance.roleData.GetRoleLevelUpConfig(GameDataManager.Instance.roleData.roleView.level).StrengMax)
        {
			Tip.Toast(LangManager.GetMsg(LangMsgType.odin, "equip_strenth_max"));
			return;
		}

		// Captured before the request so the reply can compute how many levels were gained.
		int oldLevel=equipData.equipView.level;
		EquipSession.levelup(equipData.equipView.id, delegate(ItemView equipView) 
        {
			Debug.Log("equip levelup success..." + equipData.equipView.id+",lvl="+equipData.equipView.level);
			// The reply's view replaces the old one before initData, which reads level, stars and
			// properties from it.
			equipData.equipView = new EquipView(equipView);
			initData();
			if(equipXinxiHandler!=null)
            {
				equipXinxiHandler(s);
			}
			//数值飘动
			int offsetLevel=equipData.equipView.level-oldLevel;
            // Two-digit gains split the decimal string, e.g. 12 loads tx1 into img_lw001 and tx2
            // into img_lw002 and hides img_yw; gains of 1 to 9 use img_yw alone, and a gain of 0
            // or less changes no digit image.
            if (offsetLevel > 9)//如果超过10级
            {
                img_lw001.Visible = true;
                img_lw001.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_tx" + offsetLevel.ToString().Substring(0, 1)));
                img_lw002.Visible = true;
                img_lw002.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_tx" + offsetLevel.ToString().Substring(1, 1)));
                img_yw.Visible = false;
            }
            else if (offsetLevel > 0)
            {
                img_yw.Visible = true;
                img_yw.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_tx" + offsetLevel));
                img_lw001.Visible = false;
                img_lw002.Visible = false;
            }

            // Close and Dispose null these fields, so a reply arriving after closing still updates
            // the data but skips the effect.
            if (cav_zbqhwz == null || img_tx == null)
            {
                return;
            }
            // The button stays disabled until the animation's end delegate re-enables it.
            btn_qianghua.Enable = false;
            //强化特效
            img_tx.ScaleX = 2.0f;
            img_tx.ScaleY = 2.0f;
            img_tx.Visible = true;
            // The first delegate ends the effect by re-enabling the button and hiding image and
            // text; the second plays the sound, adds the text canvas to the UI layer and shows it.
            img_tx.PlayAnimate(0, 1, delegate
            {
                btn_qianghua.Enable = true;
                img_tx.Visible = false;
                cav_zbqhwz.Visible = false;

            }, 11, delegate(UIImageBox _img)
            {
                MusicMgr.Instance.PlayUIEffectMusic("ui_zhuangbeiqianghua");
                MFUI.MFUISystem.AddToUILayer(cav_zbqhwz);
                cav_zbqhwz.Visible = true;
                // Centres the text within the grandparent's width, offset by the parent's X, e.g.
                // width 960 and canvas 400 give Parent.X + 280; Y is fixed at 180.
                cav_zbqhwz.X = Parent.X + (Parent.Parent.Bounds.width - cav_zbqhwz.Width) / 2;
                cav_zbqhwz.Y = 180;
            });
        });
	}

    /// <summary>
    /// 自动强化
    /// </summary>
    /// <param name="s"></param>
    private void OnClick_Qianghua_Auto(DisplayNode s)
    {
        // The pending strengthening guide is completed and closed before the cap check, so it ends
        // even when the cap blocks the request.
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_EQUIP_STRENGTH") });
            LuaSupport.CallLuaModuleMethod("GuideUtil", "strength_close", new object[] { fullScreenRoot, fullScreenRoot });
        }

		if(equipData.equipView.level>=GameDataManager.Instance.roleData.GetRoleLevelUpConfig(GameDataManager.Instance.roleData.roleView.level).StrengMax)
        {
			Tip.Toast(LangManager.GetMsg(LangMsgType.odin, "equip_strenth_max"));
			return;
		}

		int oldLevel=equipData.equipView.level;
		EquipSession.levelupAuto(equipData.equipView.id, delegate(ItemView equipView) {
			Debug.Log("equip levelup success..." + equipData.equipView.id+",lvl="+equipData.equipView.level);
			equipData.equipView = new EquipView(equipView);
			initData();
			if(equipXinxiHandler!=null)
            {
				equipXinxiHandler(s);
			}
			//数值飘动
			int offsetLevel=equipData.equipView.level-oldLevel;
            // Three-digit gains put the hundreds digit in img_lw001, tens in img_yw and units in
            // img_lw002, e.g. 123 gives tx1, tx2, tx3; the two outer images are also moved 10
            // further apart from their current X.
            if (offsetLevel > 99)//如果超过100级
            {
                img_yw.Visible = true;

                img_lw001.Visible = true;
                img_lw002.Visible = true;

                img_lw001.X = img_lw001.X - 10;
                img_lw002.X = img_lw002.X + 10;
                img_yw.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_tx" + offsetLevel.ToString().Substring(1, 1)));
                img_lw001.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_tx" + offsetLevel.ToString().Substring(0, 1)));
                img_lw002.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_tx" + offsetLevel.ToString().Substring(2, 1)));
            }
            else if (offsetLevel > 9)//如果超过10级
            {
                img_lw001.Visible = true;
                img_lw001.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_tx" + offsetLevel.ToString().Substring(0, 1)));
                img_lw002.Visible = true;
                img_lw002.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_tx" + offsetLevel.ToString().Substring(1, 1)));
                img_yw.Visible = false;
            }
            else if (offsetLevel > 0)
            {
                img_yw.Visible = true;
                img_yw.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_tx" + offsetLevel));
                img_lw001.Visible = false;
                img_lw002.Visible = false;
            }

            if (cav_zbqhwz == null || img_tx == null)
            {
                return;
            }
            btn_qianghua.Enable = false;
            //强化特效
            img_tx = this.root.GetUI ("img_tx") as UEImageBox;
            img_tx.ScaleX = 2.0f;
            img_tx.ScaleY = 2.0f;
            img_tx.Visible = true;
            img_tx.PlayAnimate(0, 1, delegate
            {
                btn_qianghua.Enable = true;
                img_tx.Visible = false;
                cav_zbqhwz.Visible = false;

            }, 11, delegate(UIImageBox _img)
            {
                MusicMgr.Instance.PlayUIEffectMusic("ui_zhuangbeiqianghua");
                MFUI.MFUISystem.AddToUILayer(cav_zbqhwz);
                cav_zbqhwz.Visible = true;
                cav_zbqhwz.X = Parent.X + (Parent.Parent.Bounds.width - cav_zbqhwz.Width) / 2;
                cav_zbqhwz.Y = 180;
            });
        });
	}

	/// <summary>
	/// Gold-change handler: refreshes owned gold and reruns the colour check against the current
	/// cost.
	/// </summary>
	public void moneyChange()
    {
		lbl_yongyou02.Text = StringUtils.FormatMoney(GameDataManager.Instance.roleData.roleView.jinbi);
		changeTextColor();
	}

	void changeTextColor()
    {
        //消耗的金币大于拥有的金币
        if (GameDataManager.Instance.roleData.roleView.jinbi < GetGoldByLvl())
        {
            lbl_xuyao02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#fe0000"));
        }
        else
        {
            lbl_xuyao02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#ffffff"));
        }


	}

	public void Show(bool smooth = true)
    {
		if(smooth)
		{
			// The target is the layout position at call time; root is then moved to -Width so it
			// slides in from the left over 0.5 s. With smooth false nothing moves.
			var action=new CommonUI.Action.MoveAction();
			action.TargetX=root.X;
			action.TargetY=root.Y;
			action.TransitionsType=CommonUI.Action.Transitions.EASE_OUT;
			action.Duration=0.5f;
			root.X=-root.Width;
            //按当前位置重置target点
			root.AddAction(action);
		}
	}

	public void Close(bool smooth = true)
    {
        //切换面板后强化特效消失
        if (cav_zbqhwz != null)
        {
            this.cav_zbqhwz.Visible = false;
            this.img_tx.StopAnimate(false);
            this.cav_zbqhwz.RemoveFromParent(true);
            this.cav_zbqhwz = null;
            this.img_tx.RemoveFromParent(true);
            this.img_tx = null;
        }

        // Slides root off to the left and removes this node only when the move finishes; otherwise
        // removal is immediate.
        if (smooth && root != null && !root.IsDispose)
		{
			var action=new CommonUI.Action.MoveAction();
			action.TargetX=-root.Width;
			action.TargetY=root.Y;
			action.TransitionsType=CommonUI.Action.Transitions.EASE_IN;
			action.Duration=0.5f;
			root.AddAction(action);
			action.ActionFinishCallBack+=delegate(CommonUI.Action.IActionCompment sender) {
				RemoveFromParent(true);
			};
		}
		else
		{
			RemoveFromParent(true);
		}
        GameDataManager.Instance.roleData.OnGoldChange -= new RoleData.DelegatePropertyChange(moneyChange);
	}

    /// <summary>
    /// Base disposal runs first; the effect teardown is skipped when Close has already nulled the
    /// fields.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        if (cav_zbqhwz != null)
        {
            this.cav_zbqhwz.Visible = false;
            this.img_tx.StopAnimate(false);
            this.cav_zbqhwz.RemoveFromParent(true);
            this.cav_zbqhwz = null;
            this.img_tx.RemoveFromParent(true);
            this.img_tx = null;
        }
    }
}
