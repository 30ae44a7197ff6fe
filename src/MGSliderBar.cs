/*
 * Horizontal slider that maps a handle position on a base bar to a value between min and max.
 * Dragging goes through change, which clamps the handle to the padded track, updates the
 * normalized value, fires changeCallback and refreshes the label. Setting val moves the handle
 * from code instead. save persists and reports the current value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class MGSliderBar:MGBaseObject
{
	public bool isHandleDown;
	public System.Action<MGSliderBar, float> changeCallback;
	public System.Action<MGSliderBar, float> saveCallback;
	public MGTextField sliderLabel;
	public MGBaseObject sliderBase;
	public MGBaseObject sliderHandle;
	private float _valNormal;
	public bool useRoundedDisplay;
	public bool useMappedLabelOverrides;
	public float min;
	public float sliderHandleEdgePadding;
	public string saveKey = string.Empty;
	public string labelString = string.Empty;
	public float valDisplaymultiple = 1f;
	public List<LabelOverride> labelOverrides = new List<LabelOverride>();
	
	public float max = 1f;
	
	public override void init()
	{
		base.init();
	}

	/// <summary>
	/// Ranges are half-open, with min inclusive and max exclusive; getValDisplay uses the first
	/// added range that matches.
	/// </summary>
	public void addLabelOverride(float valMin, float valMax, string inLabelOverride)
	{
		this.useMappedLabelOverrides = true;
		LabelOverride labelOverride = new LabelOverride();
		labelOverride.overrideValMin = valMin;
		labelOverride.overrideValMax = valMax;
		labelOverride.overrideLabel = inLabelOverride;
		this.labelOverrides.Add(labelOverride);
	}
	
	public override float w
	{
		get
		{
			// When the label is wider than the base, width runs from the base's left edge to the
			// label's right edge.
			if (this.sliderLabel != null && this.sliderLabel.w > this.sliderBase.w)
				return this.sliderLabel.x + this.sliderLabel.w2 - (this.sliderBase.x - this.sliderBase.w2);
			return this.sliderBase.w;
		}
	}
	
	public override float h
	{
		get
		{
			// Whenever a label exists, height runs from the base's bottom edge to the label's top
			// edge.
			if (this.sliderLabel != null)
				return this.sliderLabel.y + this.sliderLabel.h2 - (this.sliderBase.y - this.sliderBase.h2);
			return this.sliderBase.h;
		}
	}
	
	public float val
	{
		// Linear map: with min 2, max 6 and a normalized value of 0.25, val is 3.
		get => this.min + this._valNormal * (this.max - this.min);
		set
		{
			// Values at or below min give 0, but values above max are not clamped here. The handle
			// is then placed so its edges stay within the full base width, not the padded track
			// that change uses.
			this._valNormal = value - this.min > 0.0f ? (value - this.min) / (this.max - this.min) : 0.0f;
			if (this.sliderHandle != null)
				this.sliderHandle.x = (float) (-(double) this.sliderBase.w2 + (double) this._valNormal * ((double) this.sliderBase.w - (double) this.sliderHandle.w) + (double) this.sliderHandle.w2);
			if (this.sliderLabel == null)
				return;
			this.sliderLabel.setString(this.labelString + ": " + this.getValDisplay(val));
		}
	}
	
	public string getValDisplay(float inBaseVal)
	{
		if (this.useMappedLabelOverrides)
		{
			foreach (LabelOverride labelOverride in this.labelOverrides)
			{
				if (inBaseVal >= labelOverride.overrideValMin && inBaseVal < labelOverride.overrideValMax)
					return labelOverride.overrideLabel;
			}
		}
		// With no matching override, the value is multiplied by valDisplaymultiple: 0.456 with a
		// multiple of 100 shows "46" when rounded, otherwise e.g. "45.60".
		return this.useRoundedDisplay ? Mathf.Round(inBaseVal * this.valDisplaymultiple).ToString() : string.Format("{0:N2}", inBaseVal * this.valDisplaymultiple);
	}

	public void updateLabelDisplay()
	{
		if (this.sliderLabel == null)
			return;
		// The N2 format has no effect on a string argument, so the text is exactly getValDisplay's
		// output.
		this.sliderLabel.setString(this.labelString + ": " + string.Format("{0:N2}", this.getValDisplay(val)));
	}

	public float change(Vector3 tPosition)
	{
		this.sliderHandle.x = tPosition.x;
		this.sliderHandle.y = tPosition.y;
		float x = this.sliderHandle.lx;
		// Sets the handle along the base's right direction at the touched local x; the clamping
		// below still works on that original x.
		this.sliderHandle.transform.localPosition = new Vector3((this.sliderBase.transform.right * x).x, (this.sliderBase.transform.right * x).y, this.sliderHandle.transform.localPosition.z);
		if (x > this.sliderBase.w2 - this.sliderHandleEdgePadding)
			x = this.sliderBase.w2 - this.sliderHandleEdgePadding;
		if (x < -this.sliderBase.w2 + this.sliderHandleEdgePadding)
			x = -this.sliderBase.w2 + this.sliderHandleEdgePadding;
		this.sliderHandle.lx = x;
		this.sliderHandle.ly = 0.0f;
		// With base width 10 and padding 1 the track runs from -4 to 4, so a handle at local x 0
		// gives a normalized value of 0.5.
		float trackMin = -this.sliderBase.w2 + this.sliderHandleEdgePadding;
		float handleOffset = this.sliderHandle.lx - trackMin;
		float trackMax = this.sliderBase.w2 - this.sliderHandleEdgePadding;
		this._valNormal = handleOffset / (trackMax - trackMin);
		if (this._valNormal < 0.0f)
			this._valNormal = 0.0f;
		if (this._valNormal > 1f)
			this._valNormal = 1f;
		if (this.changeCallback != null)
			this.changeCallback(this, val);
		if (this.sliderLabel != null)
			this.sliderLabel.setString(this.labelString + ": " + string.Format("{0:N2}", this.getValDisplay(val)));
		return val;
	}

	public void save()
	{
		// An empty saveKey skips storage, but saveCallback still runs.
		if (this.saveKey != string.Empty)
			MGLocalStorage.setFloat(this.saveKey, val);
		if (this.saveCallback == null)
			return;
		this.saveCallback(this, val);
	}
}
