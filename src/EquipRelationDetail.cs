/*
 * Shows an equipment detail popup: a title with the equipment name in its quality colour, the
 * source text, and the heroes whose bond chains include this equipment at its quality colour,
 * grouped by four countries. IniXiangqingList scans each hero's bond ids, follows each bond's Next
 * links up to three steps, and records one row per matching hero, using the player's own copy when
 * it exists. Each country section then goes into one scroll pane, stacked by computed heights.
 * OnInit reads its widgets from the layout that Init loads.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CommonUI.Action;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;


public class EquipRelationDetail : MFUIFormBase
{
    UECanvas cav_zhuangbeishuxing;

    UETextButton btn_guanbi;
    UETextButton btn_chongzhu;
    //装备配置信息
    private EquipConfig equipsConfig;

    MFUIHScrollList<object[]> shuguoList;
    MFUIHScrollList<object[]> weiguoList;
    MFUIHScrollList<object[]> wuguoList;
    MFUIHScrollList<object[]> qunyingList;

    string[] country;


    //装备信息.
    public EquipRelationDetail(EquipConfig _equipConfig, HeroData _heroData)
    {
        equipsConfig = _equipConfig;
    }

    public override void Init()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_zhuangbeixiangqing.gui.xml", true);
    }

    protected override void OnInit()
    {
        // Marked as a non-full-screen popup with click-to-close enabled.
        IsFullScreen = false;
        IsClickClose = true;
        AddOpacity();
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        // The close button is optional in the layout; when present it closes with the smooth flag.
        if (btn_guanbi != null)
        {
            btn_guanbi.Visible = true;
            btn_guanbi.OnTouchClick = (sender) =>
            {
                Close(true);
            };
        }

        var tbh_yuanfenwujiang= root.GetUI("tbh_yuanfenwujiang") as UETextBoxHtml;
        tbh_yuanfenwujiang.RichTextLayer.SetAnchor (RichTextAnchor.taCENTER);
        // The localized fragments are placed around the equipment name inside a font tag whose
        // colour comes from the quality colour, and the text is centred.
        tbh_yuanfenwujiang.RichTextLayer.SetString(UIUtils.FormatHtmlText("<font color='ffeeeb9e' size='24'><font color='" + QualityMapConfigManager.Instance.GetQualityColorARGBHex(equipsConfig.qualityColor) + LangManager.GetMsg(LangMsgType.death,"state_464") + equipsConfig.Name + LangManager.GetMsg(LangMsgType.death,"state_465") ));

        //来源
        var tbh_laiyuan = root.GetUI("tbh_laiyuan") as UETextBoxHtml;
        tbh_laiyuan.X += 10;
        // Source text from the config is formatted as HTML and shifted 10 units right.
        tbh_laiyuan.RichTextLayer.SetString(UIUtils.FormatHtmlText(equipsConfig.Produce));


        IniXiangqingList();
    }

    /// <summary>
    /// 更新装备列表数据
    /// </summary>
    private void IniXiangqingList()
    {
        List<object[]> shuguofangzhu = new List<object[]>();
        List<object[]> weiguofangzhu = new List<object[]>();
        List<object[]> wuguofangzhu = new List<object[]>();
        List<object[]> qunyingfangzhu = new List<object[]>();
        //英雄
        object[] fangzhu = null;
        HeroData heroData = null;

        // With no bond configs nothing is scanned and all four sections fall back to the
        // placeholder row.
        List<YuanfenBuffConfig> all = GameConfigManager.Instance.yuanfenConfig.GetAllYuanfen();
        if (null != all)
        {
            //遍历英雄
            var allHero = GameConfigManager.Instance.heroConfig.QueryHeros();

            // Localized comma list of country names; entries 0 to 3 name the four sections, and a
            // hero whose Country matches none of them is left out.
            country = LangManager.GetMsg(LangMsgType.odin, "equip_country").Split(',');
            foreach (var h in allHero)
            {
                if (null == h || null == h.Country)
                {
                    continue;
                }
                bool hasBond = false;
                // Heroes without a country or without any bond ids are skipped.
                if (null == h.Relationship || h.Relationship.Length <= 0)
                {
                    continue;
                }
                //关系id1,关系id2
                var ship_ids = Regex.Split(h.Relationship, ",");
                foreach (var s in ship_ids)
                {
                    //YuanfenBuffConfig
                    YuanfenBuffConfig config;
                    // Bond ids are parsed with int.Parse, which throws on a non-numeric entry; an
                    // unknown id leaves config null and moves on to the next id.
                    GameConfigManager.Instance.yuanfenConfig.map_yuanfen.TryGetValue(int.Parse(s), out config);
                    if (null == config || null == config.Class)
                    {
                        continue;
                    }
                    //到底三层。
                    if (config.Class.IndexOf(equipsConfig.ID) != -1 && config.Color == equipsConfig.qColorId)
                    {
                        hasBond = true;
                        break;
                    }

                    YuanfenBuffConfig config2;

                    // A missing Next link, or one without Class, ends the walk for this id.
                    GameConfigManager.Instance.yuanfenConfig.map_yuanfen.TryGetValue(config.Next, out config2);

                    if (null != config2 && null != config2.Class)
                    {
                        if (config2.Class.IndexOf(equipsConfig.ID) != -1 && config2.Color == equipsConfig.qColorId)
                        {
                            hasBond = true;
                            break;
                        }
                        YuanfenBuffConfig config3;

                        GameConfigManager.Instance.yuanfenConfig.map_yuanfen.TryGetValue(config2.Next, out config3);
                        if (config3 != null && null != config3.Class)
                        {
                            if (config3.Class.IndexOf(equipsConfig.ID) != -1 && config3.Color == equipsConfig.qColorId)
                            {
                                hasBond = true;
                                break;
                            }
                            YuanfenBuffConfig config4;

                            GameConfigManager.Instance.yuanfenConfig.map_yuanfen.TryGetValue(config3.Next, out config4);
                            if (config4 != null && null != config4.Class)
                            {
                                if (config4.Class.IndexOf(equipsConfig.ID) != -1 && config4.Color == equipsConfig.qColorId)
                                {
                                    hasBond = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (!hasBond)
                {
                    continue;
                }
                //查找玩家是否拥有当前武将.
                heroData = GameDataManager.Instance.roleData.GetHeroByTemplateId(h.ID);
                if (null != heroData)
                {
                    fangzhu = new object[] { heroData.heroView.name, EquipBelongType.has_hero, GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(heroData.Color) };
                }
                else
                {
                    fangzhu = new object[] { h.Name, EquipBelongType.none_hero, UIUtils.ParseColorRGBAFromHtml("#606060") };
                }
                // Country is compared with Equals, so it must match the localized name exactly.
                if (h.Country.Equals(country[0]))
                {
                    shuguofangzhu.Add(fangzhu);
                }
                else if (h.Country.Equals(country[1]))
                {
                    weiguofangzhu.Add(fangzhu);
                }
                else if (h.Country.Equals(country[2]))
                {
                    wuguofangzhu.Add(fangzhu);
                }
                else if (h.Country.Equals(country[3]))
                {
                    qunyingfangzhu.Add(fangzhu);
                }
            }
        }

        // An empty section gets one placeholder row with the localized belong text so it still
        // shows.
        if (shuguofangzhu.Count == 0)
        {
            shuguofangzhu.Add(new object[] { LangManager.GetMsg(LangMsgType.odin, "equip_belong"), EquipBelongType.none_hero, UIUtils.ParseColorRGBAFromHtml("#606060") });
        }
        if (weiguofangzhu.Count == 0)
        {
            weiguofangzhu.Add(new object[] { LangManager.GetMsg(LangMsgType.odin, "equip_belong"), EquipBelongType.none_hero, UIUtils.ParseColorRGBAFromHtml("#606060") });
        }
        if (wuguofangzhu.Count == 0)
        {
            wuguofangzhu.Add(new object[] { LangManager.GetMsg(LangMsgType.odin, "equip_belong"), EquipBelongType.none_hero, UIUtils.ParseColorRGBAFromHtml("#606060") });
        }
        if (qunyingfangzhu.Count == 0)
        {
            qunyingfangzhu.Add(new object[] { LangManager.GetMsg(LangMsgType.odin, "equip_belong"), EquipBelongType.none_hero, UIUtils.ParseColorRGBAFromHtml("#606060") });
        }

        int[] everyContentHeight = new int[4];
        // Rows are 34 high and hold two entries, so the height is 34 times half the entries
        // rounded up, e.g. 3 entries give 34 * 2 = 68 and 1 entry gives 34.
        everyContentHeight[0] = 34 * ((shuguofangzhu.Count + 1)/2);//34 行高
        everyContentHeight[1] = 34 * ((weiguofangzhu.Count + 1) /2);
        everyContentHeight[2] = 34 * ((wuguofangzhu.Count + 1) /2);
        everyContentHeight[3] = 34 * ((qunyingfangzhu.Count + 1) /2);

        var scl_zhuanshu = root.GetUI("scl_zhuanshu") as UEScrollPan;

        // Each section is shifted 10 right and placed below the previous ones at the summed
        // heights.
        EquipXiangqingZhuanshuWujiang zhuanshushuguo = new EquipXiangqingZhuanshuWujiang(country[0], shuguofangzhu);
        zhuanshushuguo.X += 10;
        scl_zhuanshu.AddChild(zhuanshushuguo);
        // Initialize runs after each section is added, with that section's height; only the last
        // call uses the summed height.
        scl_zhuanshu.Initialize(scl_zhuanshu.Width, everyContentHeight[0], 1,1);

        zhuanshushuguo = new EquipXiangqingZhuanshuWujiang(country[1], weiguofangzhu);
        zhuanshushuguo.X += 10;
        zhuanshushuguo.Y = everyContentHeight[0];
        scl_zhuanshu.AddChild(zhuanshushuguo);
        scl_zhuanshu.Initialize(scl_zhuanshu.Width, everyContentHeight[1], 2, 1);

        zhuanshushuguo = new EquipXiangqingZhuanshuWujiang(country[2], wuguofangzhu);
        zhuanshushuguo.X += 10;
        zhuanshushuguo.Y = everyContentHeight[0] + everyContentHeight[1];
        scl_zhuanshu.AddChild(zhuanshushuguo);
        scl_zhuanshu.Initialize(scl_zhuanshu.Width, everyContentHeight[2], 3, 1);

        zhuanshushuguo = new EquipXiangqingZhuanshuWujiang(country[3], qunyingfangzhu);
        zhuanshushuguo.X += 10;
        zhuanshushuguo.Y = everyContentHeight[0] + everyContentHeight[1] + everyContentHeight[2];
        scl_zhuanshu.AddChild(zhuanshushuguo);
        // The last call gives the pane the total height of all four sections, e.g. 68 + 34 + 34 +
        // 34 = 170.
        scl_zhuanshu.Initialize(scl_zhuanshu.Width, everyContentHeight[0] + everyContentHeight[1] + everyContentHeight[2]
            + everyContentHeight[3], 1, 1);
    }
}
