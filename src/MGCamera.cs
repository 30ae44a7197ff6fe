/*
 * Moves this object's transform toward a target point each frame. Callers can set the target, or
 * it can follow a subject object. Update does the work: it eases a base position toward tx/ty,
 * adds a fading vertical shake and writes the whole-unit result to the transform. The x, y and z
 * properties and setPosition move the camera at once. They set the base, shown and target values
 * together, so no easing follows. init must run first to set the view size, ease factor and zoom.
 */
using UnityEngine;

public class MGCamera : MonoBehaviour
{
	private Camera _attachedCamera;
	private float _x;
	private float _y;
	private float _z;

	public float lastX;
	public float lastY;
	public float lastZ;

	
	public float ty;
	public float tz;
	
	private float _baseX;
	private float _baseY;
	private float _baseZ;
	
	public float trackDiffX;
	public float trackDiffY;
	
	public float trackOffsetX;
	public float trackOffsetY;
	
	public float constrainXMin;
	public float constrainXMax;
	public float constrainYMin;
	public float constrainYMax;

	
	private float isoAngle = 0f;
		
	private float inverseOffsetX = 0f;
	private float inverseOffsetY = 0f;
	
	private float camShake;
	private float camShakeSin;
	private float camShakeAmp;
	
	private float zoom;

	public float scalex;

    private float trackSpeed;
	
	private int shakeTimer = 0;
	
	public float tx;

	private float w;
	private float h;
	
	private float whalf;
	private float hhalf;
	private float whalfz;
	private float hhalfz;

	private bool trackSubject = false;

	private MGBaseObject cameraSubject;

	public void init()
	{
		_x = 0;
		_y = 0;
		_z = 0;

		lastX = 0;
		lastY = 0;
		lastZ = 0;

		_baseX =  0;
		_baseY =  0;
		_baseZ =  0;
		
		camShake = 0f;
		camShakeAmp = 0f;

		
		constrainXMin = -10000;
		constrainXMax = 10000;
		constrainYMin = -20000;
		constrainYMax = 20000;

		
		tx = 0;	
		ty = 0;
		
		// Each frame the base covers this fraction of the remaining gap. From 0 toward a target of
		// 100 it goes to 15, then to 27.75.
		trackSpeed = 0.15f;
		
		zoom = 1;
		
		inverseOffsetX = 0;
		inverseOffsetY = 0;

		shakeTimer = 0;

		// Halving these and dividing by zoom in Update gives the half extents that
		// checkObjectFocus tests against. At zoom 1 they are 512 by 384.
		w = 1024f;
		h = 768f;

		whalf = w/2;
		hhalf = h/2;
		whalfz = whalf;
		hhalfz = hhalf;
		
		trackSubject = false;

	}

	public void setPositionConstraint(float cminX, float cmaxX, float cminY, float cmaxY)
	{
		constrainXMin = cminX;
		constrainXMax = cmaxX;
		constrainYMin = cminY;
		constrainYMax = cmaxY;
	}

	public void setPosition(Vector3 inPosition)
	{
		Debug.Log("inPosition: " + inPosition);
		x = inPosition.x;
		y = inPosition.y;
		z = inPosition.z;
		Debug.Log("SP>>> _x: "+_x + " _y: "+_y +" _z: "+_z);
		Debug.Log("SP>>> x: "+x + " y: "+y +" z: "+z);

	}
	

	public void setTargetLoc(float inX, float inY)
	{
		tx = inX;
		ty = inY;
	}

	/// <summary>
	/// Moves the target part of the way toward inX. With tx 0, inX 100 and inEase 0.25, tx becomes
	/// 25.
	/// </summary>
	public void setTargetXWithEase(float inX, float inEase)
	{
		tx += (inX - tx)*inEase;
	}

	public void setTargetYWithEase(float inY, float inEase)
	{
		ty += (inY - ty)*inEase;
	}

	/// <summary>
	/// Returns true only when the object's borders reach into the rectangle centred on the camera's
	/// shown position and the object is visible.
	/// </summary>
	public bool checkObjectFocus(MGBaseObject inObj)
	{
		if(inObj.borderTop - y > hhalfz) return false;
		if(inObj.borderBottom - y < -hhalfz) return false;
		if(inObj.borderLeft - x > whalfz) return false;
		if(inObj.borderRight - x < -whalfz) return false;
		if(!inObj.visible)  return false;
		return true;
	}
	
	public void snapToSubject()
	{
		
		// Unlike Update, this does not multiply the subject's position by zoom. The two agree
		// while zoom is 1, the value init sets.
		tx = cameraSubject.x + trackOffsetX;
		ty = cameraSubject.y + trackOffsetY;
		x = tx;
		y = ty;
	}

	/// <summary>
	/// Passing null leaves trackSubject as it was. Only clearCameraSubject turns tracking off.
	/// </summary>
	public void setCameraSubject(MGBaseObject inSubject)
	{
		cameraSubject = inSubject;
		if(cameraSubject) trackSubject = true;
	}
	
	public void clearCameraSubject()
	{
		trackSubject = false;
		cameraSubject = null;
	}
	
	public MGBaseObject getCameraSubject()
	{
		return cameraSubject;
	}
	
	public void shake(float vel)
	{
		shakeTimer = 10;
		
		if(shakeTimer < 0)
		{
			camShake = Random.value;
			camShakeSin = Random.value;
		}
		
		camShakeAmp = vel;
	}
	
	void Update()
	{

		whalfz = whalf/zoom;
		hhalfz = hhalf/zoom;
		
		// The shake loses 8% a frame, so an amplitude of 10 is about 4.34 ten frames later.
		camShakeAmp *= 0.92f;
		
		if(shakeTimer >= 0)
		{
			shakeTimer--;
		}
		
		
		camShakeSin+=0.6f;
		camShake = Mathf.Sin(camShakeSin)*camShakeAmp;
		
		if(trackSubject)
		{
			// While tracking, the subject's position replaces any target set by callers, every
			// frame.
			tx = cameraSubject.x*zoom + trackOffsetX;
			ty = cameraSubject.y*zoom + trackOffsetY;
			
			if(tx - _baseX > trackDiffX) trackDiffX+=0.7f;
			if(tx - _baseX < trackDiffX) trackDiffX-=0.7f;
			
			if(ty - _baseY > trackDiffY) trackDiffY+=0.7f;
			if(ty - _baseY < trackDiffY) trackDiffY-=0.7f;
		}
		
		_baseX+= (tx - _baseX)*trackSpeed;
		_baseY+= (ty - _baseY)*trackSpeed;
		_baseZ+= (tz - _baseZ)*trackSpeed;
		
		// These are taken before _x and _y change, so lastX and lastY hold the previous frame's
		// position.
		lastX = x;
		lastY = y;

		// The (int) cast truncates toward zero, so the camera moves in whole units and 27.75
		// becomes 27.
		_x = (int)_baseX + inverseOffsetX;
		_y = (int)(_baseY + camShake) + inverseOffsetY;

		transform.position = new Vector3(_x,_y,_z);

	}

	public float x
	{
		get{ return _x; }
		// Setting the base, target and last value as well means Update neither eases back toward
		// an old target nor reports the jump as movement.
		set{ 
			Debug.Log("x set to: " +value);
			_baseX = value;
			_x = value; 
			tx = value;
			lastX = value;
		}
	}
	public float y
	{
		get{ return _y; }
		set{ _baseY = value; _y = value; ty = value; lastY = value;}
	}
	public float z
	{
		get{ return _z; }
		set{ _baseZ = value; _z = value; }
	}
}
