using System;
using UnityEngine;
using GameAnalyticsSDK;
using Object = UnityEngine.Object;

[System.Serializable]
public class VictoriaState : GameState 
{
	public Escenario _escenario;

	public VictoriaState() 
	{
	}

	override public void OnEnable()
	{
		Managers.Notification().PostNotification(this, "OcultarHUD");

		// Needs an object named "Escenario" in the scene. _escenario is set here because LoadGUI
		// reads its map and number.
		GameObject escenario = GameObject.Find("Escenario");
		_escenario = (Escenario)escenario.GetComponent(typeof(Escenario));

		LoadGUI();
		
		Managers.Audio().StopMusic();
		Managers.Audio().PlaySound("victoria");
	}
	
	override public void OnDisable()
	{
		_escenario = null;
	}
	
	// Se encarga de comprobar los eventos que hay en la cola de eventos del protector Input del ActiveBehaviour
	// Si en la cola hay un click se da por terminado el mapa
	protected override void ProcesarEntradaUsuario() 
	{
		foreach (EInput eventoInput in Managers.Input().GetColaEventos()) {
			switch(eventoInput) {
				case EInput.Click:	FinishMap(); 
									break;
			}
		}
	}
	
	// Cargamos los botones
	private void LoadGUI() 
	{
		GameObject victoriaGO = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/Victoria"));
		Victoria menuVictoria = (Victoria)victoriaGO.GetComponent("Victoria");
		menuVictoria.desafioCompletado = _escenario.mapa.desafioCompletado;
		
		// En el mapa 69 se muestra sin desafio
		if (_escenario.numeroMapa == 69) 
			menuVictoria.mostrarSinDesafio = true;
		
		StartCoroutine(menuVictoria.StartFade());
	}
	
	/// <summary>
	/// The game state is updated before SendStatsInfo reads EstadoPartida. The flow call goes last
	/// because it moves on to the next conversation or menu.
	/// </summary>
	private void FinishMap() 
	{
		// Actualizamos el estado de la partida
		_escenario.ActualizarEstadoPartida();
		
		// Enviamos la informacion de las stats al servidor
		SendStatsInfo();
		
		FlujoHistoria.FinDeMapa(_escenario.numeroMapa);
	}
	
	private void SendStatsInfo() 
	{
		// Looks for the holder by name, then by its clone name, and instantiates the prefab when
		// neither is found.
		GameObject statsHolder = GameObject.Find("EstadoPartida");
		if (statsHolder == null) 
			statsHolder = GameObject.Find("EstadoPartida(Clone)");
		
		if (statsHolder == null) 
			statsHolder = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOOtros/EstadoPartida"));
		
		EstadoPartida statsHolderScript = (EstadoPartida)statsHolder.GetComponent("EstadoPartida");

		string difficulty = String.Empty;
		if (Managers.Loader().IsHardDifficult())
			difficulty = "Hard:";

		// 1 = challengue completed
		float challengueValue = (_escenario.mapa.desafioCompletado) ? 1 : 0;
		// Event ids look like "Hard:Map 3:Challenge Completed" on hard and "Map 3:Challenge
		// Completed" otherwise, with a value of 1 for completed and 0 for not.
		GameAnalytics.NewDesignEvent(difficulty + "Map " + _escenario.numeroMapa + ":Challenge Completed", challengueValue);

		float forgeValue = statsHolderScript.puntosForja;
		GameAnalytics.NewDesignEvent(difficulty + "Map " + _escenario.numeroMapa + ":Forge Points", forgeValue);
		
		// Sends one event per available character, valued at the level of a freshly built PJ for
		// that key.
		foreach (string key in new UnityScript.Lang.Array(statsHolderScript.personajesDisponibles.Keys)) {
			PJ pj = PersonajesBuilder.BuildPJ(key);
			float value = pj.nivel;
			GameAnalytics.NewDesignEvent(difficulty + "Map " + _escenario.numeroMapa + ":" + pj.nombre, value);
		}
	}
}
