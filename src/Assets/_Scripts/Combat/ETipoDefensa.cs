/*
 * Serializable enum with three values numbered 0 to 2, starting at CONTRAATAQUE.
 */
using System;

[Serializable]
public enum ETipoDefensa
{
	CONTRAATAQUE = 0,
	PROTEGERSE,
	ESQUIVAR
}
