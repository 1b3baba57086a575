/*
 * Builds a panel that shows one equipment suite: the pieces it contains and a stack of property
 * tiers, each tier styled as met once enough pieces are equipped. The constructor does everything
 * in a fixed order. It loads the suite config for the given item's template and counts the
 * non-blank piece slots into suiteCount. It then checks each slot against the hero's equipment, or
 * against the player's items when there is no hero. Next it fills the piece list, which also
 * records qualities, then the tier list, and finally colors the title. Show and Close slide the
 * root in and out, and Close or Dispose releases the piece list.
 */
using System;
using System.Collections.Generic;
using CommonUI.Display;
using UnityEngine;
using CommonUI.Events;
using CommonUI.Action;
using com.GardeVan.Protocol;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.Gemo;

/// <summary>
/// Everything visible is built once in the constructor; nothing in this class rebuilds the panel
/// afterward, so a change in equipped gear needs a new instance.
/// </summary>
public class EquipTaozhuang:DisplayNode
{
    /// <summary>
    /// Main layout loaded in the constructor; every GetUI lookup outside LoadTaozhuangItem searches
    /// it, and Show and Close animate it.
    /// </summary>
    UERoot root;
    UECanvas cav_zhuangbeishuxing;
    UELabel lbl_taozhuangming;
    /// <summary>
    /// Holds one EquipSuiteItem row per configured piece slot and is bound to the scl_taozhuang pan
    /// in InitTaozhuangItemList; Close and Dispose both call Dispose(true) on it.
    /// </summary>
    MFUIHScrollList<EquipSuiteItem> mTaozhuangXiaoguoList;
    EquipsItemData equipData;
    HeroData heroData;
    /// <summary>
    /// 用于获取属性
    /// </summary>
    EquipsSuiteConfig suiteConfig;
    /// <summary>
    /// One flag per piece slot p1..p6, in slot order, set when GetEquipedItemByTemplateId finds a
    /// matching item.
    /// </summary>
    bool[] equiped;
    /// <summary>
    /// Number of true flags in equiped, from 0 to 6; a tier needing N pieces is drawn as met when
    /// this is at least N.
    /// </summary>
    int equpedCount;
    /// <summary>
    /// 套装セット数
    /// </summary>
    int suiteCount;
    /// <summary>
    /// 属性颜色
    /// </summary>
    int[] qualitys;
    /// <summary>
    /// Needs a non-null suite config for the item's template ID, because the config is dereferenced
    /// right away. heroData may be null; piece ownership is then checked against the player's item
    /// data instead of one hero's equipment.
    /// </summary>
    public EquipTaozhuang(EquipsItemData _equipData,HeroData _heroData)
        : base(string.Empty)
    {
        equipData = _equipData;
        heroData = _heroData;
        // The node's bounds are copied from the loaded layout, so parents size this panel by the
        // layout's width and height.
        root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_taozhuang.gui.xml") as UERoot;
        AddChild(root);
        Bounds = new Rectangle2D(root.Bounds.width, root.Bounds.height);

        // The lookup key is the item's template ID. The six checks below count only slots whose ID
        // is non-null and not blank after trimming, so an ID of spaces counts as empty. Example:
        // p1..p3 set and p4..p6 empty give suiteCount 3, which later shows the 2-piece and 3-piece
        // tiers and nothing higher.
        suiteConfig = EquipsSuiteConfig.QueryByTempleteId(equipData.equipsConfig.ID);
        if (suiteConfig.EquipId_p1 != null && !suiteConfig.EquipId_p1.Trim().Equals(string.Empty))
        {
            suiteCount++;
        }
        if (suiteConfig.EquipId_p2 != null && !suiteConfig.EquipId_p2.Trim().Equals(string.Empty))
        {
            suiteCount++;
        }
        if (suiteConfig.EquipId_p3 != null && !suiteConfig.EquipId_p3.Trim().Equals(string.Empty))
        {
            suiteCount++;
        }
        if (suiteConfig.EquipId_p4 != null && !suiteConfig.EquipId_p4.Trim().Equals(string.Empty))
        {
            suiteCount++;
        }
        if (suiteConfig.EquipId_p5 != null && !suiteConfig.EquipId_p5.Trim().Equals(string.Empty))
        {
            suiteCount++;
        }
        if (suiteConfig.EquipId_p6 != null && !suiteConfig.EquipId_p6.Trim().Equals(string.Empty))
        {
            suiteCount++;
        }


        lbl_taozhuangming = root.GetUI("lbl_taozhuangming") as UELabel;       
        // A null suite name is shown as empty text.
        lbl_taozhuangming.Text = suiteConfig.Name != null ? suiteConfig.Name : string.Empty;


        // Every slot is looked up, including empty ones. On the hero path a null ID matches
        // nothing, and an empty ID matches only an equipped item whose config ID is itself empty.
        equiped = new bool[6];
        equiped[0] = GetEquipedItemByTemplateId(suiteConfig.EquipId_p1) == null ? false : true;
        equiped[1] = GetEquipedItemByTemplateId(suiteConfig.EquipId_p2) == null ? false : true;
        equiped[2] = GetEquipedItemByTemplateId(suiteConfig.EquipId_p3) == null ? false : true;
        equiped[3] = GetEquipedItemByTemplateId(suiteConfig.EquipId_p4) == null ? false : true;
        equiped[4] = GetEquipedItemByTemplateId(suiteConfig.EquipId_p5) == null ? false : true;
        equiped[5] = GetEquipedItemByTemplateId(suiteConfig.EquipId_p6) == null ? false : true;

        // Summing the flags lets each tier compare one number against its own piece count.
        if (equiped[0]) equpedCount++;
        if (equiped[1]) equpedCount++;
        if (equiped[2]) equpedCount++;
        if (equiped[3]) equpedCount++;
        if (equiped[4]) equpedCount++;
        if (equiped[5]) equpedCount++;

        

        
        // Order matters here: InitTaozhuangItemList creates and fills qualitys, which the next
        // step reads, and the tier list depends on suiteCount and equpedCount computed above.
        InitTaozhuangItemList();
        InitTaozhuangXiaoguoList();


        // Colors the suite name by qualitys[0], which is the quality of slot p1 as recorded by
        // InitTaozhuangItemList, or 0 when p1 was skipped. This runs before arraySort, so the sort
        // does not change which value is used here.
        lbl_taozhuangming.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA((QualityColor)qualitys[0]));

