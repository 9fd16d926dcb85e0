using System;
using UnityEngine;

// Esta clase se encarga de manejar los cambios de estado del juego
// Los estados estan representados como clases dentro de la carpeta GameState
// Para usar esta clase hay que tener creado un GameObject con el nombre Game y asignar el script 

[System.Serializable]
public class GameManager : FSM 
{
	public bool probandoTutorial = false;
	public bool probandoMapa = false;
	public bool probandoIntermision = false;
	public bool probandoCreditos = false;
	public bool probandoMenuPpal = false;
	
	// Sirven para comprobar el tiempo de juego en dias de la partida
	private float _timeStamp;
	private float _elapsedTime;
	
	public GameManager()
	{
	}

	/// <summary>
	/// After a scene load, the current state is set again so it is entered anew in the loaded
	/// scene.
	/// </summary>
	override public void OnLevelWasLoaded()
	{
		if (_currentState != null) 
			SetState(_currentState.GetType()); 
	}
	
	/// <summary>
	/// The first debug flag that is true decides the start state. With none set, the game starts in
	/// CargandoState.
	/// </summary>
	public override void Start()
	{
		// Solo en modo debug se comprueban estos estados
		if (probandoTutorial) {
		}
		else if(probandoMapa) {
			SetState(typeof(MostrandoObjetivoState));
		}
		else if (probandoIntermision) {
			SetState(typeof(IntermisionState));
		}
		else if (probandoCreditos) {
			SetState(typeof(CreditosState));
		}
		else if(probandoMenuPpal) {
			SetState(typeof(MenuPrincipalState));
		}
		else {
			SetState(typeof(CargandoState));
		}
	}
	
	public override void PreloadState(Type newStateType)
	{
		// The old state is disabled first, so its OnDisable runs before the next one is chosen.
		if(_currentState != null) 
			_currentState.enabled = false;

		// States are looked up among this object's child components. If none has the type,
		// _currentState ends up null.
		if(newStateType != null)
			_currentState = (GameState)GetComponentInChildren(newStateType);
		else {
			_currentState = null;
		}
	}
	
	public override void SetTiempoJuego(float tiempo)
	{
		_elapsedTime = tiempo;
        _timeStamp = Time.time;
	}	
	
	public override float GetTiempoJuego()
	{
		// Adds the time since the last stamp, then restamps. Example: SetTiempoJuego(100) at
		// Time.time 10, then calls at 25 and 30 return 115 and 120.
		_elapsedTime += Time.time - _timeStamp;
        _timeStamp = Time.time;
		return _elapsedTime;
	}
}
