// Stand-in for NGUI's static NGUIText: wraps and measures text with the settings of the label last
// given by UILabel.UpdateNGUIText. There are no glyph tables: a narrow character (Latin, digits) is half
// the font size wide, any other character the full size, and a line is the font size high. With
// encoding on, NGUI's colour and style tags ([ff0000], [-], [b] …) take no room.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class NGUIText
{
	internal static int fontSize = 16;
	internal static int rectWidth = 1000000;
	internal static int rectHeight = 1000000;
	internal static bool encoding = true;

	// Breaks text into lines no wider than the current width, at a space where there is one. False when
	// the lines do not all fit the current height; finalText then holds those that do.
	public static bool WrapText(string text, out string finalText)
	{
		if (string.IsNullOrEmpty(text))
		{
			finalText = "";
			return true;
		}
		int maxLines = Mathf.Max(1, rectHeight / Mathf.Max(1, fontSize));
		List<string> lines = new List<string>();
		foreach (string paragraph in text.Split('\n'))
		{
			WrapParagraph(paragraph, lines);
		}
		bool fits = lines.Count <= maxLines;
		if (!fits)
		{
			lines.RemoveRange(maxLines, lines.Count - maxLines);
		}
		finalText = string.Join("\n", lines.ToArray());
		return fits;
	}

	// Width of the widest line and height of all lines, in pixels at the current font size.
	public static Vector2 CalculatePrintedSize(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return Vector2.zero;
		}
		string[] lines = text.Split('\n');
		float width = 0f;
		foreach (string line in lines)
		{
			width = Mathf.Max(width, LineWidth(line, 0, line.Length));
		}
		return new Vector2(width, lines.Length * fontSize);
	}

	static void WrapParagraph(string paragraph, List<string> lines)
	{
		int start = 0;
		while (true)
		{
			int lastSpace = -1;
			float width = 0f;
			int i = start;
			while (i < paragraph.Length)
			{
				int tag = TagLength(paragraph, i);
				if (tag > 0)
				{
					i += tag;
					continue;
				}
				float w = GlyphWidth(paragraph[i]);
				if (width + w > rectWidth && i > start)
				{
					break;
				}
				if (paragraph[i] == ' ')
				{
					lastSpace = i;
				}
				width += w;
				++i;
			}
			if (i >= paragraph.Length)
			{
				lines.Add(paragraph.Substring(start));
				return;
			}
			if (lastSpace > start)
			{
				lines.Add(paragraph.Substring(start, lastSpace - start));
				start = lastSpace + 1;
			}
			else
			{
				lines.Add(paragraph.Substring(start, i - start));
				start = i;
			}
		}
	}

	static float LineWidth(string line, int start, int end)
	{
		float width = 0f;
		int i = start;
		while (i < end)
		{
			int tag = TagLength(line, i);
			if (tag > 0)
			{
				i += tag;
				continue;
			}
			width += GlyphWidth(line[i]);
			++i;
		}
		return width;
	}

	static float GlyphWidth(char c)
	{
		return c < '\u1100' ? fontSize * 0.5f : fontSize;
	}

	// Length of the markup tag starting at i, or 0 when there is none (or encoding is off).
	static int TagLength(string s, int i)
	{
		if (!encoding || s[i] != '[')
		{
			return 0;
		}
		int close = s.IndexOf(']', i + 1);
		if (close < 0)
		{
			return 0;
		}
		string tag = s.Substring(i + 1, close - i - 1);
		switch (tag)
		{
			case "-":
			case "b":
			case "/b":
			case "i":
			case "/i":
			case "u":
			case "/u":
			case "s":
			case "/s":
			case "sub":
			case "/sub":
			case "sup":
			case "/sup":
			case "/url":
				return tag.Length + 2;
		}
		if (tag.StartsWith("url="))
		{
			return tag.Length + 2;
		}
		if (tag.Length == 6 || tag.Length == 8)
		{
			foreach (char c in tag)
			{
				if (!Uri.IsHexDigit(c))
				{
					return 0;
				}
			}
			return tag.Length + 2;
		}
		return 0;
	}
}
