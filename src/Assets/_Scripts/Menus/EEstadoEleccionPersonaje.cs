/*
 * Five values numbered 1 to 5 from FIJO, so a default of 0 names none of them.
 */
using System;
using UnityEngine;

[Serializable]
public enum EEstadoEleccionPersonaje
{
	FIJO = 1,
	SELECCIONADO,
	DISPONIBLE,
	NO_DISPONIBLE,
	DESCONOCIDO	
}
