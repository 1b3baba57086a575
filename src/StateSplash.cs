/*
 * Shows the splash prefab under the UI root for two seconds, then activates the ui_loading child
 * and navigates to the loading state. Leaving the state destroys the splash object.
 */
using UnityEngine;
using System.Collections;

public class StateSplash : ScreenView {
	GameObject splash;
	private float waitTime = 2.0f;

	public StateSplash() : base() {
	}
	
	public override void OnEnter() {
		splash = Instantiate(Resources.Load("SplashPrefab")) as GameObject;
		splash.transform.parent = Util.UIRoot.transform;
		StartCoroutine(WaitForSplash());
	}

	/// <summary>
	/// Runs as the coroutine started in OnEnter, so navigation happens only after waitTime seconds.
	/// </summary>
	public IEnumerator WaitForSplash() {
		yield return new WaitForSeconds(waitTime);
		GameObject ui_loading = Util.getChildBone(Util.UIRoot.transform, "ui_loading", Util.MatchPattern.Whole).gameObject;
		if(ui_loading != null){
			ui_loading.SetActive(true);
		}
		ScreenViewMgr.Instance.NavTo(StateName.StateLoading);
	}

	public override void OnExit()
	{
		Destroy(splash);
	}
}
