/*
 * Wraps one SQLite config database behind a lazily created singleton with a small connection pool,
 * and offers three ways to read results: a Lua-callable query that builds a table of string rows,
 * an ArrayList of string dictionaries, and a lazy typed enumerator that maps columns onto
 * properties by name through reflection. Every query borrows a connection through get() and gives
 * it back through release(), either directly or when the QueryResult or QueryResultRef wrapping
 * the open reader is disposed. Queries run only while isReady is true.
 */
using UnityEngine;
using System.Collections;
using SqliteUnity;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LuaInterface;
internal class StaticDatabase
{
	/// <summary>
	/// If dbpath is set before the first Instance access, the constructor marks the database ready
	/// without checking that the file exists.
	/// </summary>
	public static string dbpath; 
	private static StaticDatabase _instance;

	/// <summary>
	/// Idle open connections wait here for reuse. connectionInUse tracks borrowed ones so
	/// ReleaseAllConnections can close those too.
	/// </summary>
	private List<SqliteConnection> connectionPool = new List<SqliteConnection>();
	private List<SqliteConnection> connectionInUse = new List<SqliteConnection>();

	public StaticDatabase() 
	{
		// With no preset path, the default is config.db under persistentDataPath, and the database
		// counts as ready only if that file exists now. Otherwise isReady stays false until it is
		// set through its setter.
		if (dbpath == null) 
		{
			dbpath = Application.persistentDataPath + "/config.db";
			if (File.Exists(dbpath)) //查询本地是否有DB文件
			{
				this.isReady = true;
			}
		} 
		else 
		{
						this.isReady = true;
				}
	}
	
	public bool isReady { get; set; }

	public static StaticDatabase Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new StaticDatabase();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Closes pooled and borrowed connections and clears the singleton slot, so the next Instance
	/// access builds a new object.
	/// </summary>
	~StaticDatabase()
	{
		ReleaseAllConnections();
		_instance = null;
	}

	public void ReleaseAllConnections()
	{
		foreach(SqliteConnection conn in connectionPool)
		{
			if(conn != null)
				conn.Close();
		}
		connectionPool.Clear();
		foreach(SqliteConnection conn in connectionInUse)
		{
			if(conn != null)
				conn.Close();
		}
		connectionInUse.Clear();
	}
	
	/// <summary>
	/// Reuses the most recently released idle connection, or opens a new one on dbpath; either way
	/// the connection is recorded as in use.
	/// </summary>
	public SqliteConnection get()
	{
		SqliteConnection con = null;
		if (connectionPool.Count > 0)
		{
			con = connectionPool.Last();
			connectionPool.RemoveAt (connectionPool.Count - 1);
		}
        else
        {
			con = new SqliteConnection(dbpath);
			con.Open();
		}
		connectionInUse.Add (con);
		return con;
	}
	public void release(SqliteConnection con)
	{
		connectionInUse.Remove(con);
		// At most three connections stay idle. The check runs before adding, so with 0, 1 or 2
		// idle the connection is pooled (up to 3), and with 3 idle it is closed.
		if (connectionPool.Count > 2)
		{
			con.Close();
		}
		else
		{
			connectionPool.Add(con);
		}
	}

