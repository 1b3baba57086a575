/*
 * Keeps a navigation history of UI screens as a stack of show/dispose callback pairs, with one
 * independent stack per NavOperationType. Screens push an entry with LogNav when they open.
 * NavBack pops the top entry, disposes it and re-shows the one beneath, until only one entry is
 * left.
 */
using System.Collections.Generic;

/// <summary>
/// NavBack Ps。
/// 
/// 使用队列来保证每一个需要导航的UI界面
/// 按照先进后出的原则逐个销毁UI界面，回到某一个界面
/// 
/// 向下导航思路:
///     创建一个NavOperation，记录所有所需信息
///         NavShowUIHandler ：显示UI的方法
///         NavDisposeUIHandler ：销毁UI的方法
///     执行NavManager.LogNav(NavOperation)方法，写入队列
/// 向上导航思路:
///     执行NavManager.NavBack(OnNavBackToFirst)方法，从队列中逐个弹出并销毁
///     OnNavBackToFirst ：当弹出最后一个元素后执行的UI清理方法
/// 
/// </summary>
public class NavOperation
{

    public delegate void NavShowUIHandler();
    public NavShowUIHandler OnNavUI;//显示UI的方法
    public delegate void NavDisposeUIHandler();
    public NavDisposeUIHandler OnDisposeUI;//销毁UI的方法
    public NavOperation()
    {

    }
    public void Show()
    {
        if (OnNavUI != null)
        {
            OnNavUI();
        }
    }
    public void Dispose()
    {
        if (OnDisposeUI != null)
        {
            OnDisposeUI();
        }
    }
}
public class NavOperationFactory
{
    private NavOperationFactory()
    {
        mOperationMgrs = new Dictionary<NavOperationType, NavOperationManager>();
    }
    /// <summary>
    /// The instance is built on first use of the class and its constructor creates the dictionary,
    /// so Manager can be called at any time.
    /// </summary>
    public static readonly NavOperationFactory Instance = new NavOperationFactory();
    private Dictionary<NavOperationType, NavOperationManager> mOperationMgrs;

    /// <summary>
    /// Creates and stores a manager the first time a type is asked for, so repeated calls with the
    /// same type share one history.
    /// </summary>
    public static NavOperationManager Manager(NavOperationType mgrType)
    {
        NavOperationManager manager = null;
        bool isGetManagerSuccess = Instance.mOperationMgrs.TryGetValue(mgrType, out manager);
        if (!isGetManagerSuccess)
        {
            manager = new NavOperationManager();
            Instance.mOperationMgrs[mgrType] = manager;
        }
        return Instance.mOperationMgrs[mgrType];
    }
    
}

public class NavOperationManager
{
    public delegate void NavToFirstHandler();
    private List<NavOperation> navOptions = new List<NavOperation>();
    public NavOperationManager()
    {

    }

    public void Clear()
    {
        navOptions.Clear();
    }

    public void LogNav(NavOperation.NavShowUIHandler onShowUI, NavOperation.NavDisposeUIHandler onDisposeUI = null)
    {
        NavOperation option = new NavOperation();
        option.OnNavUI = onShowUI;
        option.OnDisposeUI = onDisposeUI;
        navOptions.Add(option);
    }

    /// <summary>
    /// Clears the history without calling Dispose on the dropped entries, then starts a new one
    /// with no dispose callback.
    /// </summary>
    public void LogNavWithClear(NavOperation.NavShowUIHandler onShowUI)
    {
        Clear();
        LogNav(onShowUI);
    }

    /// <summary>
    /// Example: with entries A, B, C, NavBack disposes C and shows B; with only A left, it calls
    /// OnNavBackToFirst and empties the list without disposing A.
    /// </summary>
    public void NavBack(NavToFirstHandler OnNavBackToFirst = null)
    {
        if (navOptions.Count > 1)
        {
            NavOperation currentOption = navOptions[navOptions.Count - 1];
            navOptions.Remove(currentOption);
            currentOption.Dispose();
            navOptions[navOptions.Count - 1].Show();
        }
        else
        {
            if (OnNavBackToFirst != null)
            {
                OnNavBackToFirst();
            }
            navOptions.Clear();
        }
    }
}
