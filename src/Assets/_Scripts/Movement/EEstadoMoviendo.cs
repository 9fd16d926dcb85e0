/*
 * Three values numbered 1 to 3, so a field left at its default of 0 names none of them.
 */
using System;

[Serializable]
public enum EEstadoMoviendo
{
	SinEmpezar = 1,
	Moviendo,
	Terminado			
}
