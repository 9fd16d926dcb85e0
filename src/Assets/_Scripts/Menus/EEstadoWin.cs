/*
 * Internal serializable enum with two values: WonMap is 0 and WonMapSaving is 1.
 */
using System;
using UnityEngine;

[Serializable]
internal enum EEstadoWin
{	
	WonMap = 0,
	WonMapSaving = 1

}
