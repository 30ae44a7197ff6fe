using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Reads bitmap font descriptions in the BMFont text format from Resources/, a font being named
/// after its file (Resources/name.fnt). Each font is read once, on first use.
/// </summary>
public class MGBitmapFontLoader
{
	private class FontData
	{
		public float lineHeight = -1;
		public float textureWidth = 1;
		public float textureHeight = 1;
		public Dictionary<int, MGBitmapFontCharacter> characters = new Dictionary<int, MGBitmapFontCharacter>();
		public Dictionary<long, float> kernings = new Dictionary<long, float>();
		public Texture2D texture;
	}

	private static Dictionary<string, FontData> _fonts = new Dictionary<string, FontData>();

	/// <summary>
	/// -1 for a font that cannot be found.
	/// </summary>
	public static float GetLineHeight(string inFont)
	{
		FontData f = getFont(inFont);
		return f == null ? -1 : f.lineHeight;
	}

	/// <summary>
	/// null for a font that cannot be found or a glyph the font lacks.
	/// </summary>
	public static MGBitmapFontCharacter getSpriteForKeycode(int inKeyCode, string inFont)
	{
		FontData f = getFont(inFont);
		MGBitmapFontCharacter c;
		if (f != null && f.characters.TryGetValue(inKeyCode, out c))
		{
			return c;
		}
		return null;
	}

	/// <summary>
	/// The kerning amount for the pair, 0 where the font has none.
	/// </summary>
	public static float GetKerning(string inFont, int inFirst, int inSecond)
	{
		FontData f = getFont(inFont);
		float amount;
		if (f != null && f.kernings.TryGetValue(pairKey(inFirst, inSecond), out amount))
		{
			return amount;
		}
		return 0;
	}

	/// <summary>
	/// The font's glyph texture, the size its description gives (the pictures are blank). With
	/// logMissing an unknown font is logged as an error.
	/// </summary>
	public static Texture2D getAtlasTextureNamed(string inFont, bool logMissing)
	{
		FontData f = getFont(inFont);
		if (f == null)
		{
			if (logMissing)
			{
				Debug.LogError("### MGBitmapFontLoader: no font named " + inFont);
			}
			return null;
		}
		if (f.texture == null)
		{
			f.texture = new Texture2D((int)f.textureWidth, (int)f.textureHeight);
		}
		return f.texture;
	}

	private static long pairKey(int inFirst, int inSecond)
	{
		return ((long)inFirst << 32) | (uint)inSecond;
	}

	private static FontData getFont(string inFont)
	{
		if (string.IsNullOrEmpty(inFont))
		{
			return null;
		}
		FontData f;
		if (_fonts.TryGetValue(inFont, out f))
		{
			return f;
		}
		TextAsset asset = Resources.Load<TextAsset>(inFont);
		f = asset == null ? null : parse(asset.text);
		_fonts[inFont] = f;
		return f;
	}

	private static FontData parse(string inText)
	{
		FontData f = new FontData();
		foreach (string rawLine in inText.Split('\n'))
		{
			string line = rawLine.Trim();
			int space = line.IndexOf(' ');
			if (space < 0)
			{
				continue;
			}
			string tag = line.Substring(0, space);
			Dictionary<string, string> values = readPairs(line.Substring(space + 1));
			switch (tag)
			{
			case "common":
				f.lineHeight = number(values, "lineHeight");
				f.textureWidth = number(values, "scaleW");
				f.textureHeight = number(values, "scaleH");
				break;
			case "char":
				MGBitmapFontCharacter c = new MGBitmapFontCharacter((int)number(values, "id"),
					number(values, "x"), number(values, "y"), number(values, "width"), number(values, "height"),
					number(values, "yoffset"), number(values, "xadvance"),
					f.textureWidth, f.textureHeight);
				f.characters[c.keyCode] = c;
				break;
			case "kerning":
				f.kernings[pairKey((int)number(values, "first"), (int)number(values, "second"))] = number(values, "amount");
				break;
			}
		}
		return f;
	}

	// key=value pairs separated by spaces; quoted values may hold spaces
	private static Dictionary<string, string> readPairs(string inText)
	{
		Dictionary<string, string> values = new Dictionary<string, string>();
		int i = 0;
		while (i < inText.Length)
		{
			while (i < inText.Length && inText[i] == ' ') i++;
			int eq = inText.IndexOf('=', i);
			if (eq < 0) break;
			string key = inText.Substring(i, eq - i).Trim();
			i = eq + 1;
			string val;
			if (i < inText.Length && inText[i] == '"')
			{
				int close = inText.IndexOf('"', i + 1);
				if (close < 0) close = inText.Length;
				val = inText.Substring(i + 1, close - i - 1);
				i = close + 1;
			}
			else
			{
				int end = inText.IndexOf(' ', i);
				if (end < 0) end = inText.Length;
				val = inText.Substring(i, end - i);
				i = end;
			}
			values[key] = val;
		}
		return values;
	}

	private static float number(Dictionary<string, string> values, string key)
	{
		string s;
		float n;
		if (values.TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out n))
		{
			return n;
		}
		return 0;
	}
}
