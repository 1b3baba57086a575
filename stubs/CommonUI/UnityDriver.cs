// Stand-in for the maker's Unity backend of CommonUI (CommonUI_Unity3D.Impl): UnityDriver keeps the file systems
// the game registers (AddFileSystem) and reads files and asset bundles through them; UnityImage is an Image
// backed by a Unity texture; UnityTextLayer turns a text into an image buffer (blank, sized from the text).
//
// Host-facing: UnityDriver.LoadData(path) is the one reader of the registered file systems (most recently added
// first); the layout loader, the game's LoaderUtils and its Lua loader read through it.
using System;
using System.Collections.Generic;
using CommonUI.Display;
using MPQ.FileSystem;
using UnityEngine;

namespace CommonUI_Unity3D.Impl
{
	public class UnityDriver
	{
		static readonly List<MPQFileSystem> sFileSystems = new List<MPQFileSystem>();
		static readonly UnityDriver sInstance = new UnityDriver();

		public static UnityDriver UnityInstance { get { return sInstance; } }

		/// <summary>Registers a file system; the one added last is searched first.</summary>
		public static void AddFileSystem(MPQFileSystem fs)
		{
			if (fs == null) return;
			lock (sFileSystems)
			{
				sFileSystems.Remove(fs);
				sFileSystems.Insert(0, fs);
			}
		}

		/// <summary>The file at path from the registered file systems (most recently added first), or null.</summary>
		public static byte[] LoadData(string path)
		{
			if (string.IsNullOrEmpty(path)) return null;
			MPQFileSystem[] all;
			lock (sFileSystems) all = sFileSystems.ToArray();
			foreach (MPQFileSystem fs in all)
			{
				byte[] data = fs.getData(path);
				if (data != null) return data;
			}
			return null;
		}

		public static bool Exists(string path) { return LoadData(path) != null; }

		/// <summary>
		/// A path in the file systems from an asset-bundle name: "mpq://" is dropped; a name under the load root
		/// (MFUnityABLoadAdapter.SetLoadRootPath) that no file system holds is also tried without the root.
		/// </summary>
		static byte[] LoadBundleData(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			string path = name.StartsWith("mpq://", StringComparison.OrdinalIgnoreCase) ? name.Substring("mpq://".Length) : name;
			byte[] data = LoadData(path);
			string root = CommonUnity3D.MFUnity.LoadUtil.MFUnityABLoadAdapter.LoadRootPath;
			if (data == null && !string.IsNullOrEmpty(root) && path.StartsWith(root, StringComparison.Ordinal))
				data = LoadData(path.Substring(root.Length));
			return data;
		}

		/// <summary>Starts loading the asset bundle at name (see LoadBundleData); null when no file system holds it.</summary>
		public AssetBundleCreateRequest LoadAssetBundle(string name)
		{
			byte[] data = LoadBundleData(name);
			return data == null ? null : AssetBundle.CreateFromMemory(data);
		}

		public AssetBundle LoadAssetBundleImmediate(string name)
		{
			byte[] data = LoadBundleData(name);
			return data == null ? null : AssetBundle.CreateFromMemoryImmediate(data);
		}
	}

	/// <summary>An image backed by a Unity texture (and an optional alpha mask texture).</summary>
	public class UnityImage : Image
	{
		public UnityImage(string name, Texture texture, Texture textureMask = null)
			: base(name, texture == null ? 0 : texture.width, texture == null ? 0 : texture.height)
		{
			Texture = texture;
			TextureMask = textureMask;
			MaxU = 1;
			MaxV = 1;
		}

		public Texture Texture { get; private set; }
		public Texture TextureMask { get; private set; }

		/// <summary>Used part of the texture (0..1 of its width and height).</summary>
		public float MaxU { get; set; }
		public float MaxV { get; set; }

		public override int Width { get { return Texture == null ? 0 : (int)(Texture.width * MaxU); } }
		public override int Height { get { return Texture == null ? 0 : (int)(Texture.height * MaxV); } }
	}

	/// <summary>A line of text made into an image (the glyphs are not drawn: the buffer is blank, sized by the text).</summary>
	public class UnityTextLayer
	{
		readonly string mText;
		readonly float mSize;

		public UnityTextLayer(string text, CommonUI.Display.FontStyle style, float size)
		{
			mText = text ?? "";
			Style = style;
			mSize = size;
		}

		public CommonUI.Display.FontStyle Style { get; private set; }
		public uint FontColor { get; set; }
		public uint BorderColor { get; set; }

		public Image GetBuffer()
		{
			float w = 0;
			foreach (char c in mText) w += c < 0x80 ? mSize / 2 : mSize;
			return new UnityImage(mText, new Texture2D(Math.Max(1, (int)Math.Ceiling(w)), Math.Max(1, (int)Math.Ceiling(mSize))));
		}
	}
}
