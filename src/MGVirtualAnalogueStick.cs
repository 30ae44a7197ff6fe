/*
 * Drives an on-screen analogue stick whose nib follows a touch or axis input but is clamped to
 * nibConstrainRadius around the stick centre. Input fed during a frame through touch or the
 * setNibLoc variants is folded in by one update call per frame. Update applies connected axis
 * input, eases the nib home when nothing arrived, rebuilds stickVector from nibRadians and
 * nibOffsetMagP, and clears hasInputApplied. init must run first, since it assigns the nib that
 * the other methods dereference.
 */
using UnityEngine;

public class MGVirtualAnalogueStick {
	
	public MGBaseObject nib;
	public float stickX;
	public float stickY;


	public float nibConstrainRadius;
	public float influenceRadius;


	public float nibOffsetMagP;
	public float nibRadians;

	private Vector2 stickVector;

	private Vector2 activeTouch;
	private float newDist;
	private float existingDist;
	private int numMovedEventsPerFrame;
	public  bool hasInputApplied;

	//INPUT manager connection
	bool _hasConnectedInput;
	string _inputAxisHorizontal;
	string _inputAxisVertical;



	public void init(float inX, float inY, MGBaseObject inNib, float inNibConstrainRadius, float inInfluenceRadius){
		this.stickX = inX;
		this.stickY = inY;
		nibConstrainRadius = inNibConstrainRadius;
		influenceRadius = inInfluenceRadius;

		nib = inNib;
		nib.x = stickX;
		nib.y = stickY;

		hasInputApplied = false;
	}
	public void setInvisible(){
		nib.visible = false;
	}
	public void connectExternalInput(string inHorizontal, string inVertical){
		_hasConnectedInput = true;
		_inputAxisHorizontal = inHorizontal;
		_inputAxisVertical = inVertical;
	}
	public Vector2 getStickVector(){
		return stickVector;
	}

	public void touch(float x, float y){
		hasInputApplied = true;
		setNibLoc (x, y);
	}

	public void setNibLocAtRelativeX(float inX, float inY){
		setNibLoc (stickX + inX, stickY + inY);
	}
	public void setNibLocRelative(float inX, float inY){
		setNibLoc (stickX + inX, stickY + inY);
	}
	public void setNibLoc(float inX, float inY){
		activeTouch.x = inX;
		activeTouch.y = inY;
		float dis = MathLib.getDistance (stickX,stickY, inX,inY);
		nibRadians = MathLib.getRadians (stickX,stickY, inX,inY);
		if (dis < nibConstrainRadius) {
			nib.x = inX;
			nib.y = inY;
			// Inside the radius this fraction stays below 1, e.g. a touch 3 units out with radius
			// 4 gives 0.75.
			nibOffsetMagP = dis/nibConstrainRadius;


		} else {
			Vector2 vecToLimit = MathLib.radiansToVector(nibRadians,nibConstrainRadius);

			nib.x = stickX+vecToLimit.x;
			nib.y = stickY+vecToLimit.y;
			nibOffsetMagP = 1;
		}

	}
	public void update(){
		if (_hasConnectedInput) {
			if(Input.GetAxis(_inputAxisHorizontal) != 0 || Input.GetAxis(_inputAxisVertical) != 0){
				// Full deflection targets three constrain radii horizontally and two vertically,
				// so it always lands clamped on the rim.
				setNibLocRelative(Input.GetAxis(_inputAxisHorizontal)*nibConstrainRadius*3,Input.GetAxis(_inputAxisVertical)*nibConstrainRadius*2);
				hasInputApplied = true;
			}

		}
		if (!hasInputApplied) {
			// Each frame without input closes a quarter of the remaining gap, e.g. a nib 8 units
			// off centre moves to 6, then 4.5.
			nib.x += (stickX - nib.x) *0.25f;
			nib.y += (stickY - nib.y) *0.25f;
			nibOffsetMagP += (0 - nibOffsetMagP) * 0.25f;
		}
		stickVector = MathLib.radiansToVector(nibRadians,nibOffsetMagP);
		hasInputApplied = false;
	}

}
