using System;
using UnityEngine;

[Serializable]
public class LoaderManager : MonoBehaviour {

	//Variables
	private string _sceneToLoad;
	private Type _nextStateType;
	private string _escenaConversacion;
	private int _numeroIntermision;
	private bool _creditsFromFinishedGame;
	private bool _isHardDifficult;
	private bool _isOva;
	private bool _mainScreenInExtras;
	

	public LoaderManager() {
		// NumeroIntermision returns 5 until LoadIntermision sets it.
		_numeroIntermision = 5;
	}
	
	/// <summary>
	/// Every Load* method sets the next state type before this. Music stops and CargandoState is
	/// set before the Loading scene loads; LoadScene later reads _sceneToLoad.
	/// </summary>
	private void  Load(string name) {
		Managers.Audio().StopMusic();
		_sceneToLoad = name;
		Managers.Game().SetState(typeof(CargandoState));
		Application.LoadLevel("Loading");
	}

	//Séptimo Paso del Cargando
	public void  LoadScene() {
		// For map scenes _nextStateType is null, so null is passed here.
		Managers.Game().PreloadState(_nextStateType);
		Application.LoadLevel(_sceneToLoad);
	}

	//Primer Paso del Cargando
	public void  LoadMenuPrincipal() {
		DeleteEstadoPatida();
		_mainScreenInExtras = false;
		_nextStateType = typeof(MenuPrincipalState);
		Load("MenuPpal");
	}
	//Primer Paso del Cargando
	public void  LoadMenuPrincipalExtras() {
		DeleteEstadoPatida();
		_mainScreenInExtras = true;
		_nextStateType = typeof(MenuPrincipalState);
		Load("MenuPpal");
	}

	//Primer Paso del Cargando
	public void LoadMap(int numeroMapa)
	{
		_nextStateType = null;
		// The scene name is built from the number, e.g. 3 gives "Mapa3".
		Load("Mapa" + numeroMapa);
	}
	
	//Primer Paso del Cargando
	public void  LoadConversacion(string escena) {
		_escenaConversacion = escena;
		_nextStateType = typeof(ConversacionState);
		Load("Conversacion");
	}
	
	//Primer Paso del Cargando
	public void  LoadConversacionesTodas() {
		_nextStateType = typeof(ConversacionState);
		// Leaves _escenaConversacion at whatever was last set.
		Load("ConversacionesTodas");
	}
	
	//Primer Paso del Cargando
	public void  LoadIntermision(int numeroIntermision) {
		_numeroIntermision = numeroIntermision;
		_nextStateType = typeof(IntermisionState);
		Load("Intermision");
	}

	//Primer Paso del Cargando
	public void  LoadIntermisionHack() {
		_nextStateType = typeof(IntermisionState);
		Load("IntermisionHack");
	}
	
	//Primer Paso del Cargando
	//Se usa desde el la escena de Extras
	public void  LoadCreditosFromMenu() {
		_nextStateType = typeof(CreditosState);
		_creditsFromFinishedGame = false;
		Load("Creditos");
	}

	//Primer Paso del Cargando
	public void  LoadCreditosFromEndGame() {
		_nextStateType = typeof(CreditosState);
		_creditsFromFinishedGame = true;
		Load("Creditos");
	}
	
	//En Segundo Paso del Cargando
	//En los métodos de Load hace falta pasarle la escena de Conversacion
	public void  SetEscenaConversacion(string escena) {
		_escenaConversacion = escena;
	}
	
	//Tercero (o cuarto) Paso del Cargando
	//Este método se llama desde la escena de Conversación
	public string EscenaConversacion() {
		return _escenaConversacion;
	}
	
	//Tercero (o cuarto) Paso del Cargando
	//Este método se llama desde la escena de Intermisiones
	public int NumeroIntermision() {
		return _numeroIntermision;
	}

	//Tercero (o cuarto) Paso del Cargando
	public bool IsEndGame() {
		return _creditsFromFinishedGame;
	}

	//Tercero (o cuarto) Paso del Cargando
	public bool IsHardDifficult() {
		return _isHardDifficult;
	}

	//Primer Paso del cargando
	public void SetIsHardDifficult(bool isHardDifficult) {
		_isHardDifficult = isHardDifficult;
	}

	//Tercero (o cuarto) Paso del Cargando
	public bool IsOva() {
		return _isOva;
	}

	//Primer Paso del Cargando
	public void SetOva(bool ova) {
		_isOva = ova;
	}

	//Tercero Paso del Arranque
	public bool IsMainScreenInExtras() {
		return _mainScreenInExtras;
	}

	private void DeleteEstadoPatida() {
		GameObject esPartObject = GameObject.Find("EstadoPartida");
		// Unity adds "(Clone)" to instantiated objects, so both names are checked.
		if(esPartObject == null)
			esPartObject = GameObject.Find("EstadoPartida(Clone)");
		if(esPartObject!=null)
		{
			// DestroyImmediate removes the object at once, before the level load that follows in
			// the same call.
			DestroyImmediate(esPartObject);
		}
	}
}
