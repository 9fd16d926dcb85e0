/*
 * Picks a heal target. On enable it highlights allies and hides the stats bar and the HUD. A click
 * on a PJ cell whose coordinates appear in arrayAEAliados stores its index in casillaSelAtaque and
 * opens ConfirmarSanarState. Any other click, including one off the board, returns to
 * ElegirAccionState.
 */
using UnityEngine;

[System.Serializable]
public class SeleccionarAliadoState : GameplayState
{
	private InputCasillasSuelo _inputCasillasSuelo;

	public override void OnEnable()
	{		
		base.OnEnable();
		GameObject escenario = GameObject.Find("Escenario");

		_inputCasillasSuelo = (InputCasillasSuelo)escenario.GetComponent(typeof(InputCasillasSuelo));
		_escenario.resaltarAliados();
		_escenario.BorrarBarraEstadisticas();
		Managers.Notification().PostNotification(this, "OcultarHUD");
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
		
		if(coordenadaCasilla.x == -1) 
		{
			Managers.Game().SetState(typeof(ElegirAccionState));
		}
		
		else
		{		
			// casillaSelAtaque is written before validation, so a rejected click still changes it.
			// SanandoState reads the healed unit from this index.
			_escenario.casillaSelAtaque = _escenario.Coord2Num((int)coordenadaCasilla.x,(int)coordenadaCasilla.y);
			if(_escenario.casillaSelAtaque >=0 && _escenario.casillas[_escenario.casillaSelAtaque].tipoCasilla == ETipoCasilla.PJ)
			{
				bool casillaResaltada = false;
				
				// Each entry is cast to Vector2 and compared with Num2Coord(casillaSelAtaque); the
				// first match confirms the target.
				for(int i=0; i<_escenario.arrayAEAliados.Count;i++)
				{
					if((Vector2)_escenario.arrayAEAliados[i] == _escenario.Num2Coord(_escenario.casillaSelAtaque))
					{
						casillaResaltada = true;
                        Managers.Audio().PlaySound("hojaDesplegada");
						Managers.Game().SetState(typeof(ConfirmarSanarState));
						break;
					}
				}
				
				if(casillaResaltada == false)
					Managers.Game().SetState(typeof(ElegirAccionState));
			}
			else
				Managers.Game().SetState(typeof(ElegirAccionState));
		}
	}
}
