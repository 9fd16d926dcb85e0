/*
 * Idle board state with no unit selected. On enable it clears highlights, borders and the stats
 * bar, then shows the health bars and the HUD. A click is mapped to a board cell through the
 * InputCasillasSuelo component. Clicking an occupied enemy or player cell stores its index in
 * casillaSelInicio and switches to the matching selection state with a sound.
 */
using UnityEngine;

[System.Serializable]
public class NadaSeleccionadoState : GameplayState
{
	private InputCasillasSuelo _inputCasillasSuelo;

	public override void OnEnable()
	{		
		base.OnEnable();
		GameObject escenario = GameObject.Find("Escenario");
		_inputCasillasSuelo = (InputCasillasSuelo)escenario.GetComponent(typeof(InputCasillasSuelo));

		_escenario.LimpiarCasillasResaltadas();
		_escenario.ResetearBordePersonaje();
		_escenario.BorrarBarraEstadisticas();
		_escenario.MostrarBarrasVida();

		Managers.Notification().PostNotification(this, "MostrarHUD");
	}

	public override void OnDisable()
	{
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
		// An x of -1 means the click hit no cell, so it is ignored.
		if(coordenadaCasilla.x == -1) return;

		_escenario.casillaSelInicio = _escenario.Coord2Num((int)coordenadaCasilla.x,(int)coordenadaCasilla.y);
		// The >= 0 guard rejects a negative index from Coord2Num. An empty cell, or an occupied
		// cell that is neither PNJ nor PJ, leaves the state unchanged, but casillaSelInicio has
		// already been overwritten.
		if(_escenario.casillaSelInicio >=0 && _escenario.casillas[_escenario.casillaSelInicio].ocupada)
		{
			ETipoCasilla eTipoCasilla = _escenario.casillas[_escenario.casillaSelInicio].tipoCasilla;

			if(eTipoCasilla == ETipoCasilla.PNJ)
            {
                Managers.Game().SetState(typeof(PNJSeleccionadoState));
                Managers.Audio().PlaySound("hojaDesplegada");
            }
			else if(eTipoCasilla == ETipoCasilla.PJ)
            {
                Managers.Game().SetState(typeof(PJSeleccionadoState));
                Managers.Audio().PlaySound("hojaDesplegada");
            }
		}
	}

}
