/*
 * Serializable three-value enum in which PJ is 0, PNJ is 1 and Otros is 2.
 */
using System;

[Serializable]
public enum ETurno {
	
	PJ = 0,
	PNJ,
	Otros
}