	/// <summary>
	/// Creates a global Lua table StaticDatabase whose Query field is luaQuery. The function is
	/// stored into the table at stack index -2, then the table is popped into the global.
	/// </summary>
	public static void registerLua()
	{
		IntPtr L = XSanguoLuaEngine.Lua.L;
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_pushcfunction(L, luaQuery);
		LuaDLL.lua_setfield(L, -2, "Query");
		LuaDLL.lua_setglobal(L, "StaticDatabase");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaQuery(IntPtr L)
	{
		StaticDatabase db = StaticDatabase.Instance;
		if (!db.isReady) {
			UnityEngine.Debug.Log("db not ready");
			// Returning zero values makes the Lua call yield nil.
			return 0;
		}
		// Argument 1 is the SQL text. The result is a 1-based Lua array of row tables keyed by
		// column name, with every value turned into a string; for example, a row with ID 5 becomes
		// {ID="5"}.
		string query = LuaDLL.lua_tostring(L, 1);
		SqliteConnection con = db.get();
		SqliteCommand cmd = con.CreateCommand();
		cmd.CommandText = query;
		SqliteDataReader reader = cmd.ExecuteReader();
		LuaDLL.lua_newtable(L);
		int resultsIndex = 1;
		while (reader.Read())
		{
			// The row index and a new row table are pushed; the settable at -3 after the column
			// loop stores the row into the results table, which sits below them.
			LuaDLL.lua_pushnumber(L, resultsIndex++);
			LuaDLL.lua_newtable(L);
			for (int i = 0; i < reader.FieldCount; i++)
			{
				LuaDLL.lua_pushstring(L, reader.GetName(i));
				LuaDLL.lua_pushstring(L, Convert.ToString(reader.GetValue(i)));
				LuaDLL.lua_settable(L, -3);
			}
			LuaDLL.lua_settable(L, -3);
		}
		
		reader.Close();
		cmd.Dispose();
		db.release(con);
		// One return value: the results table left on the stack.
		return 1;
	}

    public QueryResult query(string queryCmd)
	{
		if (!isReady) {
			UnityEngine.Debug.Log("db not ready");
			return null;
		}
		SqliteConnection con = get();
		SqliteCommand cmd = con.CreateCommand();
		cmd.CommandText = queryCmd;
		// The reader stays open and the connection stays borrowed. The caller must Dispose the
		// returned QueryResult, for example with a using block, to close the reader and return the
		// connection.
		SqliteDataReader reader = cmd.ExecuteReader(); 
		cmd.Dispose();
		QueryResult r = new QueryResult(con, reader);
		return r;
	}
	
	/// <summary>
	/// query data
	/// </summary>
	/// <param name="queryCmd">queryCmd</param>
	public ArrayList queryData (string queryCmd) 
	{
		if (!isReady) {
			UnityEngine.Debug.Log("db not ready");
			return null;
		}
		
		SqliteConnection con = get();
		SqliteCommand cmd = con.CreateCommand();
		cmd.CommandText = queryCmd;
		SqliteDataReader reader = cmd.ExecuteReader();
		ArrayList res = new ArrayList();
		while (reader.Read())
		{
			Dictionary<string, string> r = new Dictionary<string, string>();
			for (int i = 0; i < reader.FieldCount; i++)
			{
				// Dictionary.Add throws if a row has two columns with the same name.
				r.Add (reader.GetName(i), reader.GetString(i));
			}
			res.Add (r);
		}
		
		reader.Close();
		cmd.Dispose();
        release(con);
		return res;
	}
	
	/// <summary>
	/// ToList reads every row; enumerating to the end disposes the enumerator, which closes the
	/// reader and returns the connection.
	/// </summary>
	public List<T> queryData<T> (string queryCmd) 
		where T : new()
	{
        return queryDataEnum<T>(queryCmd).ToList();
	}

    public IEnumerable<T> queryDataEnum<T>(string queryCmd)
        where T : new()
    {
        if (!isReady) 
		{
            // Returns an empty list rather than null, so typed callers never receive null from
            // here.
            Debuger.LogWarning("db not ready");
			return new List<T>();
		}
        
        SqliteConnection con = get();
        SqliteCommand cmd = con.CreateCommand();
        cmd.CommandText = queryCmd;
        try
        {
            SqliteDataReader reader = cmd.ExecuteReader();
            
            cmd.Dispose();

            // The connection now belongs to the enumerator and returns to the pool only when that
            // enumerator is disposed.
            return new QueryResultRef<T>(con, reader);
        }
        catch (System.Exception e)
        {
            // When execution fails, the connection is released at once and an empty list comes
            // back, so the SQL error shows up only in the log.
            cmd.Dispose();
            release(con);
            Debuger.LogError(e.Message);
            return new List<T>();
        }
    }
}

/// <summary>
/// Pairs an open reader with its borrowed connection. Dispose closes the reader and returns the
/// connection, and nulling both makes a second Dispose do nothing.
/// </summary>
internal class QueryResult : IDisposable
{
    public SqliteDataReader reader;
    private SqliteConnection con;
    public QueryResult(SqliteConnection con, SqliteDataReader reader)
    {
        this.con = con;
        this.reader = reader;
    }

