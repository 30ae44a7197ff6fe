using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the screens. MGCoreSystem makes a screen on its own object, calls init, then openScreen,
/// which builds it (createScreenArrangement); closeScreen removes what it made. The UI camera is
/// orthographic with one unit a pixel and the origin at the centre of the screen, so the borders
/// are half the screen size either side of 0. New objects go on a z stack, each nearer the camera
/// (lower z) than the last. Input comes from MGCoreSystem through the handle* methods, which pass
/// it on to the interactions set with setObjectInteraction.
/// </summary>
public class MGUIScreenBase : MGBaseObject
{
	public static float leftBorder
	{
		get { return -Screen.width * 0.5f; }
	}

	public static float rightBorder
	{
		get { return Screen.width * 0.5f; }
	}

	public static float topBorder
	{
		get { return Screen.height * 0.5f; }
	}

	public static float bottomBorder
	{
		get { return -Screen.height * 0.5f; }
	}

	public static float height
	{
		get { return Screen.height; }
	}

	public bool validInScreenNavTrail = true;
	public bool triggerSoundOnOpen = true;
	public bool straightUI = false;

	protected internal string _customInputVal = string.Empty;
	public string customInputVal
	{
		get { return _customInputVal; }
	}

	protected internal Camera _uiCamera;
	public Camera screenCamera
	{
		get { return _uiCamera; }
	}

	protected float _zStack = 0;
	protected float _zStackStep = 1;

	private List<MGUIInteraction> _interactions = new List<MGUIInteraction>();
	private List<GameObject> _madeObjects = new List<GameObject>();
	// counts opens and closes, so input handling stops when a callback closes or rebuilds the screen
	private int _openCount;

	public override void init()
	{
		base.init();
	}

	protected virtual void createScreenArrangement()
	{
	}

	public virtual void openScreen()
	{
		_openCount++;
		createScreenArrangement();
		prepAnim();
	}

	/// <summary>
	/// Removes everything the screen made and its interactions.
	/// </summary>
	public virtual void closeScreen()
	{
		_openCount++;
		_interactions.Clear();
		for (int i = transform.childCount - 1; i >= 0; i--)
		{
			Destroy(transform.GetChild(i).gameObject);
		}
		foreach (GameObject go in _madeObjects)
		{
			if (go != null)
			{
				Destroy(go);
			}
		}
		_madeObjects.Clear();
		_zStack = 0;
	}

	public virtual void prepAnim(bool logInfo = false)
	{
	}

	public override void Update()
	{
		base.Update();
	}

	#region object creation

	// parents a new object to the screen, on the z stack
	private void placeNew(MGBaseObject obj, Transform inParent, bool inUseZStack)
	{
		_madeObjects.Add(obj.gameObject);
		obj.transform.SetParent(inParent != null ? inParent : transform, false);
		if (inUseZStack)
		{
			obj.z = _zStack;
			_zStack -= _zStackStep;
		}
	}

	public override MGBaseObject createSprite(string inName)
	{
		return createSprite(inName, null, true, true, true);
	}

	public override T createSprite<T>(string inName)
	{
		T spr = base.createSprite<T>(inName);
		if (spr != null)
		{
			placeNew(spr, null, true);
		}
		return spr;
	}

	/// <summary>
	/// The full form: inParent null parents it to the screen; inUseZStack puts it on the z stack,
	/// otherwise it sits at its parent's depth; inVisible shows its renderer; inActive leaves its
	/// object active.
	/// </summary>
	public MGBaseObject createSprite(string inName, Transform inParent, bool inUseZStack, bool inVisible, bool inActive)
	{
		MGBaseObject spr = base.createSprite<MGBaseObject>(inName);
		if (spr == null)
		{
			return null;
		}
		placeNew(spr, inParent, inUseZStack);
		spr.visible = inVisible;
		spr.gameObject.SetActive(inActive);
		return spr;
	}

