/*
 * Turns HeroData records into HeroDragItemUI cells for an MFUICollectionAdapter collection. It
 * creates each cell, hands it its hero record, and exposes the cell's ClickableNode as the touch
 * target. On deselection it clears that button's touching flag.
 */
using CommonUI.Action;
using CommonUI.Layout;
using CommonUI;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;
using com.GardeVan.Protocol;
using UnityEngine;


    public class FormationHeroAdapter : MFUICollectionAdapter<HeroData>
    {
        public override DisplayNode CreateItem()
        {
            return new HeroDragItemUI();
        }

        public override void ParseData(DisplayNode item, HeroData data, int dataIndex)
        {
            HeroDragItemUI heroUI = item as HeroDragItemUI;
            heroUI.Hero = data;
        }

        public override DisplayNode GetClickableNode(DisplayNode item)
        {
            HeroDragItemUI heroUI = item as HeroDragItemUI;
            return heroUI.ClickableNode;
        }

        public override void OnSelect(DisplayNode item, int index)
        {
        }

        /// <summary>
        /// OnSelect does nothing. ClickableNode is cast to UITextButton so that clearing IsTouching
        /// drops the pressed state of the cell being deselected.
        /// </summary>
        public override void OnUnSelect(DisplayNode item, int index)
        {
            HeroDragItemUI heroUI = item as HeroDragItemUI;
            (heroUI.ClickableNode as UITextButton).GetBaseButton().IsTouching = false;
        }
    }
