/*
 * Shows a non-negative integer as a row of font glyph sprites, one per digit slot. initSequence
 * creates every slot once, laid out right to left, and must run before setValue or setColor. Those
 * calls reuse the same sprites, swapping glyphs and toggling visibility instead of creating new
 * ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class MGDigitSequence:MGBaseObject
{
	private Color _sequenceColor;
	private float _digitSpacing;
	private float _sequenceWidth;
	private float _sequenceHeight;
	private float _fullWidth;
	private List<MGBaseObject> _digits;
	private List<Vector3> _digitBasePositions;
	private float _numDigits = 1f;
	private string _font = "no_font_set";
	private int _currentVal = -1;
	private int _maxValue = 999;

	/// <summary>
	/// Scaled by the transform's local x scale; the stored width counts only the digits left
	/// visible by the last setValue.
	/// </summary>
	public float sequenceWidth => this._sequenceWidth * this.transform.localScale.x;

	public float sequenceHeight => this._sequenceHeight * this.transform.localScale.y;

	public override float w => this.sequenceWidth;

	public override float h => this.sequenceHeight;

	public override float w2 => this.sequenceWidth * 0.5f;

	public override float h2 => this.sequenceHeight * 0.5f;

	/// <summary>
	/// Unscaled sum of all slot widths without spacing, fixed once initSequence finishes.
	/// </summary>
	public float fullWidth => this._fullWidth;

	/// <summary>
	/// Clamps to 0–9 first, so 12 maps to Alpha9 and -3 maps to Alpha0.
	/// </summary>
	public KeyCode intToKeycode(int inInt)
	{
		if (inInt < 0)
			inInt = 0;
		if (inInt > 9)
			inInt = 9;
		switch (inInt)
		{
			case 0:
				return KeyCode.Alpha0;
			case 1:
				return KeyCode.Alpha1;
			case 2:
				return KeyCode.Alpha2;
			case 3:
				return KeyCode.Alpha3;
			case 4:
				return KeyCode.Alpha4;
			case 5:
				return KeyCode.Alpha5;
			case 6:
				return KeyCode.Alpha6;
			case 7:
				return KeyCode.Alpha7;
			case 8:
				return KeyCode.Alpha8;
			case 9:
				return KeyCode.Alpha9;
			default:
				return KeyCode.Alpha0;
		}
	}

	public void initSequence(int numDigits, string inFont, int defaultVal, float inDigitSpacing, MGDigitSequence.digitAlignment inDigitAlignment, Color inColor)
	{
		this._sequenceColor = inColor;
		this._numDigits = numDigits;
		this._digits = new List<MGBaseObject>();
		this._digitBasePositions = new List<Vector3>();
		this._font = inFont;
		this._digitSpacing = inDigitSpacing;
		// Builds 10^numDigits - 1, so 3 digits give 999; the pass counter stops the loop after 100
		// multiplications.
		this._maxValue = 1;
		int digitsLeft = numDigits;
		int passCount = 0;
		while (digitsLeft > 0)
		{
			this._maxValue *= 10;
			--digitsLeft;
			++passCount;
			if (passCount > 100)
				break;
		}
		--this._maxValue;
		for (int index = 0; index < this._numDigits; ++index)
		{
			// Alpha0 is the keycode for the character '0', so every slot starts as a zero glyph.
			MGFontCharacterSprite fontCharacterFromKeycode = this._parentSystem.createFontCharacterFromKeycode((int) KeyCode.Alpha0, inFont);
			fontCharacterFromKeycode.transform.parent = this.transform;
			fontCharacterFromKeycode.LPZ();
			if (fontCharacterFromKeycode.h > this._sequenceHeight)
				this._sequenceHeight = fontCharacterFromKeycode.h;
			// Each new slot sits left of the previous one by that slot's width plus spacing, so
			// slot 0 is the rightmost (ones) digit.
			if (this._digits.Count > 0)
				fontCharacterFromKeycode.lx = this._digits[this._digits.Count - 1].lx - this._digits[this._digits.Count - 1].w - inDigitSpacing;
			this._digitBasePositions.Add(fontCharacterFromKeycode.transform.localPosition);
			this._sequenceWidth += fontCharacterFromKeycode.w + inDigitSpacing;
			this._fullWidth += fontCharacterFromKeycode.w;
			this._digits.Add(fontCharacterFromKeycode);
		}
		this.setValue(0);
	}

	public void setColor(Color inColor)
	{
		if (this._sequenceColor == inColor)
			return;
		for (int index = 0; index < this._digits.Count; ++index)
			MGMeshUtil.setMeshColor(this._digits[index], inColor, false, false);
		this._sequenceColor = inColor;
	}

	public void setValue(int inValue)
	{
		// _currentVal starts at -1, so the setValue(0) at the end of initSequence is never
		// skipped; the unclamped value is stored, so repeating the same over-limit value also
		// returns early.
		if (this._currentVal == inValue)
			return;
		this._currentVal = inValue;
		// Over-limit input shows the maximum, e.g. 1234 on three digits shows 999.
		if (inValue > this._maxValue)
		{
			Debug.Log("### WARNING: max value exceeded on number display: " + this.name + " (" + inValue.ToString() + ")");
			inValue = this._maxValue;
		}
		int remaining = inValue;
		this._sequenceWidth = 0.0f;
		int digitIndex = 0;
		if (inValue != 0)
		{
			// Peels off digits least significant first into slots 0 upward: for 407, slot 0 gets
			// 7, slot 1 gets 0 and slot 2 gets 4. A negative value never enters this loop, so
			// every slot ends up hidden.
			while (remaining > 0)
			{
				int digit = remaining % 10;
				remaining /= 10;
				this._digits[digitIndex].visible = true;
				this._sequenceWidth += this._digits[digitIndex].w + this._digitSpacing;
				this._digits[digitIndex].swapFontCharacterByKeycode((int) this.intToKeycode(digit), this._font);
				++digitIndex;
				if (digitIndex > this._numDigits - 1)
					break;
			}
		}
		else
		{
			// Zero would end the loop at once, so a single '0' is written to slot 0.
			this._digits[0].visible = true;
			this._sequenceWidth = this._digits[0].w + this._digitSpacing;
			this._digits[digitIndex].swapFontCharacterByKeycode((int) KeyCode.Alpha0, this._font);
			digitIndex = 1;
		}
		// Hides slots past the last written digit, which drops leading zeros.
		for (int hiddenIndex = digitIndex; hiddenIndex < this._digits.Count; ++hiddenIndex)
		{
			this._digits[hiddenIndex].visible = false;
		}
	}

	public enum digitAlignment
	{
		left,
		right,
		centre,
	}
}
