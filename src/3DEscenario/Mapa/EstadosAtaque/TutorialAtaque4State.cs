/*
 * Tutorial step that points an arrow at tile (11, 9) and accepts a click only on that exact tile.
 * A click there saves the tile as the attack tile, plays a sound and switches the game machine to
 * TutorialAtaque5State. OnEnable creates the arrow and OnDisable destroys it.
 */
using UnityEngine;

// Estado encargado de manejar las interacciones del usuario con el grid una vez que el personaje ha sido seleccionado para atacar
[System.Serializable]
public class TutorialAtaque4State : GameplayState 
{
	
	private InputCasillasSuelo _inputCasillasSuelo;

	private int DESTINY_X;
	private int DESTINY_Y;
	private GameObject _flechaGO;
	
	// inicializadores variables
	public TutorialAtaque4State() {
		// This is the target tile for the step, so clicks on any other tile are ignored.
		DESTINY_X = 11;
		DESTINY_Y = 9;
	}
	
	public override void OnEnable()
	{
		base.OnEnable();
		
		GameObject escenario = GameObject.Find("Escenario");
		_inputCasillasSuelo = (InputCasillasSuelo)escenario.GetComponent(typeof(InputCasillasSuelo));

		_escenario.BorrarBarraEstadisticas();
		
		_flechaGO = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOEscenario/FlechaPersonaje"));
		_escenario.ColocarEnCasilla(_flechaGO, DESTINY_X, DESTINY_Y, _flechaGO.transform.position.y);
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
		if (selectedCoord == new Vector2(DESTINY_X,DESTINY_Y)) {
			// Coord2Num converts the tile to its numeric index before it is stored as
			// casillaSelAtaque.
			_escenario.casillaSelAtaque = _escenario.Coord2Num((int)selectedCoord.x, (int)selectedCoord.y);
			Managers.Audio().PlaySound("hojaDesplegada");
			((FSM)Managers.Game()).SetState(typeof(TutorialAtaque5State));
	    }
	}

}
