/*
 * Serializable enum with explicit values: ALIADO is 0, SOLDADO is 1 and JEFE is 2.
 */
using System;

[Serializable]
public enum EGradoMilitar {
	
	ALIADO = 0,
	SOLDADO = 1,
	JEFE = 2
}
