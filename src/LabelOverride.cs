/// <summary>
/// Maps a value range to a replacement label for slider display.
/// </summary>
public class LabelOverride
{
	public float overrideValMin;
	public float overrideValMax;
	public string overrideLabel;
}
