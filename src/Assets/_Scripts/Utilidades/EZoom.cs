/*
 * Internal serializable two-value enum in which Minimo is 0 and Maximo is 1.
 */
using System;

[Serializable]
internal enum EZoom
{
	Minimo = 0,
	Maximo
}
