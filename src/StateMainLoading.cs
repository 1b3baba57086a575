/*
 * Runs the main loading state. On entry it clears forms and UI caches, shows the loading form,
 * frees unused assets, resets role data and passes itself to a Lua loading script. The script
 * reports through the public methods and fields, which feed the form's target progress and tips.
 * OnExit closes the form and removes the login background.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using XSanGo;
using Object = UnityEngine.Object;
using LuaTable = SLua.LuaTable;
using LuaFunction = SLua.LuaFunction;


using com.GardeVan.Protocol;

[SLua.CustomLuaClass]
public class StateMainLoading : ScreenView
{
    private LoadingUI loadingUI;

    public float progress;
    public float progressBase;
    public float progressStep;
    public string tips;
    public string error;
    public bool exceptionOccur;

    public StateMainLoading()
    {
        progress = 0.0f;
        progressBase = 0.0f;
        progressStep = 0.0f;
        exceptionOccur = false;
    }

    /// <summary>
    /// Overall progress is a base plus a step scaled by the phase's own progress: base 0.4, step
    /// 0.2 and progress 0.5 give 0.5.
    /// </summary>
    public float GetGlobalProgress()
    {
        return progressBase + progressStep * progress;
    }

    /// <summary>
    /// Starts a new phase at the given value; with the step reset to 0, UpdateProgress keeps the
    /// bar at this value until progressStep is given a size.
    /// </summary>
    public void SetGlobalProgress(float progress)
    {
        this.progressBase = progress;
        this.progressStep = 0.0f;
        this.progress = 0.0f;
        loadingUI.setProgress(this.progressBase);
    }

    public void UpdateProgress(float progress, string tip)
    {
        this.progress = progress;
        this.tips = tip;
        loadingUI.setProgress(GetGlobalProgress());
    }

    /// <summary>
    /// Records the error and raises the flag for whoever reads these public fields.
    /// </summary>
    public void OnException(string error)
    {
        this.error = error;
        this.exceptionOccur = true;
    }

    public override void OnEnter()
    {
        StartCoroutine(AsyncOnEnter());
    }

    public void OnUserLogout()
    {
        ScreenViewMgr.Instance.Replace("StateLogin", true);
    }

    public void OnUserSwitchAccountSuc(LoginResultBrief loginResult)
    {
        ScreenViewMgr.Instance.Replace("StateLogin", true, loginResult);
    }

    public IEnumerator AsyncOnEnter()
    {
        MFUIFormManager.Instance.Dispose(true);
        XSanguoUIEditor.Instance.CleanResourceMap(true, true);

        XSanguoUIEditor.Instance.CleanXMLCache();

        loadingUI = new LoadingUI();
        loadingUI.Show();

        AsyncOperation load = Resources.UnloadUnusedAssets();
        // Waits for the unload to finish, then yields once more before the role data is replaced.
        yield return load;
        yield return 1;

        //reset the data 
        GameDataManager.Instance.roleData = new RoleData();
        // The new role data holds showRankInfo as a callback into the loading form, and the form's
        // OnClose clears it.
        GameDataManager.Instance.roleData.showRankList = loadingUI.showRankInfo;

        LuaTable loadingScript = XSanguoLuaEngine.Lua.doString("return require(\"script.MainLoading\")") as LuaTable;
        LuaFunction loadingFunc = loadingScript["DoLoading"] as LuaFunction;
        loadingFunc.vcall(loadingScript, this);
    }

    public void PlayTips(LuaTable tipsTable, int duration)
    {
        List<string> tipList = new List<string>();
        foreach (LuaTable.TablePair pair in tipsTable)
        {
            tipList.Add(pair.value.ToString());
        }

        StartCoroutine(DoPlayTips(tipList, duration));
    }


    /// <summary>
    /// Swaps each position with a random later one, then cycles through the tips endlessly, one
    /// every duration seconds. The loop ends once loadingUI is null, which OnExit sets, and this is
    /// checked after each wait.
    /// </summary>
    private IEnumerator DoPlayTips(List<string> tipList, int duration)
    {
        System.Random rand = new System.Random();
        for (int i = 0; i < tipList.Count - 1; ++i)
        {
            string temp = tipList[i];
            int index = rand.Next(i + 1, tipList.Count);
            tipList[i] = tipList[index];
            tipList[index] = temp;
        }

        int index1 = 0;
        while (true)
        {
            string tip = tipList[index1];
            if (loadingUI == null)
                yield break;
            loadingUI.SetTips(tip);
            yield return new WaitForSeconds(duration);

            index1++;
            if (index1 >= tipList.Count)
                index1 = 0;
        }
    }

    public void LoadTemplates()
    {
        Util.BattleMgr.LoadTemplates();
    }

    public override void OnExit()
    {
        StopCoroutine("DoPlayTips");
        loadingUI.Close();
        loadingUI = null;

        GameObject bodyObj = GameObject.Find("login_bg");
        bodyObj.SetActive(false);
        Object.Destroy(bodyObj);
        XSanguoUIEditor.Instance.CleanResourceMap(true, false);
    }
}
