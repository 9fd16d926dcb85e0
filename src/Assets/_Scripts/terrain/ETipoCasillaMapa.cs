/*
 * Seven terrain values with implicit numbers, from LLANO at 0 through ARENA at 6.
 */
using System;

[Serializable]
public enum ETipoCasillaMapa
{
	LLANO,
	TERRENO_ROCOSO,
	BOSQUE,
	RUINAS,
	JARDINES,
	AGUA,
	ARENA,
}
