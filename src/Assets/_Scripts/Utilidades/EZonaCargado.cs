/*
 * Serializable two-value enum in which INTERMISION is 0 and MAPA is 1.
 */
using System;

[Serializable]
public enum EZonaCargado {
	
	INTERMISION = 0,
	MAPA,
}
