/*
 * Turn counter starting at 1 with PJ; TurnoEnemigo hands play to PNJ, and TurnoSiguiente returns
 * it to PJ and counts up.
 */
using System;

using UnityEngine;

[Serializable]
public class Turnos : ScriptableObject {

	public int turnoActual;
	
	public ETurno quienJuega;

	public Turnos() {
		turnoActual = 1;
		quienJuega = ETurno.PJ;
	}
	
	public virtual void TurnoSiguiente() {
		quienJuega = ETurno.PJ;
		turnoActual++;
	}
	
	public virtual void TurnoEnemigo() {
		quienJuega = ETurno.PNJ;
	}
}
