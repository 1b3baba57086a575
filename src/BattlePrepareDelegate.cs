/// <summary>
/// 阵容单例
/// </summary>
public class BattlePrepareDelegate
{
    /// <summary>
    /// Single shared instance; the private constructor stops callers from making others, so the
    /// confirm handlers and the current formation are shared by every user.
    /// </summary>
    public static readonly BattlePrepareDelegate Instance = new BattlePrepareDelegate();

    private BattlePrepareDelegate() { }

    public delegate void DelegateBtnClick(Formation currFormation);

    public DelegateBtnClick OnConfirm;

    public LuaEvent OnConfirmLua = new LuaEvent();

    System.Collections.Generic.List<LuaEvent.DelegateCallback> callbackLst = new System.Collections.Generic.List<LuaEvent.DelegateCallback>();

    public void AddLuaEvent(SLua.LuaFunction luaFun)
    {
        // Clear sets OnConfirmLua to null, so the first registration after a Clear creates a fresh
        // event.
        if(OnConfirmLua == null){
			OnConfirmLua = new LuaEvent();
		}

        // The handle returned by Add is kept so that Clear can remove each Lua callback later.
        callbackLst.Add(OnConfirmLua.Add(luaFun));
    }

    public Formation CurrSelectedFormation { get; set; }

    public void Clear()
    {
        if (OnConfirm != null)
        {
            OnConfirm -= OnConfirm;
            OnConfirm = null;
        }

        if (callbackLst.Count > 0)
        {
            foreach(LuaEvent.DelegateCallback item in callbackLst)
            {
                OnConfirmLua.Remove(item);
            }
        }
        OnConfirmLua = null;
        callbackLst.Clear();
    }

    /// <summary>
    /// 返回上次使用的队伍
    /// </summary>
    public Formation GetLastSelectedFormation(string key)
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a key never recorded gives the
        // formation at index 0; stored values outside 0..2 give null.
        int lastSelectedIndex = UnityEngine.PlayerPrefs.GetInt(key);

        if (lastSelectedIndex >= 0 && lastSelectedIndex <= 2)
        {
            return GameDataManager.Instance.formationData.GetFormationByIndex(lastSelectedIndex);
        }
        return null;
    }

    public void RecordLastFormation(string key, Formation val)
    {
        UnityEngine.Debug.Log("Record key val:"+key+";val:"+(val != null ? val.index.ToString() : "null"));
        // The log line runs on every call, but a null formation or an empty key writes nothing.
        if (val != null && !string.IsNullOrEmpty(key))
        {
            UnityEngine.PlayerPrefs.SetInt(key, val.index);
        }
    }
}
