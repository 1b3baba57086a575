/*
 * Runs the startup loading screen that gets game assets ready before login. Start finds the
 * loading UI, attaches an AssetsUpdater and subscribes to its state changes, then checks whether
 * bundled assets must be exported first. When an export is needed, the state is set to Init and
 * Update waits until the UI reports the copy is done; otherwise CheckAppVersion waits for the
 * SDK's app-update result and then asks the updater to check versions. AssetsUpdaterStateChange
 * reacts to each transition with status text, a mobile-data confirmation, or failure dialogs. On
 * Success, FinishUpdate mounts the MPQ file systems, initialises Lua and replaces this screen with
 * StateLogin.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using MiniJSON;
using System.Collections.Generic;
using System;

public class StateLoading : ScreenView
{
    /// <summary>
    /// Static so other code can reach it after this screen is gone; it is assigned only in
    /// FinishUpdate.
    /// </summary>
    public static MPQ.FileSystem.MPQFileSystem filesystem = null;

    ResUpdateUI loadingUI;
    GameObject loadingObj;

    /// <summary>
    /// The bar shows progressBase + progress * progressStep, where progress is the loaded fraction
    /// of totalSize; step 0 freezes the download part and lets the base alone advance.
    /// </summary>
    public float progress = 0;
    public float progressBase = 0;
    public float progressStep = 1f;

    public string tips;
    public string error;

    public bool exceptionOccur = false;
    public string updater_status;

    AssetsUpdater assetsUpdater;
    /// <summary>
    /// Set after the user accepts a download over carrier data, so a later CheckRemote does not ask
    /// again.
    /// </summary>
    bool confirmedUpdate = false;
    string updateUrl = null;

    public StateLoading()
    {
        updateUrl = AppConfig.Instance.GetString("UpdateUrl", string.Empty);
    }

    IEnumerator Start()
    {
        MFSDKWrapper.Instance.init();
        MusicMgr.Instance.PlayBackgroundLogin();

        loadingObj = GameObject.Find("ui_loading");
        if (loadingObj == null)//兼容测试时直接用lua加载UI的情况 c#跳到login加载后再加载一遍。
        {
            Application.LoadLevel(Application.loadedLevel);
            // Waits frame by frame for the reloaded scene to recreate the loading object under the
            // UI root; it keeps looping until that object appears.
            while (true)
            {
                Transform trans = Util.UIRoot.transform.FindChild("ui_loading");
                if (trans != null)
                {
                    loadingObj = trans.gameObject;
                    loadingObj.SetActive(true);
                    break;
                }
                yield return null;
            }
        }

        assetsUpdater = gameObject.AddComponent<AssetsUpdater>();
        assetsUpdater.OnStateChange += AssetsUpdaterStateChange;

        loadingUI = loadingObj.GetComponent<ResUpdateUI>();
        loadingUI.SetProgressVisible(true);

        // A one-element array stands in for an out parameter, since a coroutine cannot take ref or
        // out arguments.
        bool[] needExport = new bool[]{false};
        yield return StartCoroutine(AssetsExporter.checkNeedExport(needExport));

        var assets_root = new DirectoryInfo(ProjectSystem.AssetsRoot);
                
        // The tips coroutine runs independently of the update flow.
        StartCoroutine(LoadTips(assets_root));

        assetsUpdater.Init(updateUrl, assets_root);

        // Export path: Start stops here and Update later sends the updater on once needCopyAssets
        // turns false.
        if (needExport[0])
        {
            loadingUI.needCopyAssets = true;
            gameObject.AddComponent<AssetsExporter>();
            assetsUpdater.state = AssetsUpdater.State.Init;
            loadingUI.SetStatus(LangManager.GetMsg(LangMsgType.StateDefault, "state_522"));
            loadingUI.SetProgress(0);
            yield break;
        }

        StartCoroutine(CheckAppVersion());
    }

    IEnumerator CheckAppVersion()
    {
        Debug.Log("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
        // Keeps the status text and a zero bar on screen until the SDK posts its app-update
        // result.
        while (null == MFSDKWrapper.Instance.checkAppUpdateResult)
        {
            loadingUI.SetStatus(LangManager.GetMsg(LangMsgType.StateDefault, "state_523"));
            loadingUI.SetProgress(0);
            yield return null;
        }
        Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
        //检查资源版本号。
        assetsUpdater.CheckVersion();
    }

    void Update()
    {
        // Frames before Start attaches the updater do nothing.
        if (assetsUpdater == null) return;

        if (assetsUpdater.state == AssetsUpdater.State.Init)
        {
            //update版本已经拷贝出去了，在本地检查
            if (!loadingUI.needCopyAssets)
            {
                loadingUI.SetProgress(1);
                loadingUI.SetStatus(LangManager.GetMsg(LangMsgType.StateDefault, "state_524"));

                // Moving to Check stops this branch from running on the next frame, so
                // CheckAppVersion is started once.
                assetsUpdater.state = AssetsUpdater.State.Check;
                StartCoroutine(CheckAppVersion());
            }
            return;
        }
        else if (assetsUpdater.state == AssetsUpdater.State.Success)
        {
            //如果success了，就不然更新进度了
        }
        else
        {
            if (assetsUpdater.state == AssetsUpdater.State.CheckLocal)
            {
                progressStep = 0;
                // The base creeps up 0.025 per frame and is clamped: from 0.98, adding 0.025 gives
                // 1.005, which is not below 1, so it becomes exactly 1.
                if (progressBase + 0.025 < 1)
                    progressBase += 0.025f;
                else
                    progressBase = 1;
            }
            else if (assetsUpdater.state == AssetsUpdater.State.UpdateRes ||
                assetsUpdater.state == AssetsUpdater.State.DownloadFile)
            {
                // Download states show the byte fraction at full weight; the state handler has
                // already reset progressBase to 0.
                progressStep = 1;
                loadingUI.SetDownloadProgress(string.Format("{0}/{1}",
                    FileSizeText(assetsUpdater.loadedSize),
                    FileSizeText(assetsUpdater.totalSize)));
            }
            else
            {
                loadingUI.SetDownloadProgress("");
            }
            
            // Guards against dividing by zero before the total size is known.
            if (assetsUpdater.totalSize > 0)
                progress = (float)assetsUpdater.loadedSize / assetsUpdater.totalSize;
            else
                progress = 0;
        }
        // After Success the per-frame branches are skipped, and FinishUpdate sets base 1 and step
        // 0, so the bar stays full.
        var totalProgress = this.progressBase + this.progress * progressStep;
        loadingUI.SetProgress(totalProgress);
    }

    IEnumerator LoadTips(DirectoryInfo assets_root)
    {
        string jsonUrl;
        // A tips file in the writable assets root takes priority over the bundled copy.
        if (File.Exists(assets_root.FullName + "/UpdateTips.json"))
        {
            jsonUrl = "file:///" + assets_root.FullName + "/UpdateTips.json";
        }
        else
        {
            jsonUrl = Application.streamingAssetsPath + "/UpdateTips.json";
            // On some platforms streamingAssetsPath is already a URL; a plain path gets the file
            // scheme so WWW can load it.
            if (!jsonUrl.Contains("://"))
            {
                jsonUrl = "file://" + jsonUrl;
            }
        }
        Debug.Log(jsonUrl);

        string tips = null;

        using (WWW www = new WWW(jsonUrl))
        {
            yield return www;
            // On a load error the coroutine ends and no tips are shown.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log(www.error);
                yield break;
            }
            tips = www.text;
        }

        var tipList = MiniJSON.Json.Deserialize(tips) as List<object>;
        var randomer = new System.Random();
        // Each position is swapped with a randomly chosen later one, so every tip ends up at a
        // different index than it started.
        for (int i = 0; i < tipList.Count - 1; ++i )
        {
            var t = tipList[i];
            int ti = randomer.Next(i + 1, tipList.Count);
            tipList[i] = tipList[ti];
            tipList[ti] = t;
        }

        int idx = 0;
        // Cycles through the shuffled tips every six seconds, wrapping to the first, for as long
        // as this component lives.
        while(true){
            string tip = tipList[idx] as string;
            loadingUI.SetTips(tip);
            yield return new WaitForSeconds(6);
            ++idx;
            if (idx >= tipList.Count) idx = 0;
        }
    }

    /// <summary>
    /// Divides by 1024 while the value is above 1024 and moves up one unit each time: 1536 gives
    /// 1.5 and prints as "1.50KB", while exactly 1024 stays "1024.00B".
    /// </summary>
    public static string FileSizeText(long size)
    {
        string[] unit = new string[] { "B", "KB", "MB", "GB", "TB" };
        int u = 0;
        double m = size;
        while (m > 1024)
        {
            m /= 1024;
            ++u;
        }
        return string.Format("{0:0.00}{1}", m, unit[u]);
    }

    /// <summary>
    /// Same scaling as FileSizeText, but trailing zeros are dropped: 1536 gives "1.5KB" and 2048
    /// gives "2KB".
    /// </summary>
    public static string FileSizeText2(long size)
    {
        string[] unit = new string[] { "B", "KB", "MB", "GB", "TB" };
        int u = 0;
        double m = size;
        while (m > 1024)
        {
            m /= 1024;
            ++u;
        }
        return string.Format("{0:0.##}{1}", m, unit[u]);
    }

    /// <summary>
    /// oldState is the state before this change; the Fail branch uses it to pick where to resume.
    /// </summary>
    public void AssetsUpdaterStateChange(AssetsUpdater.State oldState)
    {
        Debug.Log(LangManager.GetMsg(LangMsgType.StateDefault, "state_525") + assetsUpdater.state.ToString());
        switch (assetsUpdater.state)
        {
            case AssetsUpdater.State.Check: break;
            case AssetsUpdater.State.CheckLocal: loadingUI.SetStatus(LangManager.GetMsg(LangMsgType.StateDefault, "state_524")); break;
            case AssetsUpdater.State.CheckRemote:

                //当前下载网络
                if (assetsUpdater.totalSize > 0 && !confirmedUpdate && Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork && !MFSDKWrapper.Instance.IsAppstore())
                {
                    // The prompt is shown only when there is something to download, no earlier
                    // consent, the device is on carrier data and the build is not the App Store
                    // one; declining quits the application.
                    loadingUI.SetProgressVisible(false);
                    string confirmMsg = string.Format(LangManager.GetMsg(LangMsgType.StateDefault, "state_526"), FileSizeText2(assetsUpdater.totalSize));
                    var panel = PanelConfirm.Show();
                    panel.setup(LangManager.GetMsg(LangMsgType.StateDefault, "state_527"), confirmMsg);
                    panel.ConfirmAction += delegate(bool ok)
                    {
                        loadingUI.SetProgressVisible(true);
                        if (ok)
                        {
                            assetsUpdater.StartUpdate();
                            // Consent is remembered only if the device is still on carrier data
                            // when the user accepts.
                            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                            {
                                confirmedUpdate = true;
                            }
                        }
                        else
                        {
                            Application.Quit();
                        }
                    };
                }
                else
                {
                    assetsUpdater.StartUpdate();
                }
                break;

            case AssetsUpdater.State.UpdateRes:
                // Download states restart the base at 0 so the bar shows the download fraction
                // alone.
                progressBase = 0;
                loadingUI.SetStatus(LangManager.GetMsg(LangMsgType.StateDefault, "state_528"));
                break;
            case AssetsUpdater.State.DownloadFile:
                progressBase = 0;
                loadingUI.SetStatus(LangManager.GetMsg(LangMsgType.StateDefault, "state_529"));
                break;
            case AssetsUpdater.State.Decompress: loadingUI.SetStatus(LangManager.GetMsg(LangMsgType.StateDefault, "state_530")); break;
            case AssetsUpdater.State.Success:
                loadingUI.SetStatus(LangManager.GetMsg(LangMsgType.StateDefault, "state_531"));
                StartCoroutine(FinishUpdate());
                break;
            case AssetsUpdater.State.Fail:
                loadingUI.SetProgressVisible(false);
                PanelConfirm errorPanel = PanelConfirm.Show();
                // After a ZIP error either dialog answer quits. For other errors, confirming
                // retries: a size mismatch resumes decompression if it happened while downloading
                // and otherwise restarts the update, and any other error reruns the version check.
                if (assetsUpdater.errorCode == AssetsUpdater.ErrorCode.ZIP)
                {
                    errorPanel.setup(LangManager.GetMsg(LangMsgType.StateDefault, "state_532"), assetsUpdater.error);
                    errorPanel.ConfirmAction += delegate(bool ok)
                    {
                        loadingUI.SetProgressVisible(true);
                        Application.Quit();
                    };
                }
                else
                {
                    errorPanel.setup(LangManager.GetMsg(LangMsgType.StateDefault, "state_532"), assetsUpdater.error);
                    errorPanel.ConfirmAction += delegate(bool ok)
                    {
                        loadingUI.SetProgressVisible(true);
                        if (ok)
                        {
                            if (assetsUpdater.errorCode == AssetsUpdater.ErrorCode.SizeDiff)
                            {
                                if (oldState == AssetsUpdater.State.DownloadFile)
                                    assetsUpdater.StartDecompress();
                                else
                                    assetsUpdater.StartUpdate();
                            }
                            else
                            {
                                assetsUpdater.CheckVersion();
                            }
                        }
                        else Application.Quit();
                    };
                }
                break;
        }
    }

    IEnumerator FinishUpdate()
    {
        // Pins the bar full for the remaining setup steps.
        progressBase = 1;
        progressStep = 0;
        // Each yield return 0 waits one frame between heavy steps so the screen can redraw.
        yield return 0;
        //加载更新的 mpq 文件
        filesystem = new MPQ.FileSystem.MPQFileSystem();
        // 默认的文件系统包括文件到 StreamingAssets/mpq 目录找文件
        var mpqDir = Path.Combine(Application.streamingAssetsPath, "mpq");
        if (Directory.Exists(mpqDir))
        {
            // 如果 URL 的方式加载assetbundle 则此处不加载
            if (!Application.streamingAssetsPath.Contains("://"))
                filesystem.init(new DirectoryInfo(mpqDir));
        }
        // The updated local mpq directory is mounted after the bundled one.
        mpqDir = Path.Combine(assetsUpdater.localDir.FullName, "mpq");
        if (Directory.Exists(mpqDir))
        {
            filesystem.init(new DirectoryInfo(mpqDir));
        }

        CommonUI_Unity3D.Impl.UnityDriver.AddFileSystem(filesystem);
        yield return 0;
        Util.BattleMgr.InitXSGBattleLua();

        // Both paths point into the updater's local directory and are set before the Lua engine
        // starts and the login screen replaces this one.
        ProjectSystem.PathGamAssetsBundle = assetsUpdater.localDir.FullName;
        StaticDatabase.dbpath = assetsUpdater.localDir.FullName + "/config.db";
        yield return 0;
        XSanguoLuaEngine.Instance.Init();
        yield return 0;
        ScreenViewMgr.Instance.Replace("StateLogin");
    }

    void OnDestroy()
    {
        // The loading object is destroyed only if Start got far enough to assign loadingUI.
        if (loadingUI != null)
        {
            DestroyObject(loadingObj);
            loadingUI = null;
        }
    }

    public override void OnExit()
    {
        if (assetsUpdater != null)
        {
            Destroy(assetsUpdater);
            assetsUpdater = null;
        }
    }
}
