/*
 * Gives each type T one lazily built shared instance, plus static data tables that derived types
 * can fill. The first Instance or GetInstance call creates T and calls InitInstance on it; later
 * calls return that object. The base lookups return default values or the shared tables, which
 * stay null until a subclass sets them.
 */
using System.Collections.Generic;

/// <summary>
/// Struct key of two ints; as a dictionary key it uses default value equality over both fields.
/// </summary>
public struct PairsKey
{
    public int firstKey;
    public int secondKey;
    public PairsKey(int firKey, int secKey)
    {
        this.firstKey = firKey;
        this.secondKey = secKey;
    }
}

public class Singleton<T> : ISingleton where T : ISingleton, new()
{
    private static T instance = default(T);
    public Singleton () {}

    public static T Instance
    {
        get 
        {
		    if(null == instance) 
		    {
			    instance = new T();
			    // instance is assigned before InitInstance runs, so an Instance call made from
			    // inside it gets this object and does not build another.
			    instance.InitInstance();
		    }	
		    return instance;
        }
    }

    public static T GetInstance()
    {
		return Instance;
    }

    public virtual void InitInstance(){
    }

    /// <summary>
    /// Static per closed generic type, so each T has its own tables.
    /// </summary>
    protected static List<T> dataList = null;
    protected static Dictionary<int, T> dataDic = null;
    protected static Dictionary<PairsKey, T> pairsKeyDataDic = null;
    protected static Dictionary<int, List<T>> dataListDic = null; 

    public virtual T GetData(int ID)
    {
        return default(T);
    }

    public virtual T GetData(PairsKey pairsKey)
    {
        return default(T);
    }

    public virtual List<T> GetDataList()
    {
        return dataList;
    }

    public virtual List<T> GetDataList(int ID)
    {
        return dataList;
    }

    public virtual Dictionary<int, T> GetDataDic()
    {
        return dataDic;
    }

    public virtual Dictionary<int, List<T>> GetDataListDic()
    {
        return dataListDic;
    }
}
