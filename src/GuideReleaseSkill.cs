/*
 * Shows a guide overlay that marks the screen point (effectX, effectY) with a tap prompt, can add
 * a tip bubble and a character image, and may pause the battle while it is up. Show loads the
 * layout, places the prompt and bubble by guide index, and starts the pause. HitTest closes the
 * form on touch, OnClose reports the guide as complete to the Lua GuideUtil module, and Dispose
 * lifts the pause under the same conditions Show used to set it.
 */
using MFUI;
using CommonUI.Action;
using CommonUI.Cell;
using CommonUI.Cell.Game;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Loader;
using CommonUI.Node;
using CommonUI.UI;
using static XSanguoLuaEngine;
using CommonAI;
using CommonAIClient;
 class GuideReleaseSkill:MFUIFormBase
{
	public const int DIRECTION_TOP = 1;
	public const int DIRECTION_BUTTOM = 2;
	public const int DIRECTION_LEFT = 3;
	public const int DIRECTION_RIGHT = 4;
	private UECanvas cav_dianji;
	private UECanvas cav_hua;
	private UEImageBox img_zuo;
	private UEImageBox img_shang;
	private UEImageBox img_you;
	private UEImageBox img_xia;
	private UETextBox tbx_hua;
	private UECanvas cav_pos;
	private UEImageBox img_cxz;
	private UEImageBox img_cxy;
	private UEImageBox img_tx;
	private UEImageBox img_quan;
	private int guideIndex;
	private float effectX;
	private float effectY;
	private bool force;
	private bool onevsone;
	private string tip;
	public GuideReleaseSkill(int _guideIndex, float _effectX, float _effectY, bool force, bool onevsone, string tip)
	{
		guideIndex = _guideIndex;
		effectX = _effectX;
		effectY = _effectY;
		this.force = force;
		this.onevsone = onevsone;
		this.tip = tip;
	}

	public GuideReleaseSkill(int _guideIndex, float _effectX, float _effectY, bool force, bool onevsone)
		: this(_guideIndex, _effectX, _effectY, force, onevsone, string.Empty)
	{
	}

	private static CommonUI.UI.UIImageBox.PlayAnimationCallBack aio;
	public override void Init()
	{
		LoadFromFile("/ui_edit/xml/xSanguo/yindao/ui_yindao_hua.gui.xml", false);
	}

	protected override void OnInit()
	{
		base.TouchPassHere = true;
		root.TouchPassHere = true;
		cav_dianji = root.GetUI("cav_dianji") as UECanvas;
		cav_hua = root.GetUI("cav_hua") as UECanvas;
		cav_hua.Visible = false;
		cav_pos = root.GetUI("cav_pos") as UECanvas;
		cav_pos.Visible = false;
		tbx_hua = root.GetUI("tbx_hua") as UETextBox;
		img_shang = root.GetUI("img_shang") as UEImageBox;
		img_xia = root.GetUI("img_xia") as UEImageBox;
		img_zuo = root.GetUI("img_zuo") as UEImageBox;
		img_you = root.GetUI("img_you") as UEImageBox;
		img_cxz = root.GetUI("img_cxz") as UEImageBox;
		img_cxy = root.GetUI("img_cxy") as UEImageBox;
		img_tx = root.GetUI("img_tx") as UEImageBox;
	}

	protected override void OnShow()
	{
	}

	protected
	override DisplayNode HitTest(Point2D globalPoint)
	{
		// When force is false, any touch closes the form; when true, only a touch inside the
		// target square does.
		if (force)
		{
			// An 88-unit square centred on the effect point, in global coordinates: a point at
			// (300, 200) accepts touches with x from 256 to 344 and y from 156 to 244.
			Rectangle2D area = new Rectangle2D(effectX - 44, effectY - 44, 88, 88);
			if (area.inside(globalPoint.x, globalPoint.y))
			{
				Close();
			}
			else if (tip != null && tip.Length > 0)
			{
			}
		}
		else
		{
			Close();
		}
		// The base hit-test result is returned whether or not the form was closed.
		return base.HitTest(globalPoint);
	}


	public override void Close()
	{
		base.Close();
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Calls GuideUtil.completeGuide in Lua with guideIndex once the base close has run.
		LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", guideIndex);
	}

