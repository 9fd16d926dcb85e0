/*
 * First tutorial step. It places an arrow object over cell (9, 9), sets the camera to a fixed
 * position and accepts only a click on that cell. That click becomes casillaSelInicio and moves on
 * to TutorialAtaque2State. OnEnable also sets movimiento to 4 on the last unit returned by GetPJs,
 * and OnDisable destroys the arrow.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TutorialAtaque1State : GameplayState
{
	private InputCasillasSuelo _inputCasillasSuelo;
	private GameObject _flechaGO;
	private readonly int DOLIAN_X;
	private readonly int DOLIAN_Y;
	private readonly float ARROW_POSITION_Y;
	private readonly Vector3 CAMERA_INI;

	public TutorialAtaque1State()
	{
		// Board cell the click must map to exactly.
		this.DOLIAN_X = 9;
		this.DOLIAN_Y = 9;
		ARROW_POSITION_Y = 3.6f;
		CAMERA_INI = new Vector3(18f, 13f, 14f);
	}

	public override void OnEnable()
	{
		base.OnEnable();
		
		GameObject escenario = GameObject.Find("Escenario");
		_inputCasillasSuelo = (InputCasillasSuelo)escenario.GetComponent(typeof(InputCasillasSuelo));
		_escenario.MostrarBarrasVida();

		_allowMoveCamera = false;
		_flechaGO = (GameObject)GameObject.Instantiate(Resources.Load("GameObjects/GOEscenario/FlechaPersonaje"));
		// The arrow keeps its prefab's own height as the y position.
		_escenario.ColocarEnCasilla(_flechaGO, DOLIAN_X, DOLIAN_Y, _flechaGO.transform.position.y);

		// The last GetPJs entry is cast to PJ; its movimiento of 4 sets the range for the next
		// step.
		PJ persoCambiado = (PJ)_escenario.GetPJs()[_escenario.GetPJs().Count - 1];

		persoCambiado.movimiento = 4;

		Managers.Camera().SetPosicionCamara(CAMERA_INI);
	}

	public override void OnDisable()
	{
		// Destroyed here so the arrow does not remain after leaving the step.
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

		// Comprobamos que haya clickado sobre un soldado
		if(coordenadaCasilla == new Vector2(DOLIAN_X, DOLIAN_Y))
		{
			// Any other click, including one off the board, is ignored.
			_escenario.casillaSelInicio = _escenario.Coord2Num((int)coordenadaCasilla.x,(int)coordenadaCasilla.y);
			Managers.Game().SetState(typeof(TutorialAtaque2State));
            Managers.Audio().PlaySound("hojaDesplegada");
		}
	}
}
