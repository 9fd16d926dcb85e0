/*
 * Internal two-value enum with implicit numbers, so Mostrando1 is 0 and Mostrando2 is 1.
 */
using System;
using UnityEngine;

[Serializable]
internal enum EEstadoMenuVotacion
{
	Mostrando1,
	Mostrando2
}
