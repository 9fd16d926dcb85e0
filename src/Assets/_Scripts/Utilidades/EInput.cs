/*
 * Nine input values numbered 1 to 9, so a field left at its default of 0 names none of them.
 */
using System;

[Serializable]
public enum EInput 
{
	Click = 1,
	DoubleClick,
	DoubleClickMouse,
	RightClickMouse,
	RotateRight,
	RotateLeft,
	PinchIn,
	PinchOut,
	Pan 
}