	/// <summary>
	/// A text field of engine UI text in the font (MGTextField.defaultFont if none), size
	/// (MGTextField.defaultFontSize if 0) and colour, wrapping at fieldWidthLimit when that is above 0.
	/// Its pivot follows the alignment: a left aligned text runs right from its position, a top
	/// aligned one down from it.
	/// </summary>
	public virtual MGTextField createText(string inString, MGTextField.hAlign inHAlignment = MGTextField.hAlign.center, MGTextField.vAlign inVAlignment = MGTextField.vAlign.center, Color? inColor = null, Font inFont = null, int inSize = 0, float fieldWidthLimit = 0)
	{
		GameObject go = new GameObject("text");
		RectTransform rt = go.AddComponent<RectTransform>();
		Text t = go.AddComponent<Text>();
		MGTextField tf = go.AddComponent<MGTextField>();
		tf._parentSystem = _parentSystem;
		tf._uiScreen = this;
		placeNew(tf, null, true);

		tf.tfType = TFType.uguitext;
		tf.init();
		tf.uText = t;
		tf.alignment = inHAlignment;
		tf.vertAlignment = inVAlignment;
		tf.fieldWidthLimit = fieldWidthLimit;
		tf.hPivot = new Vector2(inHAlignment == MGTextField.hAlign.left ? 0f : (inHAlignment == MGTextField.hAlign.center ? 0.5f : 1f), 0.5f);
		tf.vPivot = new Vector2(0.5f, inVAlignment == MGTextField.vAlign.top ? 1f : (inVAlignment == MGTextField.vAlign.center ? 0.5f : 0f));
		rt.pivot = new Vector2(tf.hPivot.x, tf.vPivot.y);

		t.font = inFont != null ? inFont : MGTextField.defaultFont;
		t.fontSize = inSize > 0 ? inSize : MGTextField.defaultFontSize;
		t.alignment = textAnchorFor(inHAlignment, inVAlignment);
		t.verticalOverflow = VerticalWrapMode.Overflow;
		if (fieldWidthLimit > 0)
		{
			t.horizontalOverflow = HorizontalWrapMode.Wrap;
			rt.sizeDelta = new Vector2(fieldWidthLimit, rt.sizeDelta.y);
		}
		else
		{
			t.horizontalOverflow = HorizontalWrapMode.Overflow;
		}

		tf.setColor(inColor != null ? inColor.Value : (MGTextField.defaultColor ?? Color.white));
		tf.setString(inString);
		return tf;
	}

	private static TextAnchor textAnchorFor(MGTextField.hAlign inH, MGTextField.vAlign inV)
	{
		int col = inH == MGTextField.hAlign.left ? 0 : (inH == MGTextField.hAlign.center ? 1 : 2);
		int row = inV == MGTextField.vAlign.top ? 0 : (inV == MGTextField.vAlign.center ? 1 : 2);
		return (TextAnchor)(row * 3 + col);
	}

	public MGButton createButtonSprite(string inName, Action<MGUIInteraction> inCallback, string inStringVal = "", int inIntVal = -1, float inBcExpand = 1f)
	{
		MGButton btn = createSprite<MGButton>(inName);
		if (btn == null)
		{
			return null;
		}
		btn.InitButton(inCallback, inStringVal, inIntVal, inBcExpand);
		return btn;
	}

	/// <summary>
	/// A button with a text label on it; the label moves with the button.
	/// </summary>
	public MGButton createLabeledButtonSprite(string inLabel, string inName, Action<MGUIInteraction> inCallback)
	{
		MGButton btn = createButtonSprite(inName, inCallback);
		if (btn == null)
		{
			return null;
		}
		MGTextField label = createText(inLabel);
		label.transform.position = btn.transform.position + new Vector3(0, 0, -_zStackStep);
		label.transform.SetParent(btn.transform, true);
		btn.label = label;
		return btn;
	}

	/// <summary>
	/// A copy of the template, parented to the screen and active, as an MGBaseObject (one is added
	/// where the template has none).
	/// </summary>
	public MGBaseObject createObj(Transform inTemplate)
	{
		return createObj<MGBaseObject>(inTemplate);
	}

