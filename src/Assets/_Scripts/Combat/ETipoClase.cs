/*
 * Serializable two-value enum in which OFENSIVA is 0 and DEFENSIVA is 1.
 */
using System;

[Serializable]
public enum ETipoClase {
	OFENSIVA = 0,
	DEFENSIVA
}
