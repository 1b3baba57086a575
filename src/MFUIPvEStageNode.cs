/*
 * Draws one clickable stage icon on the chapter map. Pressing it shrinks and swaps the image,
 * small stages get a name plate, and stars appear once the stage is reached. The node's enabled
 * state comes from comparing this stage's ID with the player's current stage for the difficulty in
 * the shared PvE data. A click stores the stage as the last selected one in that data and
 * navigates to the stage detail state.
 */
using UnityEngine;
using System;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.Layout;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Gemo;

public class MFUIPvEStageNode : DisplayNode {
	private UEImageBox mImgStage;
	private PvEStageConfig mCurrStage;
	private Constants.PvEDifficultyType mDiffType;
	private float mScale = 0.8f;

	public MFUIPvEStageNode(PvEStageConfig level, Constants.PvEDifficultyType diffType) : base(string.Empty) {
		mDiffType = diffType;
		mCurrStage = level;
		PvEData pveData = GameDataManager.Instance.pveData;

		UECanvas container = new UECanvas();
		Image levelImg = LoaderUtils.LoadImage("/icons/guanka/StagePNG/", level.StagePNG);

		mImgStage = new UEImageBox();
		mImgStage.setSize(levelImg.Width, levelImg.Height);
		mImgStage.SetImage(levelImg);
		// The image is centred on the container origin. The container is later moved by half the
		// image size, so the image still covers the node's 0..width by 0..height box.
		mImgStage.X = -levelImg.Width / 2;
		mImgStage.Y = -levelImg.Height / 2;

		//按钮背景
		UETextButton btnBg = new UETextButton();
		btnBg.SetButtonTextSize(TextSizeEnum.DEFAULT);
		btnBg.SetButtonText(string.Empty);
		// Small stages get a fixed 160x100 hit area; other stages use the image size.
		if (mCurrStage.Type == Constants.STAGE_TYPE_SMALL) {
			btnBg.setSize(160, 100);
			btnBg.SetButtonBounds(new Rectangle2D(0, 0, 160, 100)); //扩大点击区域
		}
		else {
			btnBg.setSize(levelImg.Width, levelImg.Height);
			btnBg.SetButtonBounds(new Rectangle2D(0, 0, levelImg.Width, levelImg.Height)); //扩大点击区域
		}
		btnBg.X = - btnBg.Width / 2;
		btnBg.Y = - btnBg.Height / 2;
		// Shows the detail now and hands the same action to the PvE navigation manager through
		// LogNavWithClear.
		btnBg.OnTouchClick = node => {
			ShowStageDetail();
			NavOperationFactory.Manager(NavOperationType.PvE).LogNavWithClear(() => {
				ShowStageDetail();
			} );
		};
		//点击动作
		btnBg.OnTouchBegin = (DisplayNode sender) => {
			mImgStage.ScaleX = mScale;
			mImgStage.ScaleY = mScale;
			//小关
			if (mCurrStage.Type == Constants.STAGE_TYPE_SMALL) {
				mImgStage.X += 16;
				mImgStage.Y += 10;
			}
			else {
				//大关
				mImgStage.X += mImgStage.Width / 5 / 2;
				mImgStage.Y += mImgStage.Height / 5 / 2;
			}

			// The pressed image is swapped in only if it loads; otherwise the original image
			// stays, only shrunk.
			Image levelImg2 = LoaderUtils.LoadImage("/icons/guanka/StagePNG/", level.StagePNG2);
			if (levelImg2 != null) {
				mImgStage.SetImage(levelImg2);
			}
		};

		// Release and touch-out both restore the scale, the centred position and the original
		// image.
		btnBg.OnTouchEnd = (DisplayNode sender) => {
			mImgStage.ScaleX = 1;
			mImgStage.ScaleY = 1;
			mImgStage.X = -levelImg.Width / 2;
			mImgStage.Y = -levelImg.Height / 2;
			if (levelImg != null) {
				mImgStage.SetImage(levelImg);
			}
		};

		btnBg.OnTouchOut = (DisplayNode sender) => {
			mImgStage.ScaleX = 1;
			mImgStage.ScaleY = 1;
			mImgStage.X = -levelImg.Width / 2;
			mImgStage.Y = -levelImg.Height / 2;
			if (levelImg != null) {
				mImgStage.SetImage(levelImg);
			}
		};

		container.AddChild(mImgStage);
		container.AddChild(btnBg);

		//容器 
		AddChild(container);
		//调整坐标到中心点
		container.X = levelImg.Width / 2;
		container.Y = levelImg.Height / 2;

		// Stays 0 unless a small stage has a name image; stars are then placed from the top.
		float starY = 0;
		//战役
		if (mCurrStage.Type == Constants.STAGE_TYPE_SMALL) {
			UEImageBox bgLevelName = new UEImageBox();
			Image levelNameBg = LoaderUtils.LoadImage("/common/", "ui_guanka_biaotidi");
			bgLevelName.setSize(levelNameBg.Width * mScale, levelNameBg.Height * mScale);
			bgLevelName.Layout.SetImage(levelNameBg, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 8, null);
			bgLevelName.X = (levelImg.Width - levelNameBg.Width) / 2 + 30;
			bgLevelName.Y = levelImg.Height - levelNameBg.Height;
			AddChild(bgLevelName);

			//小关名称
			UEImageBox imgLevelName = new UEImageBox();
			Image levelNameTxt = LoaderUtils.LoadImage("/icons/guanka/NamePNG/", mCurrStage.NamePNG);
			if (levelNameTxt != null)
			{
				float height = 23;
				// Scales the name image to 23 units high while keeping its aspect ratio, so 120x40
				// becomes 69x23.
				float width = (levelNameTxt.Width * height) / levelNameTxt.Height;
				imgLevelName.setSize(width, height);
				imgLevelName.Layout.SetImage(levelNameTxt, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 8,null);
				imgLevelName.X = (levelImg.Width - width) / 2;
				imgLevelName.Y = bgLevelName.Y;
				AddChild(imgLevelName);

				// Stars go 15 units above the plate's bottom edge, and InitState adds another 5.
				starY = bgLevelName.Y + bgLevelName.Height - 15;
			}
		}
		InitState(this, levelImg.Width, starY);
	}