	public T createObj<T>(Transform inTemplate) where T : MGBaseObject
	{
		GameObject go = (GameObject)Instantiate(inTemplate.gameObject);
		go.SetActive(true);
		T obj = go.GetComponent<T>();
		if (obj == null)
		{
			obj = go.AddComponent<T>();
		}
		obj._parentSystem = _parentSystem;
		obj._uiScreen = this;
		_madeObjects.Add(go);
		go.transform.SetParent(transform, true);
		return obj;
	}

	#endregion

	#region text fitting

	/// <summary>
	/// Shrinks the text, keeping its proportions, until it fits the frame; a text that already
	/// fits keeps scale 1.
	/// </summary>
	public void containTextInFrame(MGTextField tf, float inFrameW, float inFrameH)
	{
		tf.s = 1;
		float scale = 1;
		if (tf.w > inFrameW && tf.w > 0)
		{
			scale = inFrameW / tf.w;
		}
		if (tf.h * scale > inFrameH && tf.h > 0)
		{
			scale = inFrameH / tf.h;
		}
		tf.s = scale;
	}

	/// <summary>
	/// Scales the text, keeping its proportions, so it fills the given fractions of the object's
	/// width and height as far as both allow.
	/// </summary>
	public void ScaleTextFitObject(MGTextField tf, MGBaseObject obj, float inWFraction, float inHFraction)
	{
		tf.s = 1;
		if (tf.w <= 0 || tf.h <= 0)
		{
			return;
		}
		tf.s = Mathf.Min(obj.w * inWFraction / tf.w, obj.h * inHFraction / tf.h);
	}

	#endregion

	#region interactions and input

	/// <summary>
	/// Makes the object touchable: a box collider of its size times bcExpand, and the callback,
	/// called with the interaction when a touch phase matches triggerPhase (all matches every phase).
	/// </summary>
	public void setObjectInteraction(MGBaseObject obj, Action<MGUIInteraction> callback, MGUIInteraction.interactionPhase triggerPhase, float bcExpand = 1f, string stringVal = "", int intVal = -1)
	{
		BoxCollider bc = obj.GetComponent<BoxCollider>();
		if (bc == null)
		{
			bc = obj.gameObject.AddComponent<BoxCollider>();
		}
		bc.isTrigger = true;
		float bw = obj.sx != 0 ? obj.w / obj.sx : 0;
		float bh = obj.sy != 0 ? obj.h / obj.sy : 0;
		bc.size = new Vector3(bw * bcExpand, bh * bcExpand, 1);
		Vector3 centre = Vector3.zero;
		MGTextField tf = obj as MGTextField;
		if (tf != null)
		{
			// a left aligned text runs right from its position, a top aligned one down from it
			if (tf.alignment == MGTextField.hAlign.left) centre.x += bw * 0.5f;
			if (tf.vertAlignment == MGTextField.vAlign.top) centre.y -= bh * 0.5f;
		}
		bc.center = centre;
		obj._interactionExpand = bcExpand;

		_interactions.RemoveAll(i => i.parentObj == obj);

		MGUIInteraction uii = new MGUIInteraction();
		uii.parentObj = obj;
		uii.sourceObject = this;
		uii.collider = bc;
		uii.methodCall = callback;
		uii.triggerPhase = triggerPhase;
		uii.stringVal = stringVal;
		uii.intVal = intVal;
		_interactions.Add(uii);
	}

	private Vector3 toWorld(Vector3 screenPosition)
	{
		return _uiCamera != null ? _uiCamera.ScreenToWorldPoint(screenPosition) : screenPosition;
	}

	private bool isUnder(MGUIInteraction uii, Vector3 worldPosition)
	{
		if (uii.parentObj == null || uii.collider == null || !uii.collider.enabled || !uii.parentObj.gameObject.activeInHierarchy)
		{
			return false;
		}
		// hit in the collider's own (possibly turned) frame, as a box collider is
		Vector3 p = uii.collider.transform.InverseTransformPoint(worldPosition) - uii.collider.center;
		Vector3 h = uii.collider.size * 0.5f;
		return Mathf.Abs(p.x) <= h.x && Mathf.Abs(p.y) <= h.y;
	}

