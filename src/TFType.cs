/// <summary>
/// How an MGTextField draws: a mesh of bitmap font glyphs, or the engine's UI text.
/// </summary>
public enum TFType
{
	bitmapString,
	uguitext
}
