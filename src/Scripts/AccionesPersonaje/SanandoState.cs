/*
 * Carries out a heal. On enable it hides the health bars and the HUD, reads the healer from
 * casillaSelDestino and the healed unit from casillaSelAtaque, and calls the map's WillStartSanar.
 * A "ContinuarSanar" notification starts the Sanar coroutine on Movimiento. "SanarTerminado" then
 * marks the healer as moved and picks the next state.
 */
using UnityEngine;

[System.Serializable]
public class SanandoState : GameplayState
{
	private Movimiento _movimiento;
	private Personaje _personajeSanador;
	private Personaje _personajeSanado;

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
		
		_escenario.OcultarBarrasVida();
		Managers.Notification().AddObserver(this, "ContinuarSanar");
		Managers.Notification().AddObserver(this, "SanarTerminado");
		Managers.Notification().PostNotification(this, "OcultarHUD");
		
		GameObject escenarioGO = GameObject.Find("Escenario");
		_movimiento = (Movimiento)escenarioGO.GetComponent(typeof(Movimiento));
		// casillaSelDestino is the cell MoviendoState moved the healer to.
		_personajeSanador = (Personaje)_escenario.casillas[_escenario.casillaSelDestino];
		_personajeSanado = (Personaje)_escenario.casillas[_escenario.casillaSelAtaque];

		_escenario.mapa.WillStartSanar(_personajeSanador, _personajeSanado);
	}
	
	public override void OnDisable()
	{
		_movimiento = null;
		Managers.Notification().RemoveObserver(this, "ContinuarSanar");
		Managers.Notification().RemoveObserver(this, "SanarTerminado");
		_escenario.MostrarBarrasVida();
		base.OnDisable();
	}
	
	/// <summary>
	/// Continuars the curar.
	/// </summary>
	public override void ContinuarSanar()
	{
		StartCoroutine(_movimiento.Sanar(_personajeSanador, _personajeSanado));
	}

	public override void SanarTerminado()
	{
		Casilla destino = _escenario.casillas[_escenario.casillaSelDestino];
		// The healer is marked as moved only when the destination cell's type is not VACIA.
		if(destino.tipoCasilla != ETipoCasilla.VACIA )
			_escenario.MarcarPersonajeMovido(_personajeSanador);
	
		// Same turn-end rule as after a plain move: once every unit is marked moved, the player
		// turn passes.
		if(_escenario.TodasUnidadesMovidas())
		{
			Managers.Game().SetState(typeof(PasandoTurnoPJState));
		}
		else
		{
			Managers.Game().SetState(typeof(NadaSeleccionadoState));
		}
	}

}
