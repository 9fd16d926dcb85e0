/*
 * Second defence tutorial step. It highlights the tiles around the character chosen in the
 * previous step, draws its stats bar and border, and places a tile arrow on (6, 9). A click only
 * on that tile stores the destination tile and the click position for the action menu, then
 * switches to TutorialDefensa3State.
 */
using UnityEngine;

// Estado encargado de manejar las interacciones del usuario con el grid una vez que el personaje ha sido seleccionado para defender

[System.Serializable]
public class TutorialDefensa2State : GameplayState 
{
	private InputCasillasSuelo _inputCasillasSuelo;
	
	private GameObject _flechaGO;
	
	private int DESTINY_X;
	private int DESTINY_Y;
	
	public TutorialDefensa2State() {
		DESTINY_X = 6;
		DESTINY_Y = 9;
	}
	
	public override void OnEnable()
	{
		base.OnEnable();
		
		GameObject escenario = GameObject.Find("Escenario");
		_inputCasillasSuelo = (InputCasillasSuelo)escenario.GetComponent(typeof(InputCasillasSuelo));
		_escenario.ResaltarCasillas(_escenario.casillaSelInicio);
		
		_escenario.DibujarBarraEstadisticas();
		// casillas is indexed by the Coord2Num tile number. The cast to Personaje expects a
		// character on casillaSelInicio.
		_escenario.CambiarBordePersonaje((Personaje)_escenario.casillas[_escenario.casillaSelInicio], ETipoCasilla.PJ);
		
		_allowMoveCamera = false;
		_flechaGO = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOEscenario/FlechaCasilla"));
		_escenario.ColocarEnCasilla(_flechaGO, DESTINY_X, DESTINY_Y, _flechaGO.transform.position.y);
	}
	
	
	public override void OnDisable()
	{
		Object.Destroy(_flechaGO);
		_inputCasillasSuelo = null;
		base.OnDisable();
	}
	
	protected override void ComprobarPosicionDelClic(int x, int y) {
		Vector2 selectedCoord = _inputCasillasSuelo.GetCasillaSeleccionada(x,y);
		if (selectedCoord == new Vector2(DESTINY_X,DESTINY_Y)) {
			_escenario.casillaSelDestino = _escenario.Coord2Num((int)selectedCoord.x, (int)selectedCoord.y);
			// This keeps the raw click x and y rather than the tile coordinates, as the position
			// for the action menu.
			_escenario.coordenadasMenuAccion = new Vector2(x, y);
			Managers.Audio().PlaySound("boton");
			((FSM)Managers.Game()).SetState(typeof(TutorialDefensa3State));
	    }
	}

}
