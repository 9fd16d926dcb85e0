/*
 * First movement tutorial step. It fixes the camera at (16.5, 13, 14), sets the character's
 * movement to 4 and points an arrow at tile (5, 9). A click only on that exact tile saves it as
 * the starting tile and moves to TutorialMovimiento2State. OnDisable destroys the arrow.
 */
using UnityEngine;

// Estado encargado de manejar las interacciones del usuario con el grid para seleccionar el personaje que se va a mover

[System.Serializable]
public class TutorialMovimiento1State : GameplayState 
{	
	private InputCasillasSuelo _inputCasillasSuelo;
	
	private GameObject _flechaGO;
	
	private int DOLIAN_X;
	private int DOLIAN_Y;

	private Vector3 CAMERA_INI;
	
	
	public TutorialMovimiento1State() 
	{
		DOLIAN_X = 5;
		DOLIAN_Y = 9;
		
		CAMERA_INI = new Vector3(16.5f, 13, 14);
	}
	
	public override void OnEnable()
	{
		base.OnEnable();
		
		GameObject escenario = GameObject.Find("Escenario");
		_inputCasillasSuelo = (InputCasillasSuelo)escenario.GetComponent(typeof(InputCasillasSuelo));

		_escenario.MostrarBarrasVida();
		
		_allowMoveCamera = false;
		_flechaGO = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOEscenario/FlechaPersonaje"));
		_escenario.ColocarEnCasilla(_flechaGO, DOLIAN_X, DOLIAN_Y, _flechaGO.transform.position.y);
		// The character used is the last element returned by GetPJs. If that list is empty, the
		// index would be -1.
		PJ doliano = (PJ)_escenario.GetPJs()[_escenario.GetPJs().Count-1];
		doliano.movimiento = 4;
		
		Managers.Camera().SetPosicionCamara(CAMERA_INI);
	}
	
	
	public override void OnDisable()
	{
		Object.Destroy(_flechaGO);
		_inputCasillasSuelo = null;
		base.OnDisable();
	}
	
	protected override void ComprobarPosicionDelClic(int x, int y)
	{
		Vector2 selectedCoord = _inputCasillasSuelo.GetCasillaSeleccionada(x,y);
		if (selectedCoord == new Vector2(DOLIAN_X,DOLIAN_Y)) {
			// TutorialMovimiento2State.OnEnable reads this value to highlight tiles and to set the
			// character's border.
			_escenario.casillaSelInicio = _escenario.Coord2Num((int)selectedCoord.x, (int)selectedCoord.y);
			((FSM)Managers.Game()).SetState(typeof(TutorialMovimiento2State));
			Managers.Audio().PlaySound("hojaDesplegada");
	    }
	}
	
}
