using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class IAManager : MonoBehaviour {

	public Personaje personajeAtacante;
	public Personaje personajeDefensor;
	public int posicionDestino;
	public EAccionesCurso accionEnCurso;
	
	// Variable de clase
	private int _pnjNumber;
	/// <summary>
	/// Taken at turn start and iterated by index, so PNJs added to or removed from Escenario.PNJs
	/// during the turn do not shift which PNJ comes next.
	/// </summary>
	private System.Collections.Generic.List<PNJ> _copiaPNJs;
	private PNJ _pnjActual;
	private Escenario _escenario;
	private IAHelper _iaHelper;
	
	public IAManager() {
	}
	
	public void  StartIATurn() {
		Managers.Notification().AddObserver(this, "IAPNJTerminada");
		GameObject escObj = GameObject.Find("Escenario");
		_escenario = (Escenario)escObj.GetComponent(typeof(Escenario));
		// Starts at -1 so the first CalcularSiguientePNJIA call takes index 0.
		_pnjNumber = -1;
		// Es necesario crearse una copia de la lista, dado que el objeto PNJ puede modificar la
		// Lista de la clase Escenario.
		_copiaPNJs = new System.Collections.Generic.List<PNJ>();
		foreach(PNJ p in _escenario.PNJs) {
			_copiaPNJs.Add(p);
		}
		_iaHelper = new IAHelper(); 
		Managers.Game().SetState(typeof(CalculandoIAState));
	}
	
	public void  OnDisable() {
		this.Limpiar();
	}
	
	/// <summary>
	/// Handles one PNJ per call and resets the helper to the scenario before each one. Past the
	/// last PNJ it clears all fields, so StartIATurn must run again before the next call.
	/// </summary>
	public void  CalcularSiguientePNJIA() {
		_pnjNumber++;
		if(_pnjNumber < _copiaPNJs.Count) {
			_pnjActual = _copiaPNJs[_pnjNumber];
			_iaHelper.ResetToEstadoEscenario(this._escenario);
			_iaHelper.CalcularIA(this._pnjActual);
		} else {
			//Para saber hasta cuando estamos en el turno
			Managers.Game().SetState(typeof(PasandoTurnoPNJState));
			// Este metodo se llama desde la clase EscenarioState.
			// Tenemos que resetear la clase para que funcionen varios turnos.
			this.Limpiar();
		}
	}
	
	
	private void  Limpiar() {
		Managers.Notification().RemoveObserver(this, "IAPNJTerminada");
		_copiaPNJs = null;
		_pnjActual = null;
		_escenario = null;
		_iaHelper = null;
		this.personajeAtacante = null;
		this.personajeDefensor = null;
	}
	
	public void  IAPNJTerminada() {
		Managers.Game().SetState(typeof(CalculandoIAState));
	}
	
	public void  FinishIA() {
		Managers.Camera().SetMapaCamera();
		Managers.Game().SetState(typeof(PasandoTurnoPNJState));
		this.Limpiar();
	}
}
