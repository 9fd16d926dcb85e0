/*
 * Serializable enum of three values: NINGUNA is 0, ABIERTOS is 1 and CERRADOS is 2.
 */
using System;

using UnityEngine;

[Serializable]
public enum TLista
{
	NINGUNA = 0,
	ABIERTOS,
	CERRADOS
}
