using UnityEngine;

[System.Serializable]
public class MostrandoObjetivoState : GameState 
{	
	private Escenario _escenario;
	
	// Objetos que dibujan la pantalla de objetivos del mapa y su script correspondiente
	private GameObject _pantallaObjetivos;
	private PantallaObjetivos _scriptObjetivoMision;

	public MostrandoObjetivoState() 
	{
	}

	override public void OnEnable()
	{
		Managers.Notification().PostNotification(this, "OcultarHUD");

		GameObject escenario = GameObject.Find("Escenario");
		Escenario _escenario = (Escenario)escenario.GetComponent(typeof(Escenario));
		
		// es llamado antes que el de escenario, por lo que llama el siguiente mapa
		Managers.Audio().PlayMap(_escenario.numeroMapa); 
		
		_pantallaObjetivos = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/PantallaObjetivos"));
		// The fields are set before enabled = true so they are in place when the script starts
		// running.
		_scriptObjetivoMision = (PantallaObjetivos)_pantallaObjetivos.GetComponent("PantallaObjetivos");
		_scriptObjetivoMision.numeroMapa = _escenario.numeroMapa;
		_scriptObjetivoMision.subparte = _escenario.mapa.subParte;
		_scriptObjetivoMision.enabled = true;
	}

	override public void OnDisable()
	{
		// eliminar la pantalla de los objetivos
		if (_scriptObjetivoMision != null) {
			_scriptObjetivoMision.enabled = false;
			_scriptObjetivoMision = null;
		}
		
		if (_pantallaObjetivos != null) {
			Object.Destroy(_pantallaObjetivos);
			_pantallaObjetivos = null;
		}
	}
	
	// Se encarga de comprobar los eventos que hay en la cola de eventos del protector Input del ActiveBehaviour
	// Si en la cola hay un click se continua con el mapa
	protected override void ProcesarEntradaUsuario() 
	{
		foreach (EInput eventoInput in Managers.Input().GetColaEventos()) {
			switch(eventoInput) {
				// Every Click in the queue calls ContinueMap, so two clicks in one frame request
				// the same state twice.
				case EInput.Click:	ContinueMap();
									break;
			}
		}
	}

	private void ContinueMap() 
	{
		((FSM)Managers.Game()).SetState(typeof(NadaSeleccionadoState));
	}
	
}