	void InitState(DisplayNode parent, int width, float starY) {
		PvEData pveData = GameDataManager.Instance.pveData;
		// Without PvE data, or without a current stage for this difficulty, the node only logs and
		// keeps its default state.
		if (pveData == null || !pveData.currStages.ContainsKey(mDiffType)) {
			Debug.Log("The pveInfo is null. diffType:" + mDiffType + "; pveInfo:" + pveData);
			return;
		}
		bool bigger = pveData.currStages[mDiffType].ID > mCurrStage.ID;
		bool equal = pveData.currStages[mDiffType].ID == mCurrStage.ID;
		//大于已完成的大关
		if ((bigger && mCurrStage.IsBigStage) || equal) {
			Open();
			int star = pveData.GetStar(mDiffType, mCurrStage.ID);
			if (star > 0) {
				MFUIStars starList = new MFUIStars(star, 5, 0.4f, 0, true);
				//hack: 设置为无交互状态
				starList.EnableChildren = false;
				starList.Enable = false;
				// Centres the stars on the image width, shifted 10 units right.
				starList.X = (width - starList.Width) / 2 + 10;
				starList.Y = starY + 5;
				starList.ShowAll(parent);
			}
		}
		//大于已完成的小关
		else if (bigger && !mCurrStage.IsBigStage) {
			CloseSmall();
		}
		//比较当前小关判断当前关卡
		else if (equal) {
			Open();
		}
		else {
			Close();
		}
	}
	public void Open() {
		this.Disable = false;
		this.Enable = true;
	}
	public void CloseSmall() {
		this.Disable = true;
		this.Enable = false;
	}
	public void Close() {
		this.Disable = true;
		this.Enable = false;
	}

	private void ShowStageDetail() {
		// These fields are written before NavTo, so they are in place when the detail state is
		// entered.
		GameDataManager.Instance.pveData.LastStageID = mCurrStage.ID;
		GameDataManager.Instance.pveData.LastStage = new PvEStageData(mCurrStage);
		GameDataManager.Instance.pveData.LastStage.Load();
		GameDataManager.Instance.pveData.LastDiffType = mDiffType;
		GameDataManager.Instance.pveData.LastChapterID = mCurrStage.ChapterID;
		ScreenViewMgr.Instance.NavTo(StateName.StatePvEDetail);
	}
}
