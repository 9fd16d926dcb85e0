using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class MuertosManager : MonoBehaviour {

	// Personajes muertos en el combate (o al empezar el turno) pendientes de sacar del tablero
	private List<Personaje> _personajesMuertos;
	private Personaje _personajeActual;
	private Escenario _escenario;
	
	public MuertosManager() {
		_personajesMuertos = new List<Personaje>();
	}
	
	// Lo activa el Escenario al empezar el mapa y lo desactiva al destruirse
	public void  OnEnable() {
		GameObject escObj = GameObject.Find("Escenario");
		_escenario = (Escenario)escObj.GetComponent(typeof(Escenario));
		Managers.Notification().AddObserver(this, "ContinueWillDie");
		Managers.Notification().AddObserver(this, "ContinueDidDie");
	}
	
	public void  OnDisable() {
		Managers.Notification().RemoveObserver(this, "ContinueWillDie");
		Managers.Notification().RemoveObserver(this, "ContinueDidDie");
		this.Limpiar();
		_escenario = null;
	}
	
	public void  AgregarPersonajeMuerto(Personaje pers) {
		// Varias condiciones pueden matar al mismo personaje en el mismo turno
		if(!_personajesMuertos.Contains(pers)) {
			_personajesMuertos.Add(pers);
		}
	}
	
	// Saca del tablero uno a uno a los muertos: mapa.WillDie -> ContinueWillDie -> mapa.DidDie -> ContinueDidDie.
	// Cuando no queda ninguno avisa con FinishComprobarMuertos.
	public void  ComprobarPersonajesMuertos() {
		if(_personajesMuertos.Count > 0) {
			_personajeActual = _personajesMuertos[0];
			_escenario.mapa.WillDie(_personajeActual);
		} else {
			_personajeActual = null;
			Managers.Notification().PostNotification(this, "FinishComprobarMuertos");
		}
	}
	
	public void  ContinueWillDie() {
		StartCoroutine(Morir(_personajeActual));
	}
	
	public void  ContinueDidDie() {
		_personajesMuertos.Remove(_personajeActual);
		this.ComprobarPersonajesMuertos();
	}
	
	private IEnumerator Morir(Personaje pers) {
		GameObject pers3D = (GameObject)_escenario.GetPersonajes()[pers.identificador];
		ControladorAnimaciones persControlAnim = (ControladorAnimaciones)pers3D.GetComponent(typeof(ControladorAnimaciones));
		yield return StartCoroutine(persControlAnim.FadeOutPersonaje());
		
		Managers.Efectos().Muere(pers);
		// El PJ muerto queda guardado en EstadoPartida hasta la victoria
		if(pers.tipoCasilla == ETipoCasilla.PJ) {
			_escenario.ActualizarEstadoPartida((PJ)pers);
		}
		this.BorrarPersonaje(pers);
		
		_escenario.mapa.DidDie(pers);
	}
	
	// Quita al personaje del tablero: su casilla, la lista de PJs o PNJs y su objeto 3D (con su barra de vida)
	public void  BorrarPersonaje(Personaje pers) {
		GameObject pers3D = (GameObject)_escenario.GetPersonajes()[pers.identificador];
		_escenario.GetPersonajes().Remove(pers.identificador);
		Destroy(pers3D);
		
		_escenario.casillas[_escenario.Coord2Num(pers.x, pers.y)] = new Casilla(pers.x, pers.y);
		
		if(pers.tipoCasilla == ETipoCasilla.PJ) {
			_escenario.GetPJs().Remove(pers);
		} else {
			_escenario.GetPNJs().Remove(pers);
		}
	}
	
	public void  Limpiar() {
		_personajesMuertos.Clear();
		_personajeActual = null;
	}
}
