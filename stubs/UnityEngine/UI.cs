// Stand-in for the game engine's UI text (UnityEngine.UI Text, Shadow, Graphic, CanvasUpdate): state and a plain text measure, nothing is drawn; headless, for this project's build, start and tests.
using System;

namespace UnityEngine.UI
{
	public enum CanvasUpdate { PreRender = 3 }

	public abstract class UIBehaviour : MonoBehaviour { }

	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		public Color color = Color.white;
		public int rebuildCount { get; private set; }
		public virtual void Rebuild(CanvasUpdate update) { rebuildCount++; }
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		public string text = "";
		public Font font;
		public int fontSize = 14;
		public TextAnchor alignment;
		public HorizontalWrapMode horizontalOverflow;
		public VerticalWrapMode verticalOverflow;
		public float lineSpacing = 1f;

		// A plain measure, no glyphs: half the font size per character, 1.15 font sizes per line.
		string[] Lines { get { return (text ?? "").Replace("\r", "").Split('\n'); } }
		public virtual float preferredWidth { get { int m = 0; foreach (var l in Lines) m = Math.Max(m, l.Length); return m * fontSize * 0.5f; } }
		public virtual float preferredHeight { get { return Lines.Length * fontSize * 1.15f * lineSpacing; } }
	}

	public class BaseMeshEffect : UIBehaviour { }

	public class Shadow : BaseMeshEffect
	{
		public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
		public Vector2 effectDistance = new Vector2(1f, -1f);
	}
}

namespace UnityEngine.SceneManagement
{
	// Empty: a using directive of the game names this namespace; nothing in it is called.
}
