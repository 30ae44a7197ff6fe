// Stand-in for the game engine's UI text (UnityEngine.UI Text, Shadow, Outline, Graphic, CanvasUpdate): state and a plain text measure, nothing is drawn; headless, for this project's build, start and tests.
using System;

namespace UnityEngine.UI
{
	public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5 }

	public abstract class UIBehaviour : MonoBehaviour { }

	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		public Color color = Color.white;
		public Material material;
		public bool raycastTarget = true;
		public int rebuildCount { get; private set; }
		public RectTransform rectTransform { get { return GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>(); } }
		public virtual void Rebuild(CanvasUpdate update) { rebuildCount++; }
		public virtual void SetAllDirty() { }
		public virtual void SetVerticesDirty() { }
		public virtual void SetLayoutDirty() { }
		public virtual void SetMaterialDirty() { }
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { color.a = alpha; }
		public void CrossFadeColor(Color target, float duration, bool ignoreTimeScale, bool useAlpha) { color = target; }
	}

	public abstract class MaskableGraphic : Graphic { public bool maskable = true; }

	public class Text : MaskableGraphic
	{
		public string text = "";
		public Font font;
		public int fontSize = 14;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public HorizontalWrapMode horizontalOverflow;
		public VerticalWrapMode verticalOverflow;
		public float lineSpacing = 1f;
		public bool supportRichText = true;
		public bool resizeTextForBestFit;
		public int resizeTextMinSize = 10, resizeTextMaxSize = 40;
		public bool alignByGeometry;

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
		public bool useGraphicAlpha = true;
	}

	public class Outline : Shadow { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
		public bool isLoaded { get { return true; } }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = "Main", buildIndex = 0 }; }
		public static int sceneCount { get { return 1; } }
	}
}
