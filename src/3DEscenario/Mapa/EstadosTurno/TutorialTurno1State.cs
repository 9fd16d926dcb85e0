/*
 * Tutorial turn state. It shows health bars, posts MostrarTurno on enable and OcultarTurno on
 * disable, fixes the camera and ignores clicks on the grid.
 */
using UnityEngine;

[System.Serializable]
public class TutorialTurno1State : GameplayState {
	
	private Vector3 CAMERA_INI;
	
	public TutorialTurno1State() {
		CAMERA_INI = new Vector3(16.5f, 13, 14);
	}
	
	public override void OnEnable () 
	{
		base.OnEnable();
		GameObject escenario = GameObject.Find("Escenario");
		_escenario.MostrarBarrasVida();
		
		Managers.Notification().PostNotification(this, "MostrarTurno");
		
		_allowMoveCamera = false;
		
		Managers.Camera().SetPosicionCamara(CAMERA_INI);
	}
	
	public override void OnDisable()
	{		
		// This pairs with the MostrarTurno notification posted in OnEnable.
		Managers.Notification().PostNotification(this, "OcultarTurno");
		base.OnDisable();
	}
	
	protected override void ComprobarPosicionDelClic(int x, int y)
	{
	
	}		
}
