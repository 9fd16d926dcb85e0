/*
 * Internal enum of seven explicitly numbered states, from CargandoMenu at 0 through NuevaPartida
 * at 6.
 */
using System;
using UnityEngine;

[Serializable]
internal enum EEstadoMenuPPal
{
	CargandoMenu = 0,
	EsperandoClic = 1,
	NadaSeleccionado = 2,
	Continuar = 3,
	Extras = 4,
	Hacked = 5,
	NuevaPartida = 6
}
