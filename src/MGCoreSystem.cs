using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the screens: opens one at a time on its own object, keeps the trail of screens for going
/// back, owns the UI camera and each frame hands the engine's input (touches, or the mouse when
/// there are none, and the wheel) to the open screen.
/// </summary>
public class MGCoreSystem : MonoBehaviour
{
	protected MGUIScreenBase _currentScreen;
	protected Camera _uiCamera;

	private List<KeyValuePair<Type, string>> _screenTrail = new List<KeyValuePair<Type, string>>();
	private Vector3 _lastMousePosition;

	public virtual void init()
	{
		if (_uiCamera == null)
		{
			GameObject camObj = new GameObject("UICamera");
			camObj.transform.SetParent(transform, false);
			_uiCamera = camObj.AddComponent<Camera>();
			_uiCamera.orthographic = true;
			_uiCamera.nearClipPlane = 1;
			_uiCamera.farClipPlane = 2000;
			_uiCamera.clearFlags = CameraClearFlags.Depth;
			_uiCamera.depth = 10;
			camObj.transform.position = new Vector3(0, 0, -1000);
		}
		fitCameraToScreen();
	}

	// one unit a pixel: the camera sees half the screen height above and below its centre
	private void fitCameraToScreen()
	{
		_uiCamera.orthographicSize = Screen.height * 0.5f;
	}

	public MGUIScreenBase getCurrentScreen()
	{
		return _currentScreen;
	}

	public T openUIScreen<T>(string input = "") where T : MGUIScreenBase
	{
		return openUIScreen(typeof(T), input) as T;
	}

	/// <summary>
	/// Closes the open screen and opens one of the given type on a new object named after it, with
	/// the input as its customInputVal. A screen that opens another while it is being built is not
	/// put on the trail.
	/// </summary>
	public MGUIScreenBase openUIScreen(Type inScreenType, string input = "")
	{
		if (_currentScreen != null)
		{
			MGUIScreenBase old = _currentScreen;
			_currentScreen = null;
			old.closeScreen();
			old.gameObject.SetActive(false);
			Destroy(old.gameObject);
		}

		GameObject go = new GameObject(inScreenType.Name);
		MGUIScreenBase screen = (MGUIScreenBase)go.AddComponent(inScreenType);
		screen._parentSystem = this;
		screen._uiScreen = screen;
		screen._uiCamera = _uiCamera;
		screen._customInputVal = input;
		_currentScreen = screen;

		screen.init();
		screen.openScreen();

		if (_currentScreen != screen)
		{
			return _currentScreen;
		}

		if (screen.validInScreenNavTrail)
		{
			// opening a screen already on the trail goes back to it
			int at = _screenTrail.FindIndex(e => e.Key == inScreenType);
			if (at >= 0)
			{
				_screenTrail.RemoveRange(at, _screenTrail.Count - at);
			}
			_screenTrail.Add(new KeyValuePair<Type, string>(inScreenType, input));
		}

		if (screen.triggerSoundOnOpen && MGSoundManager.instance != null)
		{
			MGSoundManager.instance.playGenericOpenScreenSound();
		}
		return screen;
	}

	/// <summary>
	/// Opens the screen before the open one on the trail; false when there is none.
	/// </summary>
	public bool openPreviousScreenInTrail()
	{
		if (_currentScreen != null && _screenTrail.Count > 0 && _screenTrail[_screenTrail.Count - 1].Key == _currentScreen.GetType())
		{
			_screenTrail.RemoveAt(_screenTrail.Count - 1);
		}
		if (_screenTrail.Count == 0)
		{
			return false;
		}
		KeyValuePair<Type, string> previous = _screenTrail[_screenTrail.Count - 1];
		openUIScreen(previous.Key, previous.Value);
		return true;
	}

	/// <summary>
	/// A text field of bitmap font glyphs on the open screen.
	/// </summary>
	public MGTextField createBitmapText(string inString, MGTextField.hAlign inHAlignment, MGTextField.vAlign inVAlignment, Color? inColor = null, string inFont = "")
	{
		GameObject go = new GameObject("bitmapText");
		if (_currentScreen != null)
		{
			go.transform.SetParent(_currentScreen.transform, false);
		}
		MGTextField tf = go.AddComponent<MGTextField>();
		tf._parentSystem = this;
		tf._uiScreen = _currentScreen;
		tf.tfType = TFType.bitmapString;
		tf.init();
		tf.setBitmapString(inString, inHAlignment, inVAlignment, inFont, inColor);
		return tf;
	}

	protected virtual void Update()
	{
		if (_uiCamera != null)
		{
			fitCameraToScreen();
		}
		MGUIScreenBase screen = _currentScreen;
		if (screen == null)
		{
			return;
		}

		if (Input.touchCount > 0)
		{
			routeTouches(screen);
		}
		else
		{
			routeMouse(screen);
		}

		float wheel = Input.mouseScrollDelta.y;
		if (wheel != 0 && _currentScreen == screen)
		{
			screen.handleMouseWheel(wheel, Input.mousePosition);
		}
	}

	private void routeMouse(MGUIScreenBase screen)
	{
		Vector3 mp = Input.mousePosition;
		if (Input.GetMouseButtonDown(0))
		{
			_lastMousePosition = mp;
			screen.handleDown(0, mp);
		}
		else if (Input.GetMouseButton(0) && mp != _lastMousePosition)
		{
			Vector3 delta = mp - _lastMousePosition;
			_lastMousePosition = mp;
			screen.handleMoved(delta, 0, mp);
		}
		if (Input.GetMouseButtonUp(0) && _currentScreen == screen)
		{
			screen.handleUp(0, mp);
		}
	}

	private void routeTouches(MGUIScreenBase screen)
	{
		Touch[] touches = Input.touches;

		// two touches moving apart or together pinch instead of moving
		bool pinch = touches.Length == 2 && touches[0].phase == TouchPhase.Moved && touches[1].phase == TouchPhase.Moved;
		if (pinch)
		{
			Vector2 a = touches[0].position;
			Vector2 b = touches[1].position;
			float now = (a - b).magnitude;
			float before = ((a - touches[0].deltaPosition) - (b - touches[1].deltaPosition)).magnitude;
			Vector3 centroid = (a + b) * 0.5f;
			// magnitude: the change of the distance between the touches as a share of the screen's diagonal
			float diagonal = Mathf.Sqrt((float)Screen.width * Screen.width + (float)Screen.height * Screen.height);
			float mag = Mathf.Abs(now - before) / diagonal;
			float ratio = before > 0 ? now / before : 1;
			if (now > before)
			{
				screen.handlePinchOpen(mag, ratio, centroid);
			}
			else if (now < before)
			{
				screen.handlePinchClose(mag, ratio, centroid);
			}
			return;
		}

		foreach (Touch t in touches)
		{
			if (_currentScreen != screen)
			{
				return;
			}
			Vector3 position = t.position;
			switch (t.phase)
			{
			case TouchPhase.Began:
				screen.handleDown(t.fingerId, position);
				break;
			case TouchPhase.Moved:
				screen.handleMoved(t.deltaPosition, t.fingerId, position);
				break;
			case TouchPhase.Ended:
			case TouchPhase.Canceled:
				screen.handleUp(t.fingerId, position);
				break;
			}
		}
	}
}
