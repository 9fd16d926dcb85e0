/*
 * Values are explicit multiples of 90, from ARRIBA at 0 to IZQUIERDA at 270, rather than 0 to 3.
 */
using System;

[Serializable]
public enum EOrientacionGiro
{
	ARRIBA = 0,
	DERECHA = 90,
	ABAJO = 180,
	IZQUIERDA = 270
}
