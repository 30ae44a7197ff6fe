using UnityEngine;

/// <summary>
/// One glyph of a bitmap font: its size, offset and advance in pixels, and its quad. The quad is
/// centred on the origin (top left, top right, bottom right, bottom left, as spriteIndices expects);
/// the text field places it with the offset.
/// </summary>
public class MGBitmapFontCharacter
{
	public int keyCode;
	public float x;
	public float y;
	public float w;
	public float h;
	public float yOffset;
	public float xAdvance;

	private Vector3[] _vertices;
	private Vector2[] _uvs;

	/// <summary>
	/// texW and texH are the size of the font's texture, which the uv coordinates are taken from.
	/// </summary>
	public MGBitmapFontCharacter(int inKeyCode, float inX, float inY, float inW, float inH, float inYOffset, float inXAdvance, float texW, float texH)
	{
		keyCode = inKeyCode;
		x = inX;
		y = inY;
		w = inW;
		h = inH;
		yOffset = inYOffset;
		xAdvance = inXAdvance;

		_vertices = new Vector3[]
		{
			new Vector3(-w / 2f, h / 2f, 0),
			new Vector3(w / 2f, h / 2f, 0),
			new Vector3(w / 2f, -h / 2f, 0),
			new Vector3(-w / 2f, -h / 2f, 0)
		};

		// the font's y runs down from the top of the texture, uv v runs up from the bottom
		float u0 = x / texW;
		float u1 = (x + w) / texW;
		float v1 = 1f - y / texH;
		float v0 = 1f - (y + h) / texH;
		_uvs = new Vector2[]
		{
			new Vector2(u0, v1),
			new Vector2(u1, v1),
			new Vector2(u1, v0),
			new Vector2(u0, v0)
		};
	}

	/// <summary>
	/// A glyph has a single frame, so every frame index gives frame 0.
	/// </summary>
	public Vector3[] getVertices(int inFrame)
	{
		return _vertices;
	}

	public Vector2[] getUVs(int inFrame)
	{
		return _uvs;
	}
}
