/*
 * Compares the asset version in a local version.json under the assets root with the one on the
 * update server, and offers a reboot when the two differ. checkVersion throttles requests, then
 * creates a temporary GameObject whose Start runs DoCheckVersion and destroys the object once it
 * ends. DoCheckVersion can also be run directly with a two-slot array to receive both versions.
 * lastCheckTime and nomoreAsk are static, so every checker shares the throttling state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MiniJSON;
using UnityEngine;


public class AssetsVersionChecker : MonoBehaviour {

	public const int CHECK_DURATION = 60;
	public static float lastCheckTime = 0f;

	private static bool nomoreAsk = false;
	private bool force = false;

	public static void checkVersion(bool force)
	{
		// && binds tighter than ||, so force skips both the declined flag and the interval; with
		// lastCheckTime 0, a call at 30 s does nothing unless forced.
		if (!nomoreAsk && Time.realtimeSinceStartup - lastCheckTime > CHECK_DURATION || force)
		{
			var go = new GameObject("AssetsVersionChecker");
			var checker = go.AddComponent<AssetsVersionChecker>();
			// Start runs after AddComponent returns, so it sees this value.
			checker.force = force;
		}
	}

	public IEnumerator Start()
	{
		yield return StartCoroutine(DoCheckVersion(force, null));
		// Runs after every outcome of the check, including early exits.
		Destroy(gameObject);
	}
	/// <summary>
	/// retVersions, when given, needs two slots: [0] gets the local version, [1] the server
	/// version; a slot stays unset if the check stops before it.
	/// </summary>
	public static IEnumerator DoCheckVersion(bool force, string[] retVersions)
    {
		string localVersion = null;
		try
		{
			string localVersionJson = File.ReadAllText(ProjectSystem.AssetsRoot + "/version.json");
			var localVersionInfo = Json.Deserialize(localVersionJson) as Dictionary<string, object>;
			localVersion = localVersionInfo["Version"].ToString();
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
		// An unreadable file or missing key ends the check without updating lastCheckTime.
		if (localVersion == null)
		{
			yield break;
		}
		if (retVersions != null)
		{
			retVersions[0] = localVersion;
		}
		string versionJsonText;
        using (var www = new WWW(AssetsUpdater.GetRemoteFileUrl(AssetsUpdater.url, "version.json")))
        {
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debuger.LogError(www.error);
                yield break;
            }
            versionJsonText = www.text;
        }

		var versionInfo = Json.Deserialize(versionJsonText) as Dictionary<string, object>;
		if (versionInfo == null)
		{
			Debuger.LogError("Failed to parse version.json");
			yield break;
		}
		var serverVersion = versionInfo["Version"].ToString();
		if (retVersions != null)
		{
			retVersions[1] = serverVersion;
		}
		var localAppVersion = VersionInfo.AppVersion();
		var latestAppVersion = new Version(versionInfo["MinAppVersion"].ToString());
		// Plain string inequality, so any difference prompts, whether the server version is newer
		// or older.
		if (serverVersion != localVersion && !MFSDKWrapper.Instance.IsAppstore())
		{
			ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.state,"state_527"), LangManager.GetMsg(LangMsgType.common, "assetsupdater_findNewVersion"), delegate(bool ok) {
					if (ok) {
						MFSDKWrapper.Instance.Reboot();
					}
					else {
						// Static, so after one decline only forced checks run for the rest of the
						// session.
						nomoreAsk = true;
						lastCheckTime = Time.realtimeSinceStartup;
					}
				}, false, true, LangManager.GetMsg(LangMsgType.common,"assetsupdater_cancel"), LangManager.GetMsg(LangMsgType.common,"assetsupdater_reboot"));
		}
		else
		{
			// When a prompt is shown, the time is updated only if the user declines.
			lastCheckTime = Time.realtimeSinceStartup;
		}
	}
}
