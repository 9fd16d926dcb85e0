/*
 * Second tutorial step. It highlights cells for the unit chosen in the first step, shows its stats
 * and PJ border, and places an arrow over cell (10, 9). Only a click on that cell is accepted. It
 * becomes casillaSelDestino, the click's screen point is stored for the action menu, and
 * TutorialAtaque3State follows.
 */
using UnityEngine;

[System.Serializable]
public class TutorialAtaque2State : GameplayState
{
	private InputCasillasSuelo _inputCasillasSuelo;
	private GameObject _flechaGO;
	private readonly int DESTINY_X;
	private readonly int DESTINY_Y;

	public TutorialAtaque2State()
	{
		// Board cell the click must map to exactly.
		DESTINY_X = 10;
		DESTINY_Y = 9;
	}

	public override void OnEnable()
	{
		base.OnEnable();
		GameObject escenario = GameObject.Find("Escenario");

		_inputCasillasSuelo = (InputCasillasSuelo)escenario.GetComponent(typeof(InputCasillasSuelo));
		// Relies on casillaSelInicio set by TutorialAtaque1State.
		_escenario.ResaltarCasillas(_escenario.casillaSelInicio);
		_escenario.DibujarBarraEstadisticas();
		_escenario.CambiarBordePersonaje((Personaje)_escenario.casillas[_escenario.casillaSelInicio], ETipoCasilla.PJ);

		_allowMoveCamera = false;
		_flechaGO = (GameObject)GameObject.Instantiate(Resources.Load("GameObjects/GOEscenario/FlechaCasilla"));
		_escenario.ColocarEnCasilla(_flechaGO, DESTINY_X, DESTINY_Y, _flechaGO.transform.position.y);
	}

	public override void OnDisable()
	{
		Object.Destroy(_flechaGO);

		_inputCasillasSuelo = null;
		base.OnDisable();
	}
	
	//PROTECTED
	/// <summary>
	/// Comprobars the posicion del clic.
	/// </summary>
	/// <param name='x'>
	/// X.
	/// </param>
	/// <param name='y'>
	/// Y.
	/// </param>
	protected override void ComprobarPosicionDelClic(int x, int y)
	{
		Vector2 coordenadaCasilla = _inputCasillasSuelo.GetCasillaSeleccionada(x,y);
		
		// Other clicks are ignored, and no arrayAEPersonaje check is made here.
		if(coordenadaCasilla == new Vector2(DESTINY_X, DESTINY_Y))
		{
			_escenario.casillaSelDestino = _escenario.Coord2Num((int)coordenadaCasilla.x,(int)coordenadaCasilla.y);
			
			// Guardo coordenadas del boton pulsado para que el menu de accion se sitúe en un lugar concreto
			_escenario.coordenadasMenuAccion = new Vector2(x,y);
            Managers.Audio().PlaySound("boton");
			Managers.Game().SetState(typeof(TutorialAtaque3State));
		}
	}

}
