/*
 * Form that loads a shared layout, hides the img_ditu image and disables the cav_beijing and
 * cav_neirong canvases, so it mainly keeps its buttons active. Close replaces the current view
 * with StateMainMenu, and back navigates back. Each touch on the tbn_buzhen toggle loads a random
 * hero's 3D model from the object pool under the ConstMainCity object. heroModel holds the single
 * model currently shown.
 */
using System;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;

public class MainFormationUI : MFUIFormBase
{
    /// <summary>
    /// The one hero model shown by this form; the load callback destroys it when a different object
    /// replaces it.
    /// </summary>
    private GameObject heroModel;

    public MainFormationUI()
    {

    }

    public override void Init()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_tongyong.gui.xml", true);
        UEImageBox ditu = root.GetUI("img_ditu") as UEImageBox;
        ditu.Visible = false;
        UECanvas beijing = root.GetUI("cav_beijing") as UECanvas;
        beijing.EnableChildren = false;
        beijing.Enable = false;
        UECanvas neirong = root.GetUI("cav_neirong") as UECanvas;
        neirong.Enable = false;
        // Touch pass-through is set on both the root and the form itself.
        root.TouchPassHere = true;
        this.TouchPassHere = true;
   
        UETextButton guanbi = root.GetUI("btn_guanbi") as UETextButton;
        // Fires on touch begin, not on click, and replaces the view with StateMainMenu instead of
        // returning to the previous one.
        guanbi.OnTouchBegin = new DisplayNode.TouchBeginEventHandler((DisplayNode sender) =>
            {
                ScreenViewMgr.Instance.Replace("StateMainMenu");
            }
        );

        UETextButton btn_shangzhen = root.GetUI("btn_fanhui") as UETextButton;
        btn_shangzhen.OnTouchClick = delegate(DisplayNode sender)
            {
                ScreenViewMgr.Instance.NavBack();
            };

        UEToggleButton cnbs_button = root.GetUI("tbn_buzhen") as UEToggleButton;
        // Each touch on the toggle loads another random hero, replacing the model shown before.
        cnbs_button.OnTouchBegin = delegate(DisplayNode node)
        {
            loadHero();
        };
    }

    /// <summary>
    /// Returns without any change if there is no random hero or no unit template for its config ID.
    /// The model is created later, in the pool callback.
    /// </summary>
    private void loadHero()
    {
        HeroData heroData = GameDataManager.Instance.roleData.RandomHero();
        if (heroData != null)
        {
            CommonAI.Zone.UnitInfo unit = Util.BattleMgr.TemplatesMgr.getUnit(heroData.heroConfig.ID);
            if (unit != null)
            {
                // Looked up once before the asynchronous load. GameObject.Find gives null if no
                // active object has that name, and the callback then logs a warning and shows
                // nothing.
                GameObject parent = GameObject.Find("ConstMainCity");
                string resName = (unit.FileName);
                ObjectPoolMgr.Instance.LoadObjecPoolData(resName, delegate(string error, ObjectPoolData objectPoolData)
                    {
                        if (parent == null)
                        {
                            Debuger.LogWarning(" parent is null ! resName = " + resName);
                            return;
                        }

                        // When the pool data cannot be cloned, the previous model stays on screen.
                        if (!objectPoolData.IsCanClone) return;
                        GameObject target = objectPoolData.ApplyGameObject(parent);
                        // The previous model is destroyed only if it is a different object, so a
                        // returned object that equals it is kept.
                        if (heroModel != null && heroModel != target)
                        {
                            GameObject.Destroy(heroModel);
                        }
                        heroModel = target;
                        // Fixed world pose: position (55, -2, 58), unit scale, turned 90 degrees
                        // about the Y axis.
                        target.transform.position = new Vector3(55f, -2f, 58f);
                        target.transform.localScale = new Vector3(1f, 1f, 1f);
                        target.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                        target.AddComponent<AnimaterMono>();
                        target.animation.Play("f_win");
                        target.animation.Play("f_idle");

                    }, ObjectPoolType.ENEMY);
            }
        }
    }

	// override
	protected override void OnInit()
	{
		base.OnInit();
	}

	// override
	protected override void OnShow()
	{
		base.OnShow();
	}

	// override
	protected override void OnClose()
	{
		base.OnClose();
	}

	public override void Show()
	{
		base.Show();
	}
}