	// the interactions under the point, nearest the camera (lowest z) first
	private List<MGUIInteraction> interactionsUnder(Vector3 worldPosition)
	{
		List<MGUIInteraction> under = _interactions.FindAll(i => isUnder(i, worldPosition));
		under.Sort((a, b) => a.collider.bounds.center.z.CompareTo(b.collider.bounds.center.z));
		return under;
	}

	private void trigger(MGUIInteraction uii, MGUIInteraction.interactionPhase phase, Vector3 worldPosition, Vector3 worldDelta)
	{
		uii.currentPhase = phase;
		uii.touchPosition = worldPosition;
		uii.deltaTouchPosition = worldDelta;
		if (uii.methodCall != null && (uii.triggerPhase == MGUIInteraction.interactionPhase.all || uii.triggerPhase == phase))
		{
			uii.methodCall(uii);
		}
	}

	/// <summary>
	/// A touch went down: the interaction under it, nearest first, takes it (and the ones below
	/// while each lets it fall through); interactions held by other touches get downOutside.
	/// Returns whether an interaction took the touch.
	/// </summary>
	public virtual bool handleDown(int tID, Vector3 tPosition)
	{
		int openCount = _openCount;
		Vector3 wp = toWorld(tPosition);
		bool took = false;
		List<MGUIInteraction> under = interactionsUnder(wp);
		foreach (MGUIInteraction uii in _interactions.ToArray())
		{
			if (uii.touchID != -1 && uii.touchID != tID && !under.Contains(uii))
			{
				trigger(uii, MGUIInteraction.interactionPhase.downOutside, wp, Vector3.zero);
				if (openCount != _openCount) return true;
			}
		}
		foreach (MGUIInteraction uii in under)
		{
			uii.touchID = tID;
			took = true;
			trigger(uii, MGUIInteraction.interactionPhase.down, wp, Vector3.zero);
			if (openCount != _openCount || !uii.canFallThrough) break;
		}
		return took;
	}

	/// <summary>
	/// A touch moved: the interactions it holds get move while it is over them, moveOutside when not.
	/// </summary>
	public virtual bool handleMoved(Vector3 tVec, int tID, Vector3 tPosition)
	{
		int openCount = _openCount;
		Vector3 wp = toWorld(tPosition);
		Vector3 wDelta = wp - toWorld(tPosition - tVec);
		bool took = false;
		foreach (MGUIInteraction uii in _interactions.ToArray())
		{
			if (uii.touchID != tID)
			{
				continue;
			}
			took = true;
			trigger(uii, isUnder(uii, wp) ? MGUIInteraction.interactionPhase.move : MGUIInteraction.interactionPhase.moveOutside, wp, wDelta);
			if (openCount != _openCount) break;
		}
		return took;
	}

	/// <summary>
	/// A touch lifted: the interaction under it takes up (nearest first, as for down); the ones the
	/// touch held elsewhere get upOutside and are let go.
	/// </summary>
	public virtual bool handleUp(int tID, Vector3 tPosition)
	{
		int openCount = _openCount;
		Vector3 wp = toWorld(tPosition);
		bool took = false;
		List<MGUIInteraction> under = interactionsUnder(wp);
		List<MGUIInteraction> handled = new List<MGUIInteraction>();
		foreach (MGUIInteraction uii in under)
		{
			took = true;
			handled.Add(uii);
			trigger(uii, MGUIInteraction.interactionPhase.up, wp, Vector3.zero);
			uii.touchID = -1;
			if (openCount != _openCount) return true;
			if (!uii.canFallThrough) break;
		}
		foreach (MGUIInteraction uii in _interactions.ToArray())
		{
			if (uii.touchID == tID && !handled.Contains(uii))
			{
				trigger(uii, MGUIInteraction.interactionPhase.upOutside, wp, Vector3.zero);
				uii.touchID = -1;
				if (openCount != _openCount) break;
			}
		}
		return took;
	}

	public virtual bool handlePinchOpen(float mag, float ratio, Vector3 centroid)
	{
		return false;
	}

	public virtual bool handlePinchClose(float mag, float ratio, Vector3 centroid)
	{
		return false;
	}

	public virtual bool handleMouseWheel(float wDelta, Vector3 mousePosition)
	{
		return false;
	}

	#endregion
}
