/*
 * Game state with no setup or teardown; enabling or disabling it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class CargandoState : GameState
{	
	public override void OnEnable () {
	}

	public override void OnDisable () {
	}
}
