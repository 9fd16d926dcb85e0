/*
 * Internal serializable enum of two states: ShowingCreditos is 0 and ShowingFinished is 1.
 */
using System;
using UnityEngine;

[Serializable]
internal enum EEstadoCreditos
{
	ShowingCreditos = 0,
	ShowingFinished = 1

}
