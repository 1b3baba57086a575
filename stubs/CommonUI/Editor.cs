// Stand-in for the maker's CommonUI library (CommonUI.Editor): UIEditor, the layout loader that builds a component
// tree from a layout file (CreateFromFile) or an XML element (CreateFromXml), the per-file UIEditorLoader handed to
// each element's onRead, and UIFactory (rich text from HTML-like XML). Written from the game's callers, the
// Lua_XSanguoUIEditor and Lua_CommonUI_Editor_UI_* bindings.
//
// LAYOUT FILE FORMAT (the plainest form that carries what the game reads). A layout file is XML, read through the
// file systems registered with CommonUI_Unity3D.Impl.UnityDriver.AddFileSystem, e.g.
// "/ui_edit/xml/xSanguo/login/ui_login_denglu.gui.xml":
//
//   <UERoot name="ui_login_denglu" width="1024" height="616">
//     <UECanvas name="cav_bg" x="0" y="0" width="1024" height="616" image="/ui/login/login_bg.png">
//       <UELabel name="lbl_banben" x="20" y="580" width="200" height="24" text="1.0.0"/>
//       <UETextInput name="ipt_zhanghao" x="400" y="250" width="240" height="40" text=""/>
//       <UETextButton name="btn_denglu" x="440" y="320" width="160" height="56" text="登录" image="/ui/common/btn.png"/>
//     </UECanvas>
//   </UERoot>
//
// - The element name is the component kind: UERoot, UECanvas, UEImageBox, UELabel, UETextButton, UEToggleButton,
//   UETextBox, UETextBoxHtml, UETextInput, UEGauge, UEScrollPan, or the name of any other component class in the
//   namespace CommonUI.Editor.UI that has a parameterless constructor (UECanvasEx, UEImageBoxEx, UEScrollPanEx,
//   UECanvasClip … from the game). An unknown kind is an error.
// - Attributes, all optional: name (what GetUI finds), x, y, width, height (numbers, in the parent's coordinates;
//   default 0), text (the text of a label, button, toggle, text box, input or gauge; for UETextBoxHtml it may hold
//   HTML-like markup such as <font color="ff0000">…</font>, written escaped), image (the path of the image shown,
//   looked up in the file systems, as given or below the editor's resource root, for its size; the path is kept as
//   the image's name even when no file is there), visible ("false" for a component the layout starts hidden).
// - Child elements are the component's children, in drawing order (the last on top). Any other XML node (comments,
//   text) is ignored.
// - A file holds one root element; CreateFromFile returns the component it makes (UERoot for a <UERoot> root).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI_Unity3D.Impl;
using UnityEngine;

namespace CommonUI.Editor
{
	public class UIEditor
	{
		static readonly Dictionary<string, Func<UICompment>> sKinds = new Dictionary<string, Func<UICompment>>
		{
			{ "UERoot", () => new UERoot() },
			{ "UECanvas", () => new UECanvas() },
			{ "UEImageBox", () => new UEImageBox() },
			{ "UELabel", () => new UELabel() },
			{ "UETextButton", () => new UETextButton() },
			{ "UEToggleButton", () => new UEToggleButton() },
			{ "UETextBox", () => new UETextBox() },
			{ "UETextBoxHtml", () => new UETextBoxHtml() },
			{ "UETextInput", () => new UETextInput() },
			{ "UEGauge", () => new UEGauge() },
			{ "UEScrollPan", () => new UEScrollPan() },
		};

		public UIEditor() : this("") { }

		/// <summary>root: the folder the layouts' resources (images) are under, when not found at the path as given.</summary>
		public UIEditor(string root)
		{
			ResourceRoot = root ?? "";
		}

		public string ResourceRoot { get; private set; }

		/// <summary>Builds the component tree of the layout file at path (see the format at the top of this file).</summary>
		public virtual UICompment CreateFromFile(string path)
		{
			byte[] data = UnityDriver.LoadData(path);
			if (data == null) throw new FileNotFoundException("layout not found in the registered file systems: " + path, path);
			XmlDocument doc = new XmlDocument();
			using (MemoryStream ms = new MemoryStream(data)) doc.Load(ms);
			if (doc.DocumentElement == null) throw new InvalidDataException("layout has no root element: " + path);
			return Create(doc.DocumentElement, new UIEditorLoader(this, path));
		}

		/// <summary>Builds the component tree of one layout element (and its children).</summary>
		public virtual UICompment CreateFromXml(XmlNode node)
		{
			XmlElement e = node as XmlElement;
			if (e == null && node is XmlDocument) e = ((XmlDocument)node).DocumentElement;
			if (e == null) throw new ArgumentException("not a layout element");
			return Create(e, new UIEditorLoader(this, null));
		}

		internal UICompment Create(XmlElement e, UIEditorLoader loader)
		{
			UICompment c = NewComponent(e.Name);
			if (c == null) throw new InvalidDataException("unknown layout element kind <" + e.Name + ">" + (loader.Path == null ? "" : " in " + loader.Path));
			UIEditorLoader.ReadElement(c, this, e, loader);
			return c;
		}

		static UICompment NewComponent(string kind)
		{
			Func<UICompment> make;
			if (sKinds.TryGetValue(kind, out make)) return make();
			Type t = FindKind(kind);
			if (t == null) return null;
			lock (sKinds) sKinds[kind] = () => (UICompment)Activator.CreateInstance(t);
			return (UICompment)Activator.CreateInstance(t);
		}