	public override void Show()
	{
		// Pauses only forced guides. One-vs-one uses Util; the others use SignalSlot, except the
		// auto-fight and speed-up guides, which leave the battle running. Dispose must keep these
		// same conditions so that each pause is undone.
		if (force)
		{
			if (onevsone) { Util.ExcBattlePauseEvent(true, true); }
			else if (guideIndex != GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_AUTO_FIGHT") && guideIndex != GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SPEED_UP"))
			{
				SignalSlot.ExcBattlePauseEvent(true, true);
			}
		}
		// Init runs on each Show, so the layout is loaded before base.Show and before any control
		// below is positioned.
		Init();
		base.Show();
		if (guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_AUTO_FIGHT") || guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SPEED_UP"))
		{

			// For auto-fight and speed-up, an animated sprite is drawn in place of the static
			// img_tx, offset by (26, 19) from it and scaled to 1.2 or 0.9.
			UEImageBox anmi = new UEImageBox();
			int index = 0;
			string atlasPath = "xSanguo/effect/ui_zhandou_dazhao/output/ui_zhandou_dazhao.xml";
			AbstractLoader loader = XSanguoUIEditor.Instance.AddAtlas(atlasPath);
			// The atlas is registered by its relative path but looked up by the path prefixed with
			// the editor root.
			atlasPath = XSanguoUIEditor.Instance.GetRoot() + "/" + atlasPath;
			CommonUI.Cell.CPJResource cpj = loader.GetAtlasResource(atlasPath);
			CommonUI.Cell.Game.CSpriteMeta cm = cpj.GetSpriteMeta("ui_zhandou_dazhao");
			anmi.Layout.InitFromSprite(UILayoutStyle.Style.SPRITE, cm, index);
			anmi.X = img_tx.X + 26;
			anmi.Y = img_tx.Y + 19;
			if (guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_AUTO_FIGHT"))
			{
				anmi.ScaleY = 1.2f;
				anmi.ScaleX = 1.2f;
			}
			else
			{
				anmi.ScaleY = 0.9f;
				anmi.ScaleX = 0.9f;
			}
			anmi.PlayAnimate(0, -1, sender => { });
			cav_dianji.AddChild(anmi);
			img_tx.Visible = false;
		}
		// With the point converted to root-local coordinates, (400, 300) puts cav_dianji at (303,
		// 185), so the fixed offset lines its marker up with the point.
		Point2D globalPoint = root.GlobalToLocal(new Point2D(effectX, effectY));
		cav_dianji.X = globalPoint.x - 97;
		cav_dianji.Y = globalPoint.y - 115;
		cav_dianji.TouchPassHere = true;
		// The bubble appears only when tip is non-empty, so the five-argument constructor never
		// shows one.
		if (!string.IsNullOrEmpty(tip))
		{
			tbx_hua.Text = tip;
			// Story skill and formation guides place the bubble 560 units left of the point.
			if (guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SOTRY_SKILL") || guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SOTRY_FROMATE"))
			{
				img_you.Visible = true;
				cav_hua.X = globalPoint.x - 560;
				cav_hua.Y = globalPoint.y - 125;
				// GuideShowStatus is read from Lua and parsed with int.Parse, which throws if the
				// result is not an integer. A value of 1 shows the left character image near the
				// bottom of the screen.
				if (guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SOTRY_SKILL") && int.Parse(Lua.doString("return DataManager.role:GuideShowStatus(8)").ToString()) == 1 ||
					guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SOTRY_FROMATE") && int.Parse(Lua.doString("return DataManager.role:GuideShowStatus(30)").ToString()) == 1)
				{
					img_cxz.Visible = true;
					img_cxy.Visible = false;
					img_cxz.ScaleX = 0.92f;
					img_cxz.ScaleY = 0.92f;
					img_cxz.X = -40;
					img_cxz.Y = MFUI.UIStage.SCREEN_HEIGHT - 340;
					img_cxz.setSize(450, 366);
				}
			}

			// One-vs-one guides 1 and 4 place the bubble to the right of the point. A status of 1
			// shows the right character image.
			if (guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_1") || guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_4"))
			{
				img_zuo.Visible = true;
				cav_hua.X = globalPoint.x + 43;
				cav_hua.Y = globalPoint.y - 120;
				if (guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_1") && int.Parse(Lua.doString("return DataManager.role:GuideShowStatus(4)").ToString()) == 1 ||
					guideIndex == GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_4") && int.Parse(Lua.doString("return DataManager.role:GuideShowStatus(7)").ToString()) == 1)
				{
					img_cxz.Visible = false;
					img_cxy.Visible = true;
					img_cxy.X = 500;
					img_cxy.Y = MFUI.UIStage.SCREEN_HEIGHT - 405;
					img_cxy.setSize(500, 407);
				}
			}
			cav_hua.Visible = true;
		}
	}

	public
	override void Dispose()
	{
		base.Dispose();
		if (force)
		{
			// Resumes the battle under the same conditions as Show, though the flags passed here
			// differ between the Util and SignalSlot calls.
			if (onevsone) { Util.ExcBattlePauseEvent(false, false); }
			else if (guideIndex != GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_AUTO_FIGHT") && guideIndex != GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SPEED_UP"))
			{
				SignalSlot.ExcBattlePauseEvent(false, true);
			}
		}
	}
}