        // Reorders qualitys from highest to lowest, after the title color has already been set.
        arraySort();
    }
    /// <summary>
    /// 初始化套装包含装备列表
    /// </summary>
    void InitTaozhuangItemList()
    { 
        // Walks slots p1..p6 in order and builds one EquipSuiteItem for each non-null, non-empty
        // ID, so list rows follow slot order and there can be fewer than six. Each quality is
        // stored at its slot index, not at its row position, and skipped slots stay 0. Example:
        // with only p1 and p3 set there are two rows, qualitys[0] and qualitys[2] are filled, and
        // qualitys[1] stays 0. This check does not trim, so an ID made only of spaces is listed as
        // a piece here.
        qualitys = new int[6];
        UEScrollPan scl_taozhuang = root.GetUI("scl_taozhuang") as UEScrollPan;
        scl_taozhuang.EnableElasticity = true;
        mTaozhuangXiaoguoList = new MFUIHScrollList<EquipSuiteItem>();

        List<EquipSuiteItem> itemDatas = new List<EquipSuiteItem>();
        if (suiteConfig != null)
        {
            if (suiteConfig.EquipId_p1 != null && suiteConfig.EquipId_p1 != string.Empty)
            {
                EquipSuiteItem equip = new EquipSuiteItem();
                equip.equiped = GetEquipedItemByTemplateId(suiteConfig.EquipId_p1) == null ? false : true;
                // qColorId is read from this config two lines down, so GetEquipById must return a
                // config for every listed ID.
                equip.equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(suiteConfig.EquipId_p1);
                itemDatas.Add(equip);
                qualitys[0] = equip.equipConfig.qColorId;
            }

            if (suiteConfig.EquipId_p2 != null && suiteConfig.EquipId_p2 != string.Empty)
            { 
                EquipSuiteItem equip = new EquipSuiteItem();
                equip.equiped = GetEquipedItemByTemplateId(suiteConfig.EquipId_p2) == null ? false : true;
                equip.equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(suiteConfig.EquipId_p2);
                itemDatas.Add(equip);
                qualitys[1] = equip.equipConfig.qColorId;
            }

            if (suiteConfig.EquipId_p3 != null && suiteConfig.EquipId_p3 != string.Empty)
            { 
                EquipSuiteItem equip = new EquipSuiteItem();
                equip.equiped = GetEquipedItemByTemplateId(suiteConfig.EquipId_p3) == null ? false : true;
                equip.equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(suiteConfig.EquipId_p3);
                itemDatas.Add(equip);
                qualitys[2] = equip.equipConfig.qColorId;
            }

            if (suiteConfig.EquipId_p4 != null && suiteConfig.EquipId_p4 != string.Empty)
            {
                EquipSuiteItem equip = new EquipSuiteItem();
                equip.equiped = GetEquipedItemByTemplateId(suiteConfig.EquipId_p4) == null ? false : true;
                equip.equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(suiteConfig.EquipId_p4);
                itemDatas.Add(equip);
                qualitys[3] = equip.equipConfig.qColorId;
            }

            if (suiteConfig.EquipId_p5 != null && suiteConfig.EquipId_p5 != string.Empty)
            {
                EquipSuiteItem equip = new EquipSuiteItem();
                equip.equiped = GetEquipedItemByTemplateId(suiteConfig.EquipId_p5) == null ? false : true;
                equip.equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(suiteConfig.EquipId_p5);
                itemDatas.Add(equip);
                qualitys[4] = equip.equipConfig.qColorId;
            }

            if (suiteConfig.EquipId_p6 != null && suiteConfig.EquipId_p6 != string.Empty)
            {
                EquipSuiteItem equip = new EquipSuiteItem();
                equip.equiped = GetEquipedItemByTemplateId(suiteConfig.EquipId_p6) == null ? false : true;
                equip.equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(suiteConfig.EquipId_p6);
                itemDatas.Add(equip);
                qualitys[5] = equip.equipConfig.qColorId;
            }
        }

        // Rows are toggleable and several can be selected at once; the adapter decides how each
        // EquipSuiteItem is drawn in the pan.
        mTaozhuangXiaoguoList.IsMultiSelect = true;
        mTaozhuangXiaoguoList.IsToggleable = true;
        scl_taozhuang.EnableElasticity = true;
        mTaozhuangXiaoguoList.Init(itemDatas, new EquipTaozhuangItemListAdapter(), scl_taozhuang);

    }
    /// <summary>
    /// Descending bubble sort in place over all six entries, zeros included. Each pass swaps
    /// neighbours when the left one is smaller, so the smallest remaining value moves to the end of
    /// the unsorted part. Example: {2,0,5,0,0,0} becomes {2,5,0,0,0,0} after the first pass and
    /// {5,2,0,0,0,0} after the second.
    /// </summary>
    private void arraySort()
    { 
        int temp = 0;
        for (int i = 0; i < qualitys.Length - 1; i++)
        { 
            for (int j = 0; j < qualitys.Length - i - 1; j++)
            {
                if (qualitys[j] < qualitys[j + 1])
                { 
                    temp = qualitys[j];
                    qualitys[j] = qualitys[j + 1];
                    qualitys[j + 1] = temp;
                }
            }
        }
    }
    /// <summary>
    /// 初始化套装效果属性列表
    /// </summary>
    void InitTaozhuangXiaoguoList()
    {
        // Running total of tier heights. It gives each tier after the first its Y position in the
        // scl_xiaoguo pan and, at the end, the pan's content height.
        float pan_height = 0.0f;
        UEScrollPan scl_xiaoguo = root.GetUI("scl_xiaoguo") as UEScrollPan;
        scl_xiaoguo.EnableElasticity = true;
        // One tier panel is added for each piece count from 2 up to suiteCount. A suite with fewer
        // than two pieces gets no tiers, and its pan is initialized with height 0. Within a tier,
        // non-empty codes are collected in field order, each with its value from the same numbered
        // field, so prop and propValue stay index-aligned.
        if (suiteConfig != null)
        {
            //装备2件
            if (suiteCount >= 2)
            {
                List<string> prop = new List<string>();
                List<float> propValue = new List<float>();
                if (suiteConfig.Two_part_code1 != null && !suiteConfig.Two_part_code1.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Two_part_code1);
                    propValue.Add(suiteConfig.Two_part_value1);
                }
                if (suiteConfig.Two_part_code2 != null && !suiteConfig.Two_part_code2.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Two_part_code2);
                    propValue.Add(suiteConfig.Two_part_value2);
                }
                // The first tier keeps the Y from its own layout; each later tier is placed at the
                // running total. Example: heights of 80, 120 and 120 put the 3-piece tier at Y 80
                // and the 4-piece tier at Y 200, for a content height of 320.
                UERoot taozhuangItem = LoadTaozhuangItem(2,prop, propValue, equpedCount >= 2);
                scl_xiaoguo.AddChild(taozhuangItem);
                pan_height += taozhuangItem.Bounds.height;
            }
            //装备3件
            if (suiteCount >= 3)
            {
                List<string> prop = new List<string>();
                List<float> propValue = new List<float>();
                if (suiteConfig.Three_part_code1 != null && !suiteConfig.Three_part_code1.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Three_part_code1);
                    propValue.Add(suiteConfig.Three_part_value1);
                }
                if (suiteConfig.Three_part_code2 != null && !suiteConfig.Three_part_code2.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Three_part_code2);
                    propValue.Add(suiteConfig.Three_part_value2);
                }
                if (suiteConfig.Three_part_code3 != null && !suiteConfig.Three_part_code3.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Three_part_code3);
                    propValue.Add(suiteConfig.Three_part_value3);
                }
                // The last argument marks the tier as met when at least three pieces are equipped;
                // the same rule, with the tier's own count, applies to every tier.
                UERoot taozhuangItem = LoadTaozhuangItem(3,prop, propValue, equpedCount >= 3);
                scl_xiaoguo.AddChild(taozhuangItem);
                taozhuangItem.Y = pan_height;
                pan_height += taozhuangItem.Bounds.height;
            }
            //装备4件
            if (suiteCount >= 4)
            {
                List<string> prop = new List<string>();
                List<float> propValue = new List<float>();
                if (suiteConfig.Four_part_code1 != null && !suiteConfig.Four_part_code1.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Four_part_code1);
                    propValue.Add(suiteConfig.Four_part_value1);
                }
                if (suiteConfig.Four_part_code2 != null && !suiteConfig.Four_part_code2.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Four_part_code2);
                    propValue.Add(suiteConfig.Four_part_value2);
                }
                if (suiteConfig.Four_part_code3 != null && !suiteConfig.Four_part_code3.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Four_part_code3);
                    propValue.Add(suiteConfig.Four_part_value3);
                }
                if (suiteConfig.Four_part_code4 != null && !suiteConfig.Four_part_code4.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Four_part_code4);
                    propValue.Add(suiteConfig.Four_part_value4);
                }
                UERoot taozhuangItem = LoadTaozhuangItem(4,prop, propValue, equpedCount >= 4);
                scl_xiaoguo.AddChild(taozhuangItem);
                taozhuangItem.Y = pan_height;
                pan_height += taozhuangItem.Bounds.height;
            }
            //装备5件
            if (suiteCount >= 5)
            {
                List<string> prop = new List<string>();
                List<float> propValue = new List<float>();
                if (suiteConfig.Five_part_code1 != null && !suiteConfig.Five_part_code1.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Five_part_code1);
                    propValue.Add(suiteConfig.Five_part_value1);
                }
                if (suiteConfig.Five_part_code2 != null && !suiteConfig.Five_part_code2.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Five_part_code2);
                    propValue.Add(suiteConfig.Five_part_value2);
                }
                if (suiteConfig.Five_part_code3 != null && !suiteConfig.Five_part_code3.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Five_part_code3);
                    propValue.Add(suiteConfig.Five_part_value3);
                }
                if (suiteConfig.Five_part_code4 != null && !suiteConfig.Five_part_code4.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Five_part_code4);
                    propValue.Add(suiteConfig.Five_part_value4);
                }
                if (suiteConfig.Five_part_code5 != null && !suiteConfig.Five_part_code5.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Five_part_code5);
                    propValue.Add(suiteConfig.Five_part_value5);
                }
                UERoot taozhuangItem = LoadTaozhuangItem(5,prop, propValue, equpedCount >= 5);
                scl_xiaoguo.AddChild(taozhuangItem);
                taozhuangItem.Y = pan_height;
                pan_height += taozhuangItem.Bounds.height;
            }
            //装备6件
            if (suiteCount >= 6)
            {
                List<string> prop = new List<string>();
                List<float> propValue = new List<float>();
                if (suiteConfig.Six_part_code1 != null && !suiteConfig.Six_part_code1.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Six_part_code1);
                    propValue.Add(suiteConfig.Six_part_value1);
                }
                if (suiteConfig.Six_part_code2 != null && !suiteConfig.Six_part_code2.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Six_part_code2);
                    propValue.Add(suiteConfig.Six_part_value2);
                }
                if (suiteConfig.Six_part_code3 != null && !suiteConfig.Six_part_code3.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Six_part_code3);
                    propValue.Add(suiteConfig.Six_part_value3);
                }
                if (suiteConfig.Six_part_code4 != null && !suiteConfig.Six_part_code4.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Six_part_code4);
                    propValue.Add(suiteConfig.Six_part_value4);
                }
                if (suiteConfig.Six_part_code5 != null && !suiteConfig.Six_part_code5.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Six_part_code5);
                    propValue.Add(suiteConfig.Six_part_value5);
                }
                if (suiteConfig.Six_part_code6 != null && !suiteConfig.Six_part_code6.Equals(string.Empty))
                {
                    prop.Add(suiteConfig.Six_part_code6);
                    propValue.Add(suiteConfig.Six_part_value6);
                }
                UERoot taozhuangItem = LoadTaozhuangItem(6,prop, propValue, equpedCount >= 6);
                scl_xiaoguo.AddChild(taozhuangItem);
                taozhuangItem.Y = pan_height;
                pan_height += taozhuangItem.Bounds.height;
            }

            // The content height is the sum of all tier heights, so scrolling reaches the last
            // tier.
            scl_xiaoguo.Initialize(scl_xiaoguo.Width, pan_height, 1, 1);
        }
    }
    /// <summary>
    /// 载入套装属性列表
    /// </summary>
    UERoot LoadTaozhuangItem(int count,List<string> prop,List<float> propValue,bool equiped)
    {
        // This local root shadows the field, so each call builds and returns a separate tier
        // layout rather than touching the main panel.
        UERoot root = null;
        UELabel lbl_shuxinga05_01 = null;
        UELabel lbl_shuxinga05_02 = null;
        UELabel lbl_shuxingb05_01 = null;
        UELabel lbl_shuxingb05_02 = null;
        UELabel lbl_shuxingc05_01 = null;
        UELabel lbl_shuxingc05_02 = null;
        UELabel lbl_shuxingd05_01 = null;
        UELabel lbl_shuxingd05_02 = null;
        UELabel lbl_shuxinge05_01 = null;
        UELabel lbl_shuxinge05_02 = null;
        UELabel lbl_shuxingf05_01 = null;
        UELabel lbl_shuxingf05_02 = null;
        // Chooses the layout by property count. Fewer than 3 loads the zhuangbei002 layout and
        // fetches label pairs a and b. A count of 3 or 4 loads zhuangbei003 and fetches a to d,
        // and 5 or more loads zhuangbei004 and fetches a to f. Label variables the chosen branch
        // does not fetch stay null. Example: 3 properties load zhuangbei003, rows a to c get text,
        // and row d keeps whatever its layout holds.
        int len = prop.Count;
        if (len < 3)
        {
            root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_taozhuang_zhuangbei002.gui.xml") as UERoot;
            lbl_shuxinga05_01 = root.GetUI("lbl_shuxinga0501") as UELabel;
            lbl_shuxinga05_02 = root.GetUI("lbl_shuxinga0502") as UELabel;
            lbl_shuxingb05_01 = root.GetUI("lbl_shuxingb0501") as UELabel;
            lbl_shuxingb05_02 = root.GetUI("lbl_shuxingb0502") as UELabel;
        }
        else if (len < 5)
        {
            root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_taozhuang_zhuangbei003.gui.xml") as UERoot;
            lbl_shuxinga05_01 = root.GetUI("lbl_shuxinga0501") as UELabel;
            lbl_shuxinga05_02 = root.GetUI("lbl_shuxinga0502") as UELabel;
            lbl_shuxingb05_01 = root.GetUI("lbl_shuxingb0501") as UELabel;
            lbl_shuxingb05_02 = root.GetUI("lbl_shuxingb0502") as UELabel;

            lbl_shuxingc05_01 = root.GetUI("lbl_shuxingc0501") as UELabel;
            lbl_shuxingc05_02 = root.GetUI("lbl_shuxingc0502") as UELabel;
            lbl_shuxingd05_01 = root.GetUI("lbl_shuxingd0501") as UELabel;
            lbl_shuxingd05_02 = root.GetUI("lbl_shuxingd0502") as UELabel;

        }
        else
        {
            root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_taozhuang_zhuangbei004.gui.xml") as UERoot;
            lbl_shuxinga05_01 = root.GetUI("lbl_shuxinga0501") as UELabel;
            lbl_shuxinga05_02 = root.GetUI("lbl_shuxinga0502") as UELabel;
            lbl_shuxingb05_01 = root.GetUI("lbl_shuxingb0501") as UELabel;
            lbl_shuxingb05_02 = root.GetUI("lbl_shuxingb0502") as UELabel;

            lbl_shuxingc05_01 = root.GetUI("lbl_shuxingc0501") as UELabel;
            lbl_shuxingc05_02 = root.GetUI("lbl_shuxingc0502") as UELabel;
            lbl_shuxingd05_01 = root.GetUI("lbl_shuxingd0501") as UELabel;
            lbl_shuxingd05_02 = root.GetUI("lbl_shuxingd0502") as UELabel;

            lbl_shuxinge05_01 = root.GetUI("lbl_shuxinge0501") as UELabel;
            lbl_shuxinge05_02 = root.GetUI("lbl_shuxinge0502") as UELabel;
            lbl_shuxingf05_01 = root.GetUI("lbl_shuxingf0501") as UELabel;
            lbl_shuxingf05_02 = root.GetUI("lbl_shuxingf0502") as UELabel;
        }

        UELabel lbl_tiaojian05 = root.GetUI("lbl_tiaojian05") as UELabel;
        // A met tier gets white names, green values and a light-yellow condition label; an unmet
        // tier keeps the layout's own colors. Each block is gated by len so that it only uses
        // pairs the chosen branch fetched. A len of 1 or 2 colors a and b, 3 or 4 adds c and d,
        // and 5 or 6 adds e and f. Pair b is recolored even when len is 1.
        if (equiped)
        {
            if (len > 0)
            {
                lbl_shuxinga05_01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#ffffff"));//属性name颜色
                lbl_shuxingb05_01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#ffffff"));//属性name颜色
                lbl_shuxinga05_02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));//属性值颜色
                lbl_shuxingb05_02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));//属性值颜色

                lbl_tiaojian05.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#eeeb9e"));//套装名背景颜色
                // These positions are computed from the layout's existing text; they are computed
                // again below after the property text is assigned.
                MFUIExt.AjustLabelPos(lbl_shuxinga05_01, lbl_shuxinga05_02, 22, CommonUI.Display.FontStyle.Normal);
                MFUIExt.AjustLabelPos(lbl_shuxingb05_01, lbl_shuxingb05_02, 22, CommonUI.Display.FontStyle.Normal);
            }
            if (len > 2) {
                lbl_shuxingc05_01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#ffffff"));//属性name颜色
                lbl_shuxingd05_01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#ffffff"));//属性name颜色
                lbl_shuxingc05_02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));//属性值颜色
                lbl_shuxingd05_02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));//属性值颜色

                lbl_tiaojian05.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#eeeb9e"));//套装名背景颜色
                MFUIExt.AjustLabelPos(lbl_shuxingc05_01, lbl_shuxingc05_02, 22, CommonUI.Display.FontStyle.Normal);
                MFUIExt.AjustLabelPos(lbl_shuxingd05_01, lbl_shuxingd05_02, 22, CommonUI.Display.FontStyle.Normal);
            }
            if (len > 4)
            {
                lbl_shuxinge05_01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#ffffff"));//属性name颜色
                lbl_shuxingf05_01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#ffffff"));//属性name颜色
                lbl_shuxinge05_02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));//属性值颜色
                lbl_shuxingf05_02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));//属性值颜色

                lbl_tiaojian05.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#eeeb9e"));//套装名背景颜色
                MFUIExt.AjustLabelPos(lbl_shuxinge05_01, lbl_shuxinge05_02, 22, CommonUI.Display.FontStyle.Normal);
                MFUIExt.AjustLabelPos(lbl_shuxingf05_01, lbl_shuxingf05_02, 22, CommonUI.Display.FontStyle.Normal);
            }
        }
        // The condition label shows the tier's piece count followed by a localized message, with
        // no separator added between them.
        lbl_tiaojian05.Text = count + LangManager.GetMsg(LangMsgType.state, "state_463");
        // Row i is filled from prop[i] and propValue[i]. The display name and the value format
        // both depend on the property name, and the value gets a "+" prefix. Indices above 5 would
        // be ignored, but callers pass at most six properties.
        for (int i = 0; i < len; i++)
        {
            if (i == 0)
            {
                lbl_shuxinga05_01.Text = PropertyCompareUtil.Instance.GetShowTextWithName(prop[i]);
                lbl_shuxinga05_02.Text = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(propValue[i], prop[i]);
            }
            else if (i == 1)
            {
                lbl_shuxingb05_01.Text = PropertyCompareUtil.Instance.GetShowTextWithName(prop[i]);
                lbl_shuxingb05_02.Text = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(propValue[i], prop[i]);
            }
            else if (i == 2)
            {
                lbl_shuxingc05_01.Text = PropertyCompareUtil.Instance.GetShowTextWithName(prop[i]);
                lbl_shuxingc05_02.Text = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(propValue[i], prop[i]);
            }
            else if (i == 3)
            {
                lbl_shuxingd05_01.Text = PropertyCompareUtil.Instance.GetShowTextWithName(prop[i]);
                lbl_shuxingd05_02.Text = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(propValue[i], prop[i]);
            }
            else if (i == 4)
            {
                lbl_shuxinge05_01.Text = PropertyCompareUtil.Instance.GetShowTextWithName(prop[i]);
                lbl_shuxinge05_02.Text = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(propValue[i], prop[i]);
            }
            else if (i == 5)
            {
                lbl_shuxingf05_01.Text = PropertyCompareUtil.Instance.GetShowTextWithName(prop[i]);
                lbl_shuxingf05_02.Text = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(propValue[i], prop[i]);
            }
        }
        // Positions are recomputed here with the final texts, using the same gating by len as
        // above, so each value label sits against its filled-in name label.
        if (len > 0)
        {
            MFUIExt.AjustLabelPos(lbl_shuxinga05_01, lbl_shuxinga05_02, 22, CommonUI.Display.FontStyle.Normal);
            MFUIExt.AjustLabelPos(lbl_shuxingb05_01, lbl_shuxingb05_02, 22, CommonUI.Display.FontStyle.Normal);
        }
        if (len > 2)

        {
            MFUIExt.AjustLabelPos(lbl_shuxingc05_01, lbl_shuxingc05_02, 22, CommonUI.Display.FontStyle.Normal);
            MFUIExt.AjustLabelPos(lbl_shuxingd05_01, lbl_shuxingd05_02, 22, CommonUI.Display.FontStyle.Normal);
        }
        if (len > 4)
        {
            MFUIExt.AjustLabelPos(lbl_shuxinge05_01, lbl_shuxinge05_02, 22, CommonUI.Display.FontStyle.Normal);
            MFUIExt.AjustLabelPos(lbl_shuxingf05_01, lbl_shuxingf05_02, 22, CommonUI.Display.FontStyle.Normal);
        }
        return root;
    }
    /// <summary>
    /// 获取该套装已经装备的装备
    /// </summary>
    EquipsItemData GetEquipedItemByTemplateId(string templateID)
    {
        // With a hero, returns the first non-null item in that hero's equips whose config ID
        // equals templateID. Without a hero, returns the first item with that template from the
        // player's equipment data. Returns null when nothing matches, and the constructor and
        // InitTaozhuangItemList treat null as not equipped.
        if (heroData != null)
        {
            foreach (EquipsItemData item in heroData.equips)
            {
                if (item != null && item.equipsConfig.ID.Equals(templateID))
                {
                    return item;
                }
            }
        }
        else
        {
            List<EquipsItemData> items = GameDataManager.Instance.equipData.GetItemByTemplateId(templateID);
            if (items.Count > 0)
            {
                return items[0];
            }
        }
        return null;
    }
    public void Show(bool smooth = true)
    {
        // Slides in from the left: the target is the root's current position, and the root is
        // moved to -Width before the action is added, so it ends where the layout placed it. With
        // smooth false, nothing moves.
        if (smooth)
        {
            MoveAction move = new MoveAction();
            move.TargetX = root.X;
            move.TargetY = root.Y;
            move.TransitionsType = 2;
            move.Duration = 0.5f;
            root.X = -root.Width;
            root.AddAction(move);
        }
    }

    public void Close(bool smooth = true)
    {
        // The piece list is released at once, whether or not the slide-out is animated.
        mTaozhuangXiaoguoList.Dispose(true);
        if (smooth)
        {
            // Slides left until the root sits at -Width, keeping its Y. The node is detached only
            // from the finish callback, so it stays in the tree until the move completes; without
            // smoothing it is detached immediately.
            MoveAction move = new MoveAction();
            move.TargetX = -root.Width;
            move.TargetY = root.Y;
            move.TransitionsType = 1;
            move.Duration = 0.5f;
            root.AddAction(move);
            move.ActionFinishCallBack += delegate(IActionCompment sender)
            {
                RemoveFromParent(true);
            };
        }
        else
        {
            RemoveFromParent(true);
        }
    }
    public override void Dispose()
    {
        // The base node is disposed first, then the piece list; Close also disposes that list when
        // the panel is closed.
        base.Dispose();
        mTaozhuangXiaoguoList.Dispose(true);
    }
}
