/*
 * Button that shows its pressed state by recoloring its mesh between a normal and a pressed color.
 */
using System;
using UnityEngine;

public class MGButtonColor:MGButton
{
	public Color normalColor;
	public Color pressedColor;
	protected MeshFilter mf;

	public MGButtonColor()
	{
	}

	public void InitButton(Action<MGUIInteraction> callback, Color normalColor, Color pressedColor, string stringVal, int intVal)
	{
		if (this.mf == null)
			mf = this.GetComponent<MeshFilter>();
		this.normalColor = normalColor;
		this.pressedColor = pressedColor;
		// Applies the normal color before base initialization, and the MeshFilter is cached first
		// because SetState needs it.
		this.SetState(false);
		base.InitButton(callback, stringVal, intVal, 1f);
	}

	protected override void SetState(bool pressed)
	{
		MGMeshUtil.setMeshColor(mf, pressed ? this.pressedColor : this.normalColor, false, false);
	}
}
