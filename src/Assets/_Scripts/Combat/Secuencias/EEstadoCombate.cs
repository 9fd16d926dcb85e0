/*
 * Values run 1 to 4 from SinEmpezar, so a field left at its default of 0 names none of them.
 */
using System;

[Serializable]
public enum EEstadoCombate
{
	SinEmpezar = 1,
	Atacando,
	ComprobandoMuertos,
	Terminado			
}
