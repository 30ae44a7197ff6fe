using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// A sprite of the atlas: its frames in order, each with its size in pixels and its place in the
/// atlas texture as uv coordinates.
/// </summary>
public class MGSpriteData
{
	public string spriteName = string.Empty;
	public List<string> frameNames = new List<string>();
	public List<Vector2> frameSizes = new List<Vector2>();
	public List<Rect> frameUVs = new List<Rect>();

	public int numFrames
	{
		get { return frameNames.Count; }
	}
}

/// <summary>
/// Reads the sprite atlas list (Resources/atlas.txt): one frame a line, "frameName width height".
/// Frames named name_f0001, name_f0002 ... make up the sprite "name"; every frame can also be had
/// on its own by its full name. The frames are laid out in rows on the atlas texture in list order,
/// which gives their uv coordinates.
/// </summary>
public class MGAtlasLoader
{
	public static string atlasListName = "atlas";
	public static int atlasWidth = 4096;

	private static Dictionary<string, MGSpriteData> _sprites;
	private static Material _atlasMaterial;
	private static Texture2D _atlasTexture;
	private static int _atlasHeight;

	public static MGSpriteData getSpriteNamed(string inName)
	{
		loadAtlas();
		MGSpriteData sd;
		if (inName != null && _sprites.TryGetValue(inName, out sd))
		{
			return sd;
		}
		return null;
	}

	/// <summary>
	/// The material every sprite shares: the atlas texture with vertex colours.
	/// </summary>
	public static Material getAtlasMaterial()
	{
		loadAtlas();
		if (_atlasMaterial == null)
		{
			Shader shader = Shader.Find("Custom/MGBasic_VColor_Tex");
			_atlasMaterial = new Material(shader);
			_atlasMaterial.mainTexture = _atlasTexture;
		}
		return _atlasMaterial;
	}

	private static void loadAtlas()
	{
		if (_sprites != null)
		{
			return;
		}
		_sprites = new Dictionary<string, MGSpriteData>();

		TextAsset list = Resources.Load<TextAsset>(atlasListName);
		if (list == null)
		{
			Debug.LogError("### MGAtlasLoader: no atlas list at Resources/" + atlasListName);
			_atlasTexture = new Texture2D(atlasWidth, 1);
			return;
		}

		List<string> names = new List<string>();
		List<Vector2> sizes = new List<Vector2>();
		foreach (string rawLine in list.text.Split('\n'))
		{
			string line = rawLine.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
			{
				continue;
			}
			string[] parts = line.Split(new char[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 3)
			{
				Debug.LogWarning("### MGAtlasLoader: bad line: " + line);
				continue;
			}
			names.Add(parts[0]);
			sizes.Add(new Vector2(float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture)));
		}

		// rows: frames left to right until the width is used, then a new row below the tallest
		List<Rect> pixelRects = new List<Rect>();
		float px = 0;
		float py = 0;
		float rowH = 0;
		for (int i = 0; i < names.Count; i++)
		{
			if (px + sizes[i].x > atlasWidth && px > 0)
			{
				px = 0;
				py += rowH;
				rowH = 0;
			}
			pixelRects.Add(new Rect(px, py, sizes[i].x, sizes[i].y));
			px += sizes[i].x;
			if (sizes[i].y > rowH)
			{
				rowH = sizes[i].y;
			}
		}
		_atlasHeight = Mathf.Max(1, (int)(py + rowH));
		_atlasTexture = new Texture2D(atlasWidth, _atlasHeight);

		Regex frameName = new Regex("^(.+)_f([0-9]+)$");
		for (int i = 0; i < names.Count; i++)
		{
			Rect r = pixelRects[i];
			// texture v runs upward, rows were stacked downward from the top
			Rect uv = new Rect(r.x / atlasWidth, 1f - (r.y + r.height) / _atlasHeight, r.width / atlasWidth, r.height / _atlasHeight);

			addFrame(names[i], names[i], sizes[i], uv);

			Match m = frameName.Match(names[i]);
			if (m.Success)
			{
				addFrame(m.Groups[1].Value, names[i], sizes[i], uv);
			}
		}
	}

	private static void addFrame(string inSpriteName, string inFrameName, Vector2 inSize, Rect inUV)
	{
		MGSpriteData sd;
		if (!_sprites.TryGetValue(inSpriteName, out sd))
		{
			sd = new MGSpriteData();
			sd.spriteName = inSpriteName;
			_sprites.Add(inSpriteName, sd);
		}
		sd.frameNames.Add(inFrameName);
		sd.frameSizes.Add(inSize);
		sd.frameUVs.Add(inUV);
	}
}
