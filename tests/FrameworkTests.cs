/*
 * Tests the UI framework by booting the game through a harness, opening a screen through the menu
 * system and driving simulated mouse, touch, wheel and key input one engine frame at a time.
 * FrameworkTestScreen gets its contents from a static build delegate, which Open sets just before
 * the menu system creates the screen. The screen also records every input routed to it in heard,
 * so a test can compare the exact sequence. The tests then step the engine loop and assert on mesh
 * UVs, vertex colors, positions, callbacks and sounds. Dispose runs after every test and fails it
 * if any frame raised an exception that the engine loop caught.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A screen for the framework tests: it builds what the test hands it and notes the input the
/// menu system routes to it.
/// </summary>
public class FrameworkTestScreen : MGUIScreenBase
{
	/// <summary>
	/// Called from createScreenArrangement while the menu system builds the screen, so it must be
	/// set before openUIScreen; being static, it stays set after the test, and a null value would
	/// throw during creation.
	/// </summary>
	public static Action<FrameworkTestScreen> build;
	/// <summary>
	/// Run after the base Update every frame, which lets a test tick objects that are not
	/// components themselves, such as the analogue stick.
	/// </summary>
	public Action everyFrame;
	/// <summary>
	/// Entries such as "down True" or "wheel 2", in arrival order; tests clear it before the
	/// sequence they check.
	/// </summary>
	public List<string> heard = new List<string>();

	protected override void createScreenArrangement() { build(this); }
	public override void Update() { base.Update(); if (everyFrame != null) everyFrame(); }

	/// <summary>
	/// Records whether the base handler took the touch and returns that same answer, so recording
	/// does not change how the touch is routed.
	/// </summary>
	public override bool handleDown(int tID, Vector3 tPosition) { bool took = base.handleDown(tID, tPosition); heard.Add("down " + took); return took; }
	public override bool handleUp(int tID, Vector3 tPosition) { bool took = base.handleUp(tID, tPosition); heard.Add("up " + took); return took; }
	/// <summary>
	/// InvariantCulture keeps the decimal point a dot on any machine locale; the ratio has two
	/// places and the centroid is rounded to whole units. Returning false leaves the pinch
	/// unconsumed.
	/// </summary>
	public override bool handlePinchOpen(float mag, float ratio, Vector3 centroid) { heard.Add(string.Format(CultureInfo.InvariantCulture, "pinchOpen {0:0.00} {1:0},{2:0}", ratio, centroid.x, centroid.y)); return false; }
	public override bool handlePinchClose(float mag, float ratio, Vector3 centroid) { heard.Add(string.Format(CultureInfo.InvariantCulture, "pinchClose {0:0.00}", ratio)); return false; }
	public override bool handleMouseWheel(float wDelta, Vector3 mousePosition) { heard.Add("wheel " + wDelta); return false; }
}

public class FrameworkTests : IDisposable
{
	const string font = "placeholderFont";

	// an exception in a frame is caught by the engine loop; none may have happened
	public void Dispose() { Assert.Empty(EngineLoop.Errors); }

	// the game started, then the test screen opened through the menu system
	static FrameworkTestScreen Open(Action<FrameworkTestScreen> build)
	{
		// Boot must run first because the menu system instance is used next, and build must be set
		// before openUIScreen calls createScreenArrangement.
		Harness.Boot();
		FrameworkTestScreen.build = build;
		// The "input" argument is what the screen later reports as customInputVal.
		FrameworkTestScreen s = MGMenuSystem.instance.openUIScreen<FrameworkTestScreen>("input");
		// One frame lets the new screen run its first update before the test asserts anything.
		EngineLoop.Step(1);
		return s;
	}

	// the mouse at a point of the UI world, held or not, for one frame
	static void Mouse(Vector3 world, bool held)
	{
		// Input takes screen pixels, so the world point is projected through the current screen's
		// camera; the step then lets the press or release be processed.
		Input.SetMouse(Harness.Screen.screenCamera.WorldToScreenPoint(world), held);
		EngineLoop.Step(1);
	}

	static Color[] Colors(MGBaseObject o) { return o.GetComponent<MeshFilter>().sharedMesh.colors; }
	static Bounds MeshBounds(MGTextField tf) { return tf.GetComponent<MeshFilter>().sharedMesh.bounds; }
	static bool Playing(string sound) { return MGSoundManager.instance.getSoundObjByName(sound).aSource.isPlaying; }

	[Fact]
	public void ScreenOpensThroughTheMenuSystemAndRoutesTouchesPinchesAndTheWheel()
	{
		List<string> took = new List<string>();
		FrameworkTestScreen s = Open(sc =>
		{
			MGBaseObject under = sc.createSprite("g256Square");
			// Both sprites sit at the origin, so a press at zero lands on both of them.
			MGBaseObject over = sc.createSprite("gCoinIcon");   // made later, so nearer the camera
			sc.setObjectInteraction(under, uii => took.Add("under"), MGUIInteraction.interactionPhase.down);
			// Records "over7" from the stringVal and intVal passed below and lets the touch fall
			// through only once took holds more than one entry. Trace: first press gives ["over7"]
			// (count 1, stops); second press gives ["over7","over7"] (count 2, falls through), so
			// "under" is added.
			sc.setObjectInteraction(over, uii => { took.Add(uii.stringVal + uii.intVal); uii.canFallThrough = took.Count > 1; }, MGUIInteraction.interactionPhase.down, 1, "over", 7);
		});
		Assert.Equal("FrameworkTestScreen", s.name);
		Assert.Equal("input", s.customInputVal);
		// An unknown sprite name yields null instead of throwing.
		Assert.Null(s.createSprite("noSuchSprite"));

		// the nearest interaction takes the touch; the one below gets it only once let fall through
		Mouse(Vector3.zero, true);
		Mouse(Vector3.zero, false);
		Mouse(Vector3.zero, true);
		Assert.Equal(new[] { "over7", "over7", "under" }, took);
		Mouse(Vector3.zero, false);
		// Cleared so the touch sequence below is compared on its own.
		s.heard.Clear();

		// Touch 3 begins and ends at (100,100) in screen pixels; both base handlers report that
		// they did not take it.
		Input.SetTouches(new Touch(3, new Vector2(100, 100), Vector2.zero, TouchPhase.Began));
		EngineLoop.Step(1);
		Input.SetTouches(new Touch(3, new Vector2(100, 100), Vector2.zero, TouchPhase.Ended));
		EngineLoop.Step(1);
		Assert.Equal(new[] { "down False", "up False" }, s.heard);

		s.heard.Clear();
		// Each previous position is position minus delta: 450 and 550, 100 apart, now 200 apart,
		// so the ratio is 2.00 around the centroid (500,300). In the next frame the touches are
		// 160 apart after being 200 apart, so the ratio is 0.80 and the pinch closes.
		Input.SetTouches(new Touch(0, new Vector2(400, 300), new Vector2(-50, 0), TouchPhase.Moved),
			new Touch(1, new Vector2(600, 300), new Vector2(50, 0), TouchPhase.Moved));
		EngineLoop.Step(1);
		Input.SetTouches(new Touch(0, new Vector2(420, 300), new Vector2(20, 0), TouchPhase.Moved),
			new Touch(1, new Vector2(580, 300), new Vector2(-20, 0), TouchPhase.Moved));
		EngineLoop.Step(1);
		// A wheel delta of 2 reaches handleMouseWheel and is logged as "wheel 2".
		Input.SetWheel(2);
		EngineLoop.Step(1);
		Assert.Equal(new[] { "pinchOpen 2.00 500,300", "pinchClose 0.80", "wheel 2" }, s.heard);
	}

	[Fact]
	public void ButtonActsOnlyWhenReleasedOverItAfterBeingPressedDown()
	{
		// off gets a null callback and is expected to be disabled, so pressing it never marks it
		// Pressed.
		MGButton btn = null, off = null;
		MGButtonColor colored = null;
		int pressed = 0, coloredPressed = 0;
		Open(s =>
		{
			btn = s.createButtonSprite("gBtnMiniBlack", uii => pressed++);
			off = s.createButtonSprite("gBtnBack", null);
			off.x = 400;
			colored = s.createSprite<MGButtonColor>("gToggleBtn");
			// Red is the released vertex color and blue the pressed one, as the asserts below
			// show.
			colored.InitButton(uii => coloredPressed++, Color.red, Color.blue, "", 0);
			colored.x = -400;
		});
		// First UV while released, kept to check that releasing restores it.
		Vector2 releasedUV = btn.GetComponent<MeshFilter>().sharedMesh.uv[0];

		Mouse(btn.transform.position, true);
		Assert.True(btn.Pressed);
		// Pressing swaps the mesh UVs to frame 1 of the sprite data and starts the down sound.
		Assert.Equal(btn.spriteData.frameUVs[1].xMin, btn.GetComponent<MeshFilter>().sharedMesh.uv[0].x, 4);
		Assert.True(Playing(MGSoundManager.UI_BtnDownSound));
		// Dragging off while held and releasing away clears Pressed, restores the UVs, and fires
		// neither the callback nor the up sound.
		Mouse(btn.transform.position + new Vector3(0, 300, 0), true);
		Mouse(btn.transform.position + new Vector3(0, 300, 0), false);
		Assert.False(btn.Pressed);
		Assert.Equal(releasedUV, btn.GetComponent<MeshFilter>().sharedMesh.uv[0]);
		Assert.Equal(0, pressed);
		Assert.False(Playing(MGSoundManager.UI_BtnUpSound));

		// pressed elsewhere, released over the button
		Mouse(new Vector3(0, 300, 0), true);
		Mouse(btn.transform.position, false);
		Assert.Equal(0, pressed);

		// Only a press and release both over the button fire the callback once and play the up
		// sound.
		Mouse(btn.transform.position, true);
		Mouse(btn.transform.position, false);
		Assert.Equal(1, pressed);
		Assert.True(Playing(MGSoundManager.UI_BtnUpSound));

		Assert.False(off.enabled);
		Mouse(off.transform.position, true);
		Assert.False(off.Pressed);
		Mouse(off.transform.position, false);

		// The color button goes blue while held, returns to red on release and fires its own
		// callback once.
		Assert.Equal(Color.red, Colors(colored)[0]);
		Mouse(colored.transform.position, true);
		Assert.Equal(Color.blue, Colors(colored)[0]);
		Mouse(colored.transform.position, false);
		Assert.Equal(Color.red, Colors(colored)[0]);
		Assert.Equal(1, coloredPressed);
	}

	[Fact]
	public void SliderFollowsADraggedTouchMapsItsValueAndSaves()
	{
		MGSliderBar slider = null;
		float changed = -1, saved = -1;
		Open(s =>
		{
			// Built by hand: the base is a child of the slider and the handle a child of the base,
			// so the handle's lx is in the base's local space.
			slider = new GameObject("slider").AddComponent<MGSliderBar>();
			slider.transform.SetParent(s.transform, false);
			slider.sliderBase = s.createSprite("gTimerBar");
			slider.sliderBase.transform.SetParent(slider.transform, false);
			slider.sliderHandle = s.createSprite("gTimeSlider");
			slider.sliderHandle.transform.SetParent(slider.sliderBase.transform, false);
			slider.sliderLabel = s.createText("");
			slider.labelString = "Speed";
			// Values map linearly between min 10 and max 20.
			slider.min = 10;
			slider.max = 20;
			slider.saveKey = "sliderTest";
			slider.changeCallback = (sb, v) => changed = v;
			slider.saveCallback = (sb, v) => saved = v;
			// Every phase except up moves the handle to the touch; up saves, which fires
			// saveCallback and stores the value under saveKey.
			s.setObjectInteraction(slider.sliderBase, uii =>
			{
				if (uii.currentPhase == MGUIInteraction.interactionPhase.up) slider.save();
				else slider.change(uii.touchPosition);
			}, MGUIInteraction.interactionPhase.all);
		});

		// 12.5 is 25% of the 10..20 range; the track spans 960 units, so lx is -512 + 240 + 32 =
		// -240.
		slider.val = 12.5f;
		// a quarter of the way along the track the handle can travel (base width less handle width)
		Assert.Equal(-512 + 0.25f * (1024 - 64) + 32, slider.sliderHandle.lx, 3);
		// The label is labelString, a colon, and the value with two decimals.
		Assert.Equal("Speed: " + string.Format("{0:N2}", 12.5f), slider.sliderLabel.currentString);

		Mouse(new Vector3(-300, 0, 0), true);
		// The drag keeps moving the handle after it leaves the base at y 40, and the handle's ly
		// stays 0.
		Mouse(new Vector3(0, 40, 0), true);
		Mouse(new Vector3(256, 40, 0), true);
		Assert.Equal(256, slider.sliderHandle.lx, 3);
		Assert.Equal(0, slider.sliderHandle.ly, 3);
		// The handle at x 256 reports 17.5, three quarters of the range.
		Assert.Equal(17.5f, changed, 3);
		Assert.Equal("Speed: " + string.Format("{0:N2}", 17.5f), slider.sliderLabel.currentString);
		Mouse(new Vector3(256, 0, 0), false);
		Assert.Equal(17.5f, saved, 3);
		Assert.Equal(17.5f, MGLocalStorage.getFloat("sliderTest", 0), 3);

		// Values from 19 to 21 show "MAX" in place of the number.
		slider.addLabelOverride(19, 21, "MAX");
		// Pressing near the right end gives a value just under 20, inside the override range.
		Mouse(new Vector3(510, 0, 0), true);
		Assert.InRange(slider.val, 19.9f, 20f);
		Assert.Equal("Speed: MAX", slider.sliderLabel.currentString);
		slider.labelString = new string('W', 400);                 // a label wider than the track: from the track's left edge to its right
		slider.val = 15;
		// Width runs from the track's left edge at -512 to the label's right edge.
		Assert.Equal(slider.sliderLabel.x + slider.sliderLabel.w2 + 512, slider.w, 3);
	}

	[Fact]
	public void CameraEasesToItsSubjectShakesAndTestsFocus()
	{
		MGCamera cam = null;
		MGBaseObject subject = null, far = null;
		Open(s =>
		{
			cam = new GameObject("cam").AddComponent<MGCamera>();
			// init runs before a subject is set; the easing is already visible after the single
			// frame Open steps.
			cam.init();
			subject = s.createSprite("gCoinIcon");
			subject.x = 100;
			subject.y = 40;
			far = s.createSprite("gCoinIcon");
			far.x = 2000;
			cam.setCameraSubject(subject);
		});
		// 15% of the way each frame, truncated to whole units
		Assert.True(cam.transform.position.x > 0 && cam.transform.position.x < 100);
		// 120 frames let the easing settle; truncation to whole units leaves it within one unit of
		// the subject, so the checks use ranges.
		EngineLoop.Step(120);
		Assert.InRange(cam.transform.position.x, 99, 100);
		Assert.InRange(cam.transform.position.y, 39, 40);
		// Focus holds only for a visible object in view: far at x 2000 fails, and so does subject
		// once it is hidden.
		Assert.True(cam.checkObjectFocus(subject));
		Assert.False(cam.checkObjectFocus(far));
		subject.visible = false;
		Assert.False(cam.checkObjectFocus(subject));

		// Shaking by 40 moves y more than 10 away from its resting 39 within ten frames; after 100
		// more frames it is back within one unit.
		cam.shake(40);
		float biggest = 0;
		for (int i = 0; i < 10; i++) { EngineLoop.Step(1); biggest = Mathf.Max(biggest, Mathf.Abs(cam.transform.position.y - 39)); }
		Assert.True(biggest > 10);
		EngineLoop.Step(100);
		Assert.True(Mathf.Abs(cam.transform.position.y - 39) <= 1);
	}

	[Fact]
	public void StickNibIsClampedEasesBackAndReadsAxes()
	{
		MGVirtualAnalogueStick stick = new MGVirtualAnalogueStick();
		MGBaseObject pad = null;
		Open(s =>
		{
			pad = s.createSprite("g256Square");
			MGBaseObject nib = s.createSprite("gCoinIcon");
			// As the asserts show, 50 is the farthest the nib may move from the centre.
			stick.init(0, 0, nib, 50, 128);
			s.setObjectInteraction(pad, uii => stick.touch(uii.touchPosition.x, uii.touchPosition.y), MGUIInteraction.interactionPhase.all);
			s.everyFrame = stick.update;
		});

		Mouse(new Vector3(0, 0, 0), true);
		// A touch 100 units right is clamped to 50, so nibOffsetMagP is 1 and the stick vector's x
		// is 1.
		Mouse(new Vector3(100, 0, 0), true);
		Assert.Equal(50, stick.nib.x, 3);
		Assert.Equal(1, stick.nibOffsetMagP, 3);
		Assert.Equal(1, stick.getStickVector().x, 3);
		// 30 units is within the limit, so the nib follows exactly and nibOffsetMagP is 30 / 50 =
		// 0.6.
		Mouse(new Vector3(0, 30, 0), true);
		Assert.Equal(30, stick.nib.y, 3);
		Assert.Equal(0.6f, stick.nibOffsetMagP, 3);

		Mouse(new Vector3(0, 30, 0), false);   // the release still touches
		Assert.Equal(30, stick.nib.y, 3);
		// Once released, each update keeps 75% of the offset: 30 becomes 22.5, then 16.875.
		EngineLoop.Step(1);
		Assert.Equal(22.5f, stick.nib.y, 3);
		EngineLoop.Step(1);
		Assert.Equal(16.875f, stick.nib.y, 3);

		Input.SetAxis("P1_H", 0);
		Input.SetAxis("P1_V", 1);
		Assert.Equal(new Vector3(0, 1, 0), MGInputManager.getStickVector("P1_", "H", "V"));
		// Straight up on the axes is R90 radians.
		Assert.Equal(MathLib.R90, MGInputManager.getStickRadians("P1_", "H", "V"), 4);
		// With external axes connected, update places the nib at the axis vector times 50: (0,1)
		// gives x 0, y 50.
		stick.connectExternalInput("P1_H", "P1_V");
		EngineLoop.Step(1);
		Assert.Equal(0, stick.nib.x, 3);
		Assert.Equal(50, stick.nib.y, 3);
	}

	[Fact]
	public void VerticalPercentageBarSplitsItsHeight()
	{
		MGVerticalPercentageBar bar = null;
		Open(s =>
		{
			bar = new GameObject("bar").AddComponent<MGVerticalPercentageBar>();
			bar.transform.SetParent(s.transform, false);
			bar.barTop = s.createSprite("g256Square").gameObject;
			bar.barBottom = s.createSprite("g256Square").gameObject;
			bar.barTop.transform.SetParent(bar.transform, false);
			bar.barBottom.transform.SetParent(bar.transform, false);
			// init runs after both parts are parented to the bar, and the bar then reports a
			// height of 256.
			bar.init();
		});
		Assert.Equal(256, bar.h, 3);
		// With 0.25, the bottom part is 64 high and centred at 128 - 32 = 96, and the top part is
		// 192 high and centred at -128 + 96 = -32.
		bar.setPercentage(0.25f);
		Assert.Equal(0.25f, bar.barBottom.transform.localScale.y, 4);
		Assert.Equal(96, bar.barBottom.transform.localPosition.y, 3);
		Assert.Equal(0.75f, bar.barTop.transform.localScale.y, 4);
		Assert.Equal(-32, bar.barTop.transform.localPosition.y, 3);
		bar.setTopColor(Color.green);
		Assert.True(bar.barTop.GetComponent<MeshFilter>().mesh.colors.All(c => c == Color.green));
	}

	[Fact]
	public void BitmapTextAlignsWrapsReplacesWritesOnAndBlinks()
	{
		MGTextField tf = null;
		// The bitmap field is created with left and top alignment, so its mesh starts at x 0.
		Open(s => tf = MGMenuSystem.instance.createBitmapText("AV", MGTextField.hAlign.left, MGTextField.vAlign.top, Color.white, font));
		Assert.Equal(36, tf.LineHeight);
		Assert.Equal(0, MeshBounds(tf).min.x, 3);
		float top = MeshBounds(tf).max.y;
		tf.setBitmapString("AV ", MGTextField.hAlign.right, MGTextField.vAlign.center, font);
		Assert.Equal(-2, MeshBounds(tf).max.x, 3);   // kerning A,V -2 counts half: A at 0, V at 20, advance 21
		// Centre alignment shifts the glyphs 11 units from the top-aligned position, and bottom
		// alignment shifts them 22.
		Assert.Equal(top + 11, MeshBounds(tf).max.y, 3);
		tf.setBitmapString("AV", MGTextField.hAlign.center, MGTextField.vAlign.bottom, font);
		Assert.Equal(-1, MeshBounds(tf).center.x, 3);
		Assert.Equal(top + 22, MeshBounds(tf).max.y, 3);

		// A limit of 100 wraps "AAA AAA" onto two lines: each line adds a top and a bottom y, so
		// the distinct y values halve to 2, and every vertex stays within 0..100.
		tf.fieldWidthLimit = 100;
		tf.setBitmapString("AAA AAA", MGTextField.hAlign.left, MGTextField.vAlign.top, font);
		Vector3[] v = tf.GetComponent<MeshFilter>().sharedMesh.vertices;
		Assert.Equal(2, v.Select(p => p.y).Distinct().Count() / 2);
		Assert.True(v.All(p => p.x >= 0 && p.x <= 100));
		Assert.Equal(22 + 11.88f, tf.h, 3);
		tf.fieldWidthLimit = 0;

		// Both replacement tables are static and shared by every text field, so the finally block
		// clears them to keep them from reaching other tests.
		MGTextField.replacements["°"] = "*";
		MGTextField.frontReplacements["@"] = "A";
		try
		{
			tf.setBitmapString("@10°", "", null);
			Assert.Equal("A10*", tf.currentString);
			// Four glyphs of four vertices each after replacement.
			Assert.Equal(16, tf.GetComponent<MeshFilter>().sharedMesh.vertexCount);
		}
		finally
		{
			MGTextField.replacements.Clear();
			MGTextField.frontReplacements.Clear();
		}

		tf.setString("AV");
		// Write-on starts every vertex at alpha 0; after one frame the first vertex is partly
		// visible while index 3 is still 0, and 30 frames finish it at full alpha.
		tf.setTextWriteOn(0.5f);
		Assert.True(tf.textWriteInProgress);
		Assert.True(Colors(tf).All(c => c.a == 0));
		EngineLoop.Step(1);
		Assert.True(Colors(tf)[0].a > 0 && Colors(tf)[0].a < 1);
		Assert.Equal(0, Colors(tf)[3].a);
		EngineLoop.Step(30);
		Assert.False(tf.textWriteInProgress);
		Assert.True(Colors(tf).All(c => c.a == 1));

		tf.SetBlinkingCursor(true);
		// The blinking cursor is a child text field showing "_", placed 3 units right of the last
		// glyph vertex.
		MGTextField cursor = tf.GetComponentsInChildren<MGTextField>(true).Single(c => c != tf);
		Assert.Equal("_", cursor.currentString);
		Vector3[] glyphs = tf.GetComponent<MeshFilter>().sharedMesh.vertices;
		Assert.Equal(glyphs[glyphs.Length - 1].x + 3, cursor.transform.localPosition.x, 3);
		// It is hidden by 0.55 seconds and shown again after a further 0.5.
		EngineLoop.Run(0.55f);
		Assert.False(cursor.gameObject.activeSelf);
		EngineLoop.Run(0.5f);
		Assert.True(cursor.gameObject.activeSelf);

		BoxCollider bc = tf.gameObject.AddComponent<BoxCollider>();
		// The collider is resized to w by h and centred at w2 on x.
		tf.adjustCollider();
		Assert.Equal(new Vector3(tf.w, tf.h, 1), bc.size);
		Assert.Equal(tf.w2, bc.center.x, 3);
	}

	[Fact]
	public void EngineTextIsSizedToItsStringAndFittedToFrames()
	{
		MGTextField tf = null;
		// A null font with size 40 gives an engine text, whose uText carries the string and color.
		Open(s => tf = s.createText("Hello", MGTextField.hAlign.left, MGTextField.vAlign.center, Color.yellow, null, 40));
		Assert.Equal("Hello", tf.uText.text);
		Assert.Equal(Color.yellow, tf.uText.color);
		Assert.Equal(tf.uText.preferredWidth, tf.w);
		Assert.Equal(tf.uText.preferredHeight, tf.h);
		Assert.Equal(new Vector2(tf.w, tf.h), tf.GetComponent<RectTransform>().sizeDelta);
		// Left and centre alignment put the pivot at (0, 0.5).
		Assert.Equal(new Vector2(0, 0.5f), tf.GetComponent<RectTransform>().pivot);

		float wide = tf.w;
		tf.setString("Hello there");
		Assert.True(tf.w > wide);
		// A frame half as wide scales the text to 0.5; a far wider frame restores scale 1 instead
		// of enlarging it.
		Harness.Screen.containTextInFrame(tf, tf.w / 2, 1000);
		Assert.Equal(0.5f, tf.s, 4);
		Harness.Screen.containTextInFrame(tf, 10000, 1000);
		Assert.Equal(1, tf.s, 4);
	}

	[Fact]
	public void ScreenRevealsItsItemsInOrderAndEscapeGoesBackThroughTheTrail()
	{
		Harness.Boot();
		// The main menu is opened and run for a second first, so the trail has a screen for escape
		// to return to.
		MGMenuSystem.instance.openUIScreen<UI_Screen_MainMenu>();
		EngineLoop.Run(1);
		RevealTestScreen screen = MGMenuSystem.instance.openUIScreen<RevealTestScreen>();
		MGBaseObject[] items = { screen.first, screen.second, screen.label };

		// Items start inactive and transparent, each moved back along a 10 degree slant to slide
		// in.
		Assert.True(items.All(o => !o.gameObject.activeSelf));
		Assert.Equal(0, Colors(screen.first)[0].a);
		Vector3 firstAt = screen.first.transform.localPosition;
		Assert.Equal(-100 * Mathf.Cos(10 * Mathf.Deg2Rad), firstAt.x, 3);   // moved back along the slant, to slide in
		// Still inactive after two frames; all items turn active on the third.
		EngineLoop.Step(2);
		Assert.False(screen.first.gameObject.activeSelf);
		EngineLoop.Step(1);
		Assert.True(items.All(o => o.gameObject.activeSelf));

		// Set once a frame shows first fully opaque while second is still transparent, which
		// proves the reveal goes in order.
		bool inOrder = false;
		for (int i = 0; i < 60; i++)
		{
			EngineLoop.Step(1);
			if (Colors(screen.first)[0].a == 1 && Colors(screen.second)[0].a == 0) inOrder = true;
		}
		Assert.True(inOrder);
		Assert.Equal(1, Colors(screen.second)[0].a);
		Assert.Equal(1, screen.label.uText.color.a);
		Assert.Equal(new Vector2(0, 0), new Vector2(screen.first.lx, screen.first.ly));

		// Escape returns to the main menu and destroys the reveal screen, which Unity's overloaded
		// bool conversion then reports as false.
		Input.PressKey(KeyCode.Escape);
		EngineLoop.Step(1);
		Assert.IsType<UI_Screen_MainMenu>(Harness.Screen);
		Assert.False(screen);
		// The trail must run out; the bound makes a cycling trail fail the test instead of looping
		// forever.
		int back = 0;
		while (MGMenuSystem.instance.openPreviousScreenInTrail()) Assert.True(++back < 5);
	}
}

/// <summary>
/// A menu screen of the game's kind with two sprites, a text and the back button.
/// </summary>
public class RevealTestScreen : UI_Screen_Thumbdrift_Base
{
	public MGBaseObject first, second;
	public MGTextField label;

	protected override void createScreenArrangement()
	{
		// The base arrangement is built before the items, and the back button comes last.
		base.createScreenArrangement();
		first = createSprite("gCoinIcon");
		second = createSprite("gLockIcon");
		label = createText("Reveal");
		createBackBtn();
	}
}
