/*
 * Drives one unit's walk across the board. On enable it hides the HUD, highlights and health bars,
 * gets the Movimiento component from the "Escenario" object and starts its Mover coroutine toward
 * casillaSelDestino. When the "PersonajeLlegoACasilla" notification arrives,
 * PersonajeLlegoACasilla picks the next state from accionEnCurso. The observer is added in
 * OnEnable and removed in OnDisable, so the callback only reaches this state while it is active.
 */
using UnityEngine;

[System.Serializable]
public class MoviendoState : GameplayState
{
	private Movimiento _movimiento;
	private Personaje _personaje;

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
	
		Managers.Notification().AddObserver(this, "PersonajeLlegoACasilla");
		_escenario.LimpiarCasillasResaltadas();
		_escenario.ResetearBordePersonaje();
		_escenario.BorrarBarraEstadisticas();
		_escenario.DestruirFlechasResaltadas();
		_escenario.OcultarBarrasVida();
		Managers.Notification().PostNotification(this, "OcultarHUD");
		
		GameObject escenario = GameObject.Find("Escenario");
		_movimiento = (Movimiento)escenario.GetComponent(typeof(Movimiento));

		// When the last scenario state was already MoviendoState, the walk is not started again,
		// and the unit is read from casillaSelDestino instead of casillaSelInicio.
		if(_escenario.estadoEscenarioUltimo != typeof(MoviendoState))
		{
			_personaje = (Personaje)_escenario.casillas[_escenario.casillaSelInicio];
			_escenario.estadoMoviendo = EEstadoMoviendo.Moviendo;
			StartCoroutine(_movimiento.Mover(_personaje, _escenario.casillaSelDestino));
		}
		else
		{
			_personaje = (Personaje)_escenario.casillas[_escenario.casillaSelDestino];
		}
	}

	public override void OnDisable()
	{
		_movimiento = null;
		Managers.Notification().RemoveObserver(this, "PersonajeLlegoACasilla");
		_escenario.MostrarBarrasVida();
		base.OnDisable();
	}

	/// <summary>
	/// Dijo el personaje llego a casilla.
	/// </summary>
	public override void PersonajeLlegoACasilla()
	{
		// The finished flag is set before any branch hands control to another state.
		_escenario.estadoMoviendo = EEstadoMoviendo.Terminado;

		EAccionesCurso accion = _escenario.accionEnCurso;

		if(accion == EAccionesCurso.Mover || accion == EAccionesCurso.Mover)
		{
			// A plain move flags the unit as moved. Once TodasUnidadesMovidas reports every unit
			// flagged, the turn passes to PasandoTurnoPJState; otherwise the player picks again
			// from NadaSeleccionadoState.
			_escenario.MarcarPersonajeMovido(_personaje);

			if(_escenario.TodasUnidadesMovidas())
			{
				Managers.Game().SetState(typeof(PasandoTurnoPJState));
			}
			else
			{
				Managers.Game().SetState(typeof(NadaSeleccionadoState));
			}
		}
		else if(accion == EAccionesCurso.MoverYAtacar)
			Managers.Game().SetState(typeof(AtacandoState));
		else if(accion == EAccionesCurso.MoverYSanar)
			Managers.Game().SetState(typeof(SanandoState));

	}
	
}
