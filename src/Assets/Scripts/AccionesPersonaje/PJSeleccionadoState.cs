/*
 * State for a selected player unit. On enable, the unit at casillaSelInicio gets a PJ border and a
 * stats bar, and its cells are highlighted only if it has not moved this turn. A click then does
 * one of three things: it deselects, it moves the selection to another occupied cell, or, if it
 * lands on a cell listed in arrayAEPersonaje, it stores the click's screen point and opens
 * ElegirAccionState. casillaSelInicio and casillaSelDestino pass on to later states through
 * _escenario.
 */
using UnityEngine;

[System.Serializable]
public class PJSeleccionadoState : GameplayState
{
	private InputCasillasSuelo _inputCasillasSuelo;

	public override void OnEnable()
	{		
		base.OnEnable();
		GameObject escenario = GameObject.Find("Escenario");
		_inputCasillasSuelo = (InputCasillasSuelo)escenario.GetComponent(typeof(InputCasillasSuelo));

		// A unit that already moved can still be selected and inspected, but it shows no
		// highlighted cells.
		if((_escenario.casillas[_escenario.casillaSelInicio] as Personaje).aMovido == false)
		{
			_escenario.ResaltarCasillas(_escenario.casillaSelInicio);	
		}
		else
		{
			_escenario.LimpiarCasillasResaltadas();
		}

		_escenario.DibujarBarraEstadisticas();
		_escenario.CambiarBordePersonaje((Personaje)_escenario.casillas[_escenario.casillaSelInicio], ETipoCasilla.PJ);
		_escenario.DestruirFlechasResaltadas();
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

		// Clicking outside the board drops the selection.
		if(coordenadaCasilla.x == -1)
			Managers.Game().SetState(typeof(NadaSeleccionadoState));

		else
		{
			_escenario.casillaSelDestino = _escenario.Coord2Num((int)coordenadaCasilla.x,(int)coordenadaCasilla.y);
			// Comprobamos que haya clickado sobre un soldado
			if(_escenario.casillas[_escenario.casillaSelDestino].ocupada && _escenario.casillaSelInicio != _escenario.casillaSelDestino)
			{
				// The clicked cell becomes the new origin before its type is checked. An occupied
				// type not handled below leaves the state unchanged.
				_escenario.casillaSelInicio = _escenario.casillaSelDestino;
				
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
				else if(eTipoCasilla == ETipoCasilla.CASILLA_INAMOVIBLE || eTipoCasilla == ETipoCasilla.CASILLA_INTRANSITABLE_ATACAR)
					Managers.Game().SetState(typeof(NadaSeleccionadoState));
			}
			else if((_escenario.casillas[_escenario.casillaSelInicio] as Personaje).aMovido == false)
			{
				// Each arrayAEPersonaje entry is cast to Vector2 and compared with
				// Num2Coord(casillaSelDestino). For example, if the destination maps to (3,4) and
				// (3,4) is in the list, the action menu opens at the click's screen point (x, y).
				bool casillaResaltada = false;

				for(int i=0; i<_escenario.arrayAEPersonaje.Count;i++)
				{
					if((Vector2)_escenario.arrayAEPersonaje[i] == _escenario.Num2Coord(_escenario.casillaSelDestino))
					{
						// These are screen coordinates of the click, not cell coordinates.
						_escenario.coordenadasMenuAccion = new Vector2(x,y);
						casillaResaltada = true;
                        Managers.Audio().PlaySound("boton");
						Managers.Game().SetState(typeof(ElegirAccionState));
						break;
					}
				}

				// A free cell that is not in the list drops the selection, as does any
				// non-occupied click by a unit that already moved.
				if(casillaResaltada == false)
					Managers.Game().SetState(typeof(NadaSeleccionadoState));
			}
			else
				Managers.Game().SetState(typeof(NadaSeleccionadoState));
		}
	}
}
