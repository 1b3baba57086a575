// Stand-in for the maker's CommonUI library (CommonUI.Tool and CommonUI): text-to-anchor parsing, XML from bytes,
// reading resources through the registered file systems, and the IConstructor marker.
using System;
using System.IO;
using System.Xml;
using CommonUI.Display;
using CommonUI_Unity3D.Impl;

namespace CommonUI
{
	/// <summary>Marks a type the game builds for the UI system.</summary>
	public interface IConstructor
	{
	}
}

namespace CommonUI.Tool
{
	public class AnchorTool
	{
		/// <summary>Anchor flags from their names, joined by '|', ',' or spaces (e.g. "ANCHOR_LEFT|ANCHOR_TOP"); NONE for none.</summary>
		public static Anchor FromString(string text)
		{
			Anchor a = Anchor.NONE;
			if (string.IsNullOrEmpty(text)) return a;
			foreach (string part in text.Split(new char[] { '|', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Anchor one;
				if (Enum.TryParse(part.Trim(), true, out one)) a |= one;
			}
			return a;
		}
	}

	public class XMLTool
	{
		static readonly XMLTool sInstance = new XMLTool();
		public static XMLTool Instance { get { return sInstance; } }

		/// <summary>The XML document in data (null when data is null).</summary>
		public XmlDocument GetXml(byte[] data)
		{
			if (data == null) return null;
			XmlDocument doc = new XmlDocument();
			using (MemoryStream ms = new MemoryStream(data)) doc.Load(ms);
			return doc;
		}
	}

	/// <summary>Files from the file systems registered with UnityDriver.</summary>
	public static class Resource
	{
		public static byte[] LoadData(string path) { return UnityDriver.LoadData(path); }
	}
}
