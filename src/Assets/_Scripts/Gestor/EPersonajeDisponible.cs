/*
 * Values run 1 to 4 from FIJO, so a field left at its default of 0 names none of them.
 */
using System;

[Serializable]
public enum EPersonajeDisponible
{
	FIJO = 1,
	DISPONIBLE,
	NO_DISPONIBLE,
	SEGUN_EVENTO,
}
