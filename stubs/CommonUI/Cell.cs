// Stand-in for the maker's CommonUI library (CommonUI.Cell, CommonUI.Cell.Game, CommonUI.Loader): sprite atlases
// (CPJ resources), their sprites and the loader that reads them. Sprites are kept by name; frames are not
// decoded or drawn.
using System.Collections.Generic;
using CommonUI.Cell.Game;
using CommonUI.Loader;
using CommonUI_Unity3D.Impl;

namespace CommonUI.Loader
{
	/// <summary>Something that loads resources from a path.</summary>
	public abstract class AbstractLoader
	{
		protected AbstractLoader(string path)
		{
			Path = path;
		}

		public string Path { get; private set; }

		/// <summary>True when the file behind Path is in a registered file system.</summary>
		public bool Exists { get { return UnityDriver.LoadData(Path) != null; } }

		/// <summary>The sprite atlas resource loaded from path.</summary>
		public abstract CommonUI.Cell.CPJResource GetAtlasResource(string path);
	}
}

namespace CommonUI.Cell
{
	/// <summary>Loads CPJ sprite-atlas resources; each path is loaded once.</summary>
	public class CPJLoader : AbstractLoader
	{
		readonly Dictionary<string, CPJResource> mResources = new Dictionary<string, CPJResource>();

		public CPJLoader(string path) : base(path) { }

		public override CPJResource GetAtlasResource(string path)
		{
			CPJResource r;
			if (!mResources.TryGetValue(path ?? "", out r))
			{
				r = new CPJResource(path == Path ? this : new CPJLoader(path));
				mResources[path ?? ""] = r;
			}
			return r;
		}
	}

	public class CPJAtlas
	{
		public CPJAtlas(CPJResource resource, string name)
		{
			Resource = resource;
			Name = name;
		}

		public CPJResource Resource { get; private set; }
		public string Name { get; private set; }

		public override string ToString() { return Resource.Loader.Path + ":" + Name; }
	}

	/// <summary>A CPJ sprite-atlas resource: its atlases and sprites, by name.</summary>
	public class CPJResource
	{
		readonly Dictionary<string, CPJAtlas> mAtlases = new Dictionary<string, CPJAtlas>();
		readonly Dictionary<string, CSpriteMeta> mSprites = new Dictionary<string, CSpriteMeta>();

		public CPJResource(CPJLoader loader)
		{
			Loader = loader;
		}

		public CPJLoader Loader { get; private set; }

		public static CPJResource CreateResourceFromXML(string path)
		{
			return new CPJLoader(path).GetAtlasResource(path);
		}

		public CPJAtlas GetAtlas(string name)
		{
			CPJAtlas a;
			if (!mAtlases.TryGetValue(name ?? "", out a)) mAtlases[name ?? ""] = a = new CPJAtlas(this, name);
			return a;
		}

		public CPJAtlas GetSetImages(string name) { return GetAtlas(name); }

		public CSpriteMeta GetSpriteMeta(string name)
		{
			CSpriteMeta s;
			if (!mSprites.TryGetValue(name ?? "", out s)) mSprites[name ?? ""] = s = new CSpriteMeta(this, name);
			return s;
		}

		public void Dispose()
		{
			mAtlases.Clear();
			mSprites.Clear();
		}
	}
}

namespace CommonUI.Cell.Game
{
	public class CSpriteMeta
	{
		public CSpriteMeta(CommonUI.Cell.CPJResource resource, string name)
		{
			Resource = resource;
			Name = name;
		}

		public CommonUI.Cell.CPJResource Resource { get; private set; }
		public string Name { get; private set; }

		public override string ToString() { return Resource.Loader.Path + ":" + Name; }
	}
}
