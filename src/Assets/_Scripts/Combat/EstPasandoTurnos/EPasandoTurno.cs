/*
 * Serializable enum with three values: Inicio is 0, PasandoTurno is 1 and Terminado is 2.
 */
using System;

[Serializable]
public enum EPasandoTurno
{
	Inicio = 0,
	PasandoTurno,
	Terminado	
}
