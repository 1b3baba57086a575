// Stand-in for the game's battle plug-in XSangoCommon.Plugin (maker's library): XSGLuaManager, the Lua state the
// battle scripts (XSGLuaMain, func, battleFormula, ClientBattle, one script per skill) run in. Scripts are
// <lua path>/<name>.lua in the game's file systems (the mounted MPQ folders); the state is an SLua LuaState.
using System;
using System.Collections.Generic;
using System.Text;
using SLua;

namespace XSangoCommon.Plugin
{
	public class XSGLuaManager : IDisposable
	{
		private static readonly XSGLuaManager instance = new XSGLuaManager();

		public static XSGLuaManager GetInstance()
		{
			return instance;
		}

		private string luaPath = "/GameEditor/lua";
		private LuaState state;
		private readonly HashSet<string> loaded = new HashSet<string>();

		/// <summary>Folder of the battle scripts in the game's file systems.</summary>
		public void SetTestPath(string path)
		{
			luaPath = path.TrimEnd('/');
		}

		public LuaState LuaState
		{
			get { return state; }
		}

		/// <summary>Makes the Lua state when there is none.</summary>
		public void InitLua()
		{
			if (state != null)
				return;
			state = new LuaState();
			loaded.Clear();
		}

		/// <summary>
		/// Runs script name once and gives the state it runs in; null when there is no such script or it fails
		/// (the failure is logged).
		/// </summary>
		public LuaState Load(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			if (state != null && loaded.Contains(name))
				return state;
			byte[] data = MPQ.FileSystem.MPQFileSystem.FindData(luaPath + "/" + name + ".lua");
			if (data == null)
				return null;
			InitLua();
			try
			{
				state.doString(Encoding.UTF8.GetString(data).TrimStart('\uFEFF'));
			}
			catch (Exception e)
			{
				XSGLogger.Instance.LogError("battle lua " + name + ": " + e.Message);
				return null;
			}
			loaded.Add(name);
			return state;
		}

		public void StopLuaGC()
		{
			gc("stop");
		}

		public void StartLuaGC()
		{
			gc("restart");
		}

		public void DoLuaGC()
		{
			gc("collect");
		}

		private void gc(string option)
		{
			if (state != null)
				state.doString("collectgarbage('" + option + "')");
		}

		/// <summary>Closes the state; the next InitLua or Load starts a fresh one.</summary>
		public void Dispose()
		{
			if (state != null)
			{
				state.Dispose();
				state = null;
			}
			loaded.Clear();
		}
	}
}
