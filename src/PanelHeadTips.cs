/*
 * Pools floating tip labels cloned from a hidden template. Start pre-creates maxCount clones, and
 * ApplyLabel hands one out, restarts its tweens and raises its depth. The second TweenPosition's
 * finish returns the label through Release. Instance shows the panel on first access, pause events
 * pause or resume the tweens of labels in use, and Clear destroys those labels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PanelHeadTips : NGUIExtraPanel<PanelHeadTips>
{
	/// <summary>
	/// Running depth counter; each ApplyLabel adds one and uses the result plus 6, so the first
	/// label gets 7.
	/// </summary>
	public int depth;
	public UILabel labTemplate;
	private int index = 0;
	public int maxCount = 10;
	
	public List<UILabel> avaliableList = new List<UILabel>();
	public List<UILabel> unAvaliableList = new List<UILabel>();
	
	
	public static PanelHeadTips mInstance = null;
	
	public static PanelHeadTips Instance { 
		get {
			if(mInstance == null) {
				mInstance = Show();
			}
			return mInstance;
		}
	}

	public static PanelHeadTips Show()
	{
		return NGUIExtraPanel<PanelHeadTips>.CreateShow(true, "PanelHeadTips", true, null, false, false);
	}

	private void Start() {
		labTemplate.gameObject.SetActive(false);
		index = 0;
		while(index < maxCount) {
			UILabel unUse = creatNewNum();
			avaliableList.Add(unUse);
			index++;
		}
		SignalSlot.BattlePauseEvent += BattlePauseEvent;
	}
	
	/// <summary>
	/// Names the clone from index, so with the default maxCount the prewarmed labels are tips_000
	/// to tips_009 and later clones all read tips_010. The template needs at least two
	/// TweenPosition components, since the second one's finish releases the label.
	/// </summary>
	private UILabel creatNewNum() {
		UILabel labNum = GameObject.Instantiate(labTemplate) as UILabel;
		labNum.name = "tips_" + index.ToString("D3");
		labNum.transform.parent = labTemplate.transform.parent;
		
		TweenPosition[] tweens = labNum.gameObject.GetComponents<TweenPosition>();
		EventDelegate.Add(tweens[1].onFinished, delegate() {
			Release(labNum);
		});
		return labNum;
	}
	
	/// <summary>
	/// Takes the oldest idle label, or clones a new one when the pool is empty, so hand-outs never
	/// fail for lack of labels.
	/// </summary>
	public UILabel ApplyLabel() {
		UILabel labNum;
		if(avaliableList.Count > 0) {
			labNum = avaliableList[0];
			avaliableList.RemoveAt(0);
		} else {
			labNum = creatNewNum();
		}
		labNum.gameObject.SetActive(true);
		
		UITweener[] tweens = labNum.GetComponents<UITweener>();
		for(int i = 0; i < tweens.Length; i++) {
			if(tweens[i] != null) {
				tweens[i].ResetToBeginning();
				tweens[i].PlayForward();
			}
		}
		labNum.GetComponent<TweenScale>().to = Vector3.one;
		
		unAvaliableList.Add(labNum);
		labNum.depth = (depth += 1) + 6;
		return labNum;
	}
	
	/// <summary>
	/// Moves the label back under the template's parent, at its position, and hides it. The
	/// Contains checks keep a second release from adding it to the pool twice.
	/// </summary>
	public void Release(UILabel labTips) {
		labTips.transform.parent = labTemplate.transform.parent;
		labTips.transform.position = labTemplate.transform.position;
		labTips.gameObject.SetActive(false);
		
		if(unAvaliableList.Contains (labTips)) {
			unAvaliableList.Remove(labTips);
		}
		
		if(!avaliableList.Contains (labTips)) {
			avaliableList.Add(labTips);
		}
	}
	
	private void BattlePauseEvent(bool isPause, bool isse) {
		if(unAvaliableList.IsNotEmpty()) {
			foreach(var labNum in unAvaliableList) {
				if(labNum.IsNull()) {
					continue;
				} 
				UITweener[] tweens = labNum.GetComponents<UITweener>();
				if(tweens.IsNullOrEmpty()) {
					continue;
				}
				UITweener[] temps = labNum.GetComponents<UITweener>();
				foreach(UITweener ui in temps) {
					ui.IsPause = isPause;
				}
			}
		}
	}
	
	/// <summary>
	/// Resets depth and destroys the labels still in use; idle pooled labels are kept.
	/// </summary>
	public void Clear() {
		depth = 0;
		if(unAvaliableList.IsNotEmpty()) {
			foreach(var labNum in unAvaliableList) {
				if(labNum.IsNull()) {
					continue;
				}
				GameObject.Destroy(labNum.gameObject);
			}
		}
	}
}
