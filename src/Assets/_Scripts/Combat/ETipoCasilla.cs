/*
 * Serializable enum of five cell values, VACIA fixed at 0 and CASILLA_INTRANSITABLE_ATACAR at 4.
 */
using System;

[Serializable]
public enum ETipoCasilla
{
	VACIA = 0,
	PJ,
	PNJ,
	CASILLA_INAMOVIBLE,
	CASILLA_INTRANSITABLE_ATACAR
}
