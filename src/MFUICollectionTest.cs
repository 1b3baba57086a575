/*
 * A test form that fills a virtual list with 99 generated drop items. Show loads the layout from a
 * GUI XML file, makes it the form's root, and then calls Init. Init finds the canvas, lets touches
 * pass through it, and binds the list to the data with a TestAdapter. The item click handler is
 * empty.
 */
using System.Collections.Generic;
using com.GardeVan.Protocol;
using SLua;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.UI;
using Ice;
using CommonUI;
using CommonUI.Node;
using UnityEngine;

public class MFUICollectionTest : MFUIFormBase
{
    public override void Init()
    {
        UECanvas items = root.GetUI("cav_buzhen") as UECanvas;
        items.TouchPassHere = true;
        List<DropItemInfo> dataList = new List<DropItemInfo>();
        for (int i = 0; i < 99; i++)
        {
            DropItemInfo data = new DropItemInfo();
            // IDs run from "1" to "99". Quality is (i+1)%4, so it cycles 1, 2, 3, 0.
            data.ID = "" + (i + 1);
            data.name = LangManager.GetMsg(LangMsgType.CommonMsg, "common_37") + i;
            data.quality = (QualityColor)((i + 1) % 4);
            data.icon ="ui_guanka_daoju001";
            dataList.Add(data);
        }
        MFUIVList<DropItemInfo> list = new MFUIVList<DropItemInfo>();
        list.VisibleItemNum = 25;
        list.Init(dataList, new TestAdapter() , items);
        list.OnItemClick = delegate(DisplayNode item, DropItemInfo itemData , int index)
        {
       
        };
    }

    public override void Show()
    {
        AssignRoot(XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_test.gui.xml"), true);
        // Init looks up the canvas in root, so it has to run after AssignRoot.
        Init();
        base.Show();
    }
}