    public void Dispose()
    {
        if (reader != null)
        {
            reader.Dispose();
            reader = null;
        }
        if (con != null)
        {
            StaticDatabase.Instance.release(con);
            con = null; 
        }
    }

    public bool Read()
    {
        return reader.Read();
    }

}

/// <summary>
/// Serves as both the sequence and its only enumerator, so it can be enumerated once; Reset throws.
/// </summary>
internal class QueryResultRef<T> : IEnumerator<T>, IEnumerable<T>
    where T : new()
{
    private SqliteConnection con;
    private SqliteDataReader reader;

    private PropertyInfo[] props;
    private int[] props_column;

    public QueryResultRef(SqliteConnection con, SqliteDataReader reader)
    {
        this.con = con;
        this.reader = reader;
        Type t = typeof(T);
        // props_column[i] is the reader column for props[i], or -1 when no column has exactly that
        // name. For example, columns ID and Name with properties Name, ID and Time give [1, 0,
        // -1].
        props = t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
        props_column = Enumerable.Repeat(-1, props.Length).ToArray();
        for (int i = 0; i < reader.FieldCount; ++i)
        {
            string fieldname = reader.GetName(i);
            int idx = Array.FindIndex(props, p => p.Name == fieldname);
            if (idx != -1)
            {
                props_column[idx] = i;
            }
        }
    }

    object System.Collections.IEnumerator.Current
    {
        // Only the generic Current yields rows; the non-generic one returns null.
        get { return null; }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return this;
    }

    /// <summary>
    /// Picks the reader getter from the property type. bool reads an integer and treats any nonzero
    /// value as true; float narrows a double; byte keeps the low 8 bits of an int. Any other type
    /// logs an error and falls back to Convert.ChangeType, returning null if that fails.
    /// </summary>
    private object ReadValue(Type t, int column)
    {
        if (t == typeof(int))
        {
            return reader.GetInt32(column);
        }
        else if (t == typeof(double))
        {
            return reader.GetDouble(column);
        }
        else if (t == typeof(float))
        {
            return (float)reader.GetDouble(column);
        }
        else if (t == typeof(string))
        {
            return reader.GetString(column);
        }
        else if (t == typeof(byte))
        {
            return (byte)reader.GetInt32(column);
        }
        else if (t == typeof(long))
        {
            return reader.GetInt64(column);    
        }
        else if (t == typeof(bool))
        {
            return Convert.ToBoolean(reader.GetInt32(column));
        }
        else
        {
            UnityEngine.Debug.LogError("ReadValue Invalid Type:" + t.ToString());
            object ret = reader.GetValue(column);
            try
            {
                return System.Convert.ChangeType(ret, t);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public T Current 
    {
        get 
        {
            // Each access builds a new object, so reading Current twice gives two separate
            // instances of the same row.
            T v = new T();
            for (int i = 0; i < props.Length; ++i)
            {
                var cl = props_column[i];
                if (cl >= 0)
                {
                    props[i].SetValue(v, ReadValue(props[i].PropertyType, cl), null);
                }
            }
            return v;
        }
    }

    /// <summary>
    /// foreach and LINQ call this when enumeration ends or stops early; it closes the reader and
    /// returns the connection to the pool.
    /// </summary>
    public void Dispose()
    {
        reader.Dispose();
        StaticDatabase.Instance.release(con);
    }

    public bool MoveNext()
    {
        return reader.Read();
    }

    public void Reset()
    {
        throw new NotSupportedException();
    }

    public IEnumerator<T> GetEnumerator()
    {
        return this;
    }
}
