/*
 * Ends the player's turn in steps driven by notifications, with the current step kept in
 * estadoPasandoTurno on the scenario. Each "ContinuarPasandoTurno" notification, and each
 * "FinishComprobarMuertos" after the dead list is cleared, advances one step. Inicio runs
 * MostrarTurno, PasandoTurno starts the AI turn, and Terminado does nothing. Because the step is
 * stored outside this object, re-entering the state resumes the step instead of restarting it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PasandoTurnoPJState : GameplayState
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
		Managers.Notification().PostNotification(this, "OcultarHUD");

		_escenario.LimpiarCasillasResaltadas();
		_escenario.DestruirFlechasResaltadas();
		_escenario.BorrarBarraEstadisticas();
		_escenario.ResetearBordePersonaje();
		_escenario.OcultarBarrasVida();

		// The step is reset and FinTurnoNumero is called only when coming from a different state.
		if(_escenario.estadoEscenarioUltimo != typeof(PasandoTurnoPJState))
		{
			_escenario.estadoPasandoTurno = EPasandoTurno.Inicio;
			_escenario.mapa.FinTurnoNumero(_escenario.turnos.turnoActual);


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
				CalcularIA();
				break;
			case EPasandoTurno.Terminado:
				break;
		}
	}

	private IEnumerator MostrarTurno()
	{
		// The step advances before the first yield, so any notification during the coroutine goes
		// to the AI step, not back into MostrarTurno.
		_escenario.estadoPasandoTurno = EPasandoTurno.PasandoTurno;
		
		_escenario.turnos.TurnoEnemigo();
		yield return StartCoroutine(_escenario.MostrarTurnoEnemigo());
		
		for(int i=0; i<_escenario.PJs.length; i++)
		{
			// Clears the moved flag of every player unit for their next turn.
			_escenario.DesmarcarPersonajeMovido((Personaje)_escenario.PJs[i]);
		}
		
		_escenario.ComprobarEfectosPNJ();
		// When FinishComprobarMuertos arrives, the step is already PasandoTurno, so
		// ContinuarPasandoTurno calls CalcularIA.
		Managers.Muertos().ComprobarPersonajesMuertos();

	}

	/// <summary>
	/// Calculas the IA.
	/// </summary>
	private void CalcularIA()
	{
		// Set to Terminado first, so later notifications leave this state idle while the AI plays.
		_escenario.estadoPasandoTurno = EPasandoTurno.Terminado;

		Managers.IA().StartIATurn();
	}

	public override void FinishComprobarMuertos()
	{
		Managers.Muertos().Limpiar();
		ContinuarPasandoTurno();
	}
}
