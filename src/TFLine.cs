/*
 * Holds one text line's vertex index range, size, string, glyph characters and vertex positions.
 */
using System.Collections.Generic;
using UnityEngine;

public class TFLine
{
	public int vIndexStart;
	public int vIndexEnd;
	public float lineWidth;
	public float lineHeight;
	public string lineString = string.Empty;
	public List<MGBitmapFontCharacter> lineChars = new List<MGBitmapFontCharacter>();
	public List<Vector3> lineVertices = new List<Vector3>();
} // class