		static Type FindKind(string kind)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType("CommonUI.Editor.UI." + kind, false);
				if (t != null && typeof(UICompment).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null) return t;
			}
			return null;
		}
	}

	/// <summary>What one layout load shares among its elements: the editor, the file, and the images it uses.</summary>
	public class UIEditorLoader
	{
		readonly Dictionary<string, Image> mImages = new Dictionary<string, Image>();

		public UIEditorLoader(UIEditor editor, string path)
		{
			Editor = editor;
			Path = path;
		}

		public UIEditor Editor { get; private set; }

		/// <summary>The layout file being read (null for a layout made from an XML element).</summary>
		public string Path { get; private set; }

		/// <summary>
		/// The image at path: a blank image named path, sized from the file when a file system holds it at path or
		/// below the editor's resource root, else sized defaultWidth × defaultHeight.
		/// </summary>
		public Image GetImage(string path, float defaultWidth, float defaultHeight)
		{
			Image img;
			if (mImages.TryGetValue(path, out img)) return img;
			Texture2D tex = new Texture2D(Math.Max(1, (int)defaultWidth), Math.Max(1, (int)defaultHeight));
			byte[] data = UnityDriver.LoadData(path);
			if (data == null && Editor != null && Editor.ResourceRoot.Length > 0) data = UnityDriver.LoadData(Editor.ResourceRoot + path);
			if (data != null) tex.LoadImage(data);
			img = new UnityImage(path, tex);
			mImages[path] = img;
			return img;
		}

		static float Number(XmlElement e, string attr)
		{
			string s = e.GetAttribute(attr);
			if (string.IsNullOrEmpty(s)) return 0;
			return float.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		/// <summary>Text of the element (null when it has no text attribute).</summary>
		public static string Text(XmlNode node)
		{
			XmlElement e = node as XmlElement;
			return e != null && e.HasAttribute("text") ? e.GetAttribute("text") : null;
		}

		/// <summary>Reads name, position, size and image into c, then builds the element's children into it.</summary>
		public static void ReadCommon(UICompment c, UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			XmlElement e = node as XmlElement;
			if (e == null) return;
			if (loader == null) loader = new UIEditorLoader(editor, null);
			if (editor == null) editor = loader.Editor ?? new UIEditor();
			string name = e.GetAttribute("name");
			c.EditName = name;
			c.Name = name;
			c.X = Number(e, "x");
			c.Y = Number(e, "y");
			c.setSize(Number(e, "width"), Number(e, "height"));
			if (e.GetAttribute("visible") == "false") c.Visible = false;
			string image = e.GetAttribute("image");
			if (!string.IsNullOrEmpty(image))
				c.Layout.SetImage(loader.GetImage(image, c.Width, c.Height), CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0);
			foreach (XmlNode child in e.ChildNodes)
			{
				XmlElement ce = child as XmlElement;
				if (ce == null) continue;
				c.AddChild(editor.Create(ce, loader));
			}
		}

		internal static void ReadElement(UICompment c, UIEditor editor, XmlElement e, UIEditorLoader loader)
		{
			IEditorElement ee = c as IEditorElement;
			if (ee != null) ee.onRead(editor, e, loader);
			else ReadCommon(c, editor, e, loader);
		}
	}

	/// <summary>A component that reads itself from its layout element.</summary>
	internal interface IEditorElement
	{
		void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader);
	}

}

// UIFactory stands in CommonUI.Editor.UI, the namespace its caller (UIUtils) imports.
namespace CommonUI.Editor.UI
{
	/// <summary>Builds rich text from HTML-like XML (font/color/size/link/br/p elements).</summary>
	public class UIFactory
	{
		static readonly UIFactory sInstance = new UIFactory();
		public static UIFactory Instance { get { return sInstance; } }

		public AttributedString DecodeAttributedString(XmlDocument xml)
		{
			AttributedString s = new AttributedString();
			if (xml != null && xml.DocumentElement != null)
				Decode(s, xml.DocumentElement, new TextAttribute(uint.MaxValue, RichTextLayer.DEFAULT_FONT_SIZE, null, CommonUI.Display.FontStyle.Normal, RichTextAnchor.taNA, -1, 0));
			return s;
		}

		/// <summary>Rich text from markup (its elements wrapped in one root), or the plain text when it is not XML.</summary>
		public AttributedString DecodeMarkup(string markup)
		{
			if (string.IsNullOrEmpty(markup)) return new AttributedString();
			if (markup.IndexOf('<') >= 0)
			{
				try
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml("<html>" + markup + "</html>");
					return DecodeAttributedString(doc);
				}
				catch (XmlException) { }
			}
			return new AttributedString(markup, new TextAttribute(uint.MaxValue, RichTextLayer.DEFAULT_FONT_SIZE, null, CommonUI.Display.FontStyle.Normal, RichTextAnchor.taNA, -1, 0));
		}

		static void Decode(AttributedString s, XmlElement e, TextAttribute parent)
		{
			TextAttribute a = new TextAttribute(parent);
			foreach (XmlAttribute att in e.Attributes)
			{
				uint u;
				switch (att.Name)
				{
					case "color":
						if (uint.TryParse(att.Value.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out u))
							a.fontColor = att.Value.TrimStart('#').Length <= 6 ? (u << 8) | 0xff : CommonUI.Display.Color.toRGBA(u);
						break;
					case "size":
						float f;
						if (float.TryParse(att.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) a.fontSize = f;
						break;
					case "face": a.fontName = att.Value; break;
					case "link": a.link = att.Value; a.fontStyle = CommonUI.Display.FontStyle.FontStyleUnderline; break;
					case "img": a.resImage = att.Value; break;
					case "spr": a.resSprite = att.Value; break;
				}
			}
			foreach (XmlNode n in e.ChildNodes)
			{
				if (n is XmlText || n is XmlCDataSection || n is XmlSignificantWhitespace) s.Append(n.Value, a);
				else if (n is XmlElement) Decode(s, (XmlElement)n, a);
			}
			if (e.Name == "br") s.Append("\n", a);
		}
	}
}
