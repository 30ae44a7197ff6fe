using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of every framework object: position, scale and rotation shortcuts, its size (the sprite
/// frame's size times its scale) and its sprite, a quad mesh showing one frame of the atlas.
/// Rotations are in radians.
/// </summary>
public class MGBaseObject : MonoBehaviour
{
	/// <summary>
	/// The two triangles of a quad whose vertices run top left, top right, bottom right, bottom left.
	/// </summary>
	public static int[] spriteIndices = new int[] { 0, 1, 2, 0, 2, 3 };

	public float nval;
	public string soundUp = string.Empty;
	public string soundDown = string.Empty;
	public MGSpriteData spriteData;

	protected float _w;
	protected float _h;
	protected internal MGUIScreenBase _uiScreen;
	protected internal MGCoreSystem _parentSystem;
	protected int _currentFrame;

	public virtual void init()
	{
		if (_parentSystem == null)
		{
			_parentSystem = MGMenuSystem.instance;
		}
		if (_uiScreen == null && _parentSystem != null)
		{
			_uiScreen = _parentSystem.getCurrentScreen();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void destruct()
	{
		Destroy(gameObject);
	}

	/// <summary>
	/// Local position zero: puts the object on its parent's origin.
	/// </summary>
	public void LPZ()
	{
		transform.localPosition = Vector3.zero;
	}

	#region position, scale, rotation

	public float x
	{
		get { return transform.position.x; }
		set { Vector3 p = transform.position; p.x = value; transform.position = p; }
	}

	public float y
	{
		get { return transform.position.y; }
		set { Vector3 p = transform.position; p.y = value; transform.position = p; }
	}

	public float z
	{
		get { return transform.position.z; }
		set { Vector3 p = transform.position; p.z = value; transform.position = p; }
	}

	public float lx
	{
		get { return transform.localPosition.x; }
		set { Vector3 p = transform.localPosition; p.x = value; transform.localPosition = p; }
	}

	public float ly
	{
		get { return transform.localPosition.y; }
		set { Vector3 p = transform.localPosition; p.y = value; transform.localPosition = p; }
	}

	public float lz
	{
		get { return transform.localPosition.z; }
		set { Vector3 p = transform.localPosition; p.z = value; transform.localPosition = p; }
	}

	/// <summary>
	/// Uniform scale: reads the x scale, sets all three axes.
	/// </summary>
	public float s
	{
		get { return transform.localScale.x; }
		set { transform.localScale = new Vector3(value, value, value); }
	}

	public float sx
	{
		get { return transform.localScale.x; }
		set { Vector3 sc = transform.localScale; sc.x = value; transform.localScale = sc; }
	}

	public float sy
	{
		get { return transform.localScale.y; }
		set { Vector3 sc = transform.localScale; sc.y = value; transform.localScale = sc; }
	}

	public float rx
	{
		get { return transform.localEulerAngles.x * Mathf.Deg2Rad; }
		set { Vector3 r = transform.localEulerAngles; r.x = value * Mathf.Rad2Deg; transform.localEulerAngles = r; }
	}

	public float ry
	{
		get { return transform.localEulerAngles.y * Mathf.Deg2Rad; }
		set { Vector3 r = transform.localEulerAngles; r.y = value * Mathf.Rad2Deg; transform.localEulerAngles = r; }
	}

	public float rz
	{
		get { return transform.localEulerAngles.z * Mathf.Deg2Rad; }
		set { Vector3 r = transform.localEulerAngles; r.z = value * Mathf.Rad2Deg; transform.localEulerAngles = r; }
	}

	#endregion

	#region size

	public virtual float w
	{
		get { return _w * transform.localScale.x; }
	}

	public virtual float h
	{
		get { return _h * transform.localScale.y; }
	}

	public virtual float w2
	{
		get { return w * 0.5f; }
	}

	public virtual float h2
	{
		get { return h * 0.5f; }
	}

	/// <summary>
	/// The width before scaling.
	/// </summary>
	public float baseW
	{
		get { return _w; }
	}

	public float borderTop
	{
		get { return y + h2; }
	}

	public float borderBottom
	{
		get { return y - h2; }
	}

	public float borderLeft
	{
		get { return x - w2; }
	}

	public float borderRight
	{
		get { return x + w2; }
	}

	#endregion

	/// <summary>
	/// Shows or hides the object's renderer (its UI text where it has no renderer).
	/// </summary>
	public bool visible
	{
		get
		{
			Renderer r = GetComponent<Renderer>();
			if (r != null)
			{
				return r.enabled;
			}
			Text t = GetComponent<Text>();
			if (t != null)
			{
				return t.enabled;
			}
			return gameObject.activeSelf;
		}
		set
		{
			Renderer r = GetComponent<Renderer>();
			if (r != null)
			{
				r.enabled = value;
				return;
			}
			Text t = GetComponent<Text>();
			if (t != null)
			{
				t.enabled = value;
				return;
			}
			gameObject.SetActive(value);
		}
	}

	/// <summary>
	/// Calls the named method of this object (public or not) with the one argument.
	/// </summary>
	public void methodInvoke<T>(string inMethodName, T inArgument)
	{
		MethodInfo mi = GetType().GetMethod(inMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(T) }, null);
		if (mi == null)
		{
			Debug.LogError("### methodInvoke: " + name + " has no method " + inMethodName + "(" + typeof(T).Name + ")");
			return;
		}
		mi.Invoke(this, new object[] { inArgument });
	}

	#region sprite

	/// <summary>
	/// Makes a sprite of the named atlas sprite as a child of this object; null where the atlas
	/// has no such sprite.
	/// </summary>
	public virtual MGBaseObject createSprite(string inName)
	{
		return createSprite<MGBaseObject>(inName);
	}

	public virtual T createSprite<T>(string inName) where T : MGBaseObject
	{
		MGSpriteData sd = MGAtlasLoader.getSpriteNamed(inName);
		if (sd == null)
		{
			Debug.LogWarning("### createSprite: the atlas has no sprite named " + inName);
			return null;
		}

		GameObject go = new GameObject(inName);
		go.transform.SetParent(transform, false);
		go.AddComponent<MeshFilter>();
		MeshRenderer mr = go.AddComponent<MeshRenderer>();
		mr.sharedMaterial = MGAtlasLoader.getAtlasMaterial();

		T spr = go.AddComponent<T>();
		spr._parentSystem = _parentSystem;
		spr._uiScreen = (this is MGUIScreenBase) ? (MGUIScreenBase)this : _uiScreen;
		spr.swapSpriteData(sd);
		spr.init();
		return spr;
	}

	/// <summary>
	/// Shows another atlas sprite in this object, from its first frame.
	/// </summary>
	public void swapSpriteData(MGSpriteData inSpriteData)
	{
		spriteData = inSpriteData;
		setCurrentFrame(0);
	}

	/// <summary>
	/// Shows the given frame: the quad takes the frame's size and uv coordinates and keeps its
	/// vertex colours. Frames past the last show the last.
	/// </summary>
	public void setCurrentFrame(int inFrame)
	{
		if (spriteData == null || spriteData.numFrames == 0)
		{
			return;
		}
		_currentFrame = Mathf.Clamp(inFrame, 0, spriteData.numFrames - 1);

		MeshFilter mf = GetComponent<MeshFilter>();
		if (mf == null)
		{
			return;
		}

		Vector2 size = spriteData.frameSizes[_currentFrame];
		Rect uv = spriteData.frameUVs[_currentFrame];
		_w = size.x;
		_h = size.y;

		Mesh m = mf.sharedMesh;
		Color[] colors = null;
		if (m == null)
		{
			m = new Mesh();
			mf.sharedMesh = m;
		}
		else
		{
			colors = m.colors;
		}

		m.vertices = new Vector3[]
		{
			new Vector3(-_w / 2f, _h / 2f, 0),
			new Vector3(_w / 2f, _h / 2f, 0),
			new Vector3(_w / 2f, -_h / 2f, 0),
			new Vector3(-_w / 2f, -_h / 2f, 0)
		};
		m.uv = new Vector2[]
		{
			new Vector2(uv.xMin, uv.yMax),
			new Vector2(uv.xMax, uv.yMax),
			new Vector2(uv.xMax, uv.yMin),
			new Vector2(uv.xMin, uv.yMin)
		};
		m.triangles = spriteIndices;
		if (colors == null || colors.Length != 4)
		{
			colors = new Color[] { Color.white, Color.white, Color.white, Color.white };
		}
		m.colors = colors;
		m.RecalculateBounds();

		BoxCollider bc = GetComponent<BoxCollider>();
		if (bc != null && _interactionExpand > 0)
		{
			bc.size = new Vector3(_w * _interactionExpand, _h * _interactionExpand, 1);
		}
	}

	#endregion

	// set by setObjectInteraction: the collider is the frame's size times this
	internal float _interactionExpand;
}
