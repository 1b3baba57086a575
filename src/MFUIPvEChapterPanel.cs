/*
 * Builds one chapter page of the PvE map. It draws a background image 9-sliced to the given size
 * and places one stage node per stage at the stage's parsed location. Nodes are kept by stage ID.
 * The panel's bounds, which Width and Height report, are set to the given size after the nodes are
 * added.
 */
using UnityEngine;
using System.Collections.Generic;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.Layout;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Gemo;

public class MFUIPvEChapterPanel: DisplayNode
{
	private PvEChapterConfig mChapter;
	private Constants.PvEDifficultyType mDiffType;

	private Dictionary<int, MFUIPvEStageNode> mStageNodes;

	public MFUIPvEChapterPanel(PvEChapterConfig chapter, Constants.PvEDifficultyType diffType, Rectangle2D size) : base(string.Empty)
	{
		Image img = LoaderUtils.LoadImage("/icons/guanka/BackPng/", chapter.BackPng);

		UECanvas bgImg = new UECanvas();
		bgImg.setSize(size.width, size.height);
		bgImg.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 8, null);
		AddChild(bgImg);

		mChapter = chapter;
		mDiffType = diffType;
		mStageNodes = new Dictionary<int, MFUIPvEStageNode>();

		InitLevels(diffType);
		Bounds = new Rectangle2D(size.width, size.height);
	}

	private void InitLevels(Constants.PvEDifficultyType diffType)
	{
		List<PvEStageConfig> stages = mChapter.Stages;
		// Walks the stages from last to first, so the first stage is the last child added. A
		// repeated stage ID overwrites the earlier dictionary entry.
		for (int i = stages.Count - 1; i >= 0; i--)
		{
			PvEStageConfig stage = stages[i];
			MFUIPvEStageNode node = new MFUIPvEStageNode(stage, diffType);

			node.X = stage.LocationParsed.x;
			node.Y = stage.LocationParsed.y;

			AddChild(node);

			mStageNodes[stage.ID] = node;
		}
	}

	public float Width
	{
		get
		{
			return Bounds.width;
		}
	}

	public float Height
	{
		get
		{
			return Bounds.height;
		}
	}
}
