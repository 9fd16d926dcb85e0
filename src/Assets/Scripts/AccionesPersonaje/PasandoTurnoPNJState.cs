/*
 * Hands the turn back to the player, using the same step machine on estadoPasandoTurno as the
 * player-side hand-over. On first entry it sets the step to Inicio, advances the turn counter and
 * passes the new turn number to the map. Inicio resets player defence, runs MostrarTurnoJugador,
 * clears the enemy moved flags and applies ComprobarEfectosPJ. PasandoTurno then centres the
 * camera on the first player unit and returns to NadaSeleccionadoState.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PasandoTurnoPNJState : GameplayState
{
	/// <summary>
	/// Start this instance.
	/// </summary>
	public override void Start()
	{
		_allowMoveCamera = false;
	}

	public override void OnEnable()
	{
		base.OnEnable();
		Managers.Notification().AddObserver(this, "ContinuarPasandoTurno");
		Managers.Notification().AddObserver(this, "FinishComprobarMuertos");

		// TurnoSiguiente runs only when coming from a different state, so re-entering does not
		// advance the turn twice.
		if(_escenario.estadoEscenarioUltimo != typeof(PasandoTurnoPNJState))
		{
			_escenario.estadoPasandoTurno = EPasandoTurno.Inicio;
			_escenario.turnos.TurnoSiguiente();
			_escenario.mapa.NuevoTurnoNumero(_escenario.turnos.turnoActual);
		}

	}
	
	public override void OnDisable()
	{
		Managers.Notification().RemoveObserver(this, "ContinuarPasandoTurno");
		Managers.Notification().RemoveObserver(this, "FinishComprobarMuertos");
		base.OnDisable();
	}

	/// <summary>
	/// Continuars the pasando turno.
	/// </summary>
	public override void ContinuarPasandoTurno()
	{
		switch(_escenario.estadoPasandoTurno)
		{
			case EPasandoTurno.Inicio:
				StartCoroutine(MostrarTurno());
				break;
			case EPasandoTurno.PasandoTurno:
				FinishTurno();
				break;
			case EPasandoTurno.Terminado:
				break;
		}

	}

	/// <summary>
	/// Mostrars the turno.
	/// </summary>
	private IEnumerator MostrarTurno()
	{
		// The step advances before the first yield, so the next notification finishes the turn.
		_escenario.estadoPasandoTurno = EPasandoTurno.PasandoTurno;

		for(int i=0; i<_escenario.PJs.length; i++)
		{
			_escenario.ResetPosicionDefensa((Personaje)_escenario.PJs[i]);
		}	

		yield return StartCoroutine(_escenario.MostrarTurnoJugador());

		// Enemy moved flags are cleared only after the MostrarTurnoJugador coroutine has finished.
		for(int i=0; i<_escenario.PNJs.length; i++)
		{
			(_escenario.PNJs[i] as Personaje).aMovido = false;
		}

		_escenario.ComprobarEfectosPJ();
		Managers.Muertos().ComprobarPersonajesMuertos();
	}

	/// <summary>
	/// Finishs the turno.
	/// </summary>
	private void FinishTurno()
	{
		_escenario.estadoPasandoTurno = EPasandoTurno.Terminado;

		Debug.Log("Turno pasado");
		Debug.Log("Turno:" + _escenario.GetNumTurnoActual());
		// GetPJ(0) gives the first player unit. Its identificador indexes the GetPersonajes
		// collection to reach the GameObject whose position the camera moves to.
		Personaje pjPersonaje = _escenario.GetPJ(0);

		GameObject pj = (GameObject)(_escenario.GetPersonajes())[pjPersonaje.identificador];
		Managers.Camera().SetPosicionCamara(pj.transform.position);
		Managers.Game().SetState(typeof(NadaSeleccionadoState));
	}

	public override void FinishComprobarMuertos()
	{
		// The dead list is cleared before the step machine advances.
		Managers.Muertos().Limpiar();
		ContinuarPasandoTurno();
	}
}
