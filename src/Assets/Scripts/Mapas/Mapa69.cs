/*
 * Runs a scripted tutorial on map data 69. Each tutorial conversation, started at map start, on
 * reaching a target cell or after a combat, switches the game to its matching tutorial state. Init
 * caches Dolian, Laocorn and their combat mastery. WillStartCombat forces both masteries to 1 and
 * DidFinishCombat restores the cached values, so every combat here runs with equal mastery.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Mapa69 : Mapa
{
	private int DESTINY_MOVEMENT_X = 9, DESTINY_MOVEMENT_Y = 9;
	private int DESTINY_DEFENSE_X = 6, DESTINY_DEFENSE_Y = 9;
	
	private Personaje dolian;
	private Personaje laocorn;
	
	private int maestriaL;
	private int maestriaD;
	
	public override void Init (Escenario escenario)
	{
		numFilas=18;
		numColumnas=18;
		
		base.Init (escenario);
	
 		lectorMapas.LoadXml (69);
 		ConstructorEscenario(); // construye el escenario acorde al fichero de lectorMapas
		CargarConversacion("Tutorial_movimiento");
		
		// This relies on the loaded order: Dolian is the last player character and Laocorn the
		// first non-player one.
		dolian = (Personaje)escenario.GetPJs()[escenario.GetPJs().Count - 1];
		laocorn = (Personaje) escenario.GetPNJs()[0];
		
		maestriaL = laocorn.maestriaCombate;
		maestriaD = dolian.maestriaCombate;
     				
     	dolian.parangon = 0;
     	laocorn.parangon = 20;
	}
	
	public override void DidFinishConversation(string escenaTerminada){
		if( escenaTerminada == "Tutorial_movimiento")
		{
			  Managers.Game ().SetState (typeof(TutorialMovimiento1State));	
		}
		else if( escenaTerminada == "Tutorial_ataque")
		{
			  Managers.Game ().SetState (typeof(TutorialAtaque1State));	
		}
		else if( escenaTerminada == "Tutorial_defensa")
		{
			// The camera is reset to the map view before the defense tutorial state takes over.
			Managers.Camera().SetMapaCamera();
			 Managers.Game ().SetState (typeof(TutorialDefensa1State));	
		}
		else if( escenaTerminada == "Tutorial_turno")
		{
			 Managers.Game ().SetState (typeof(TutorialTurno1State));	
		}
	}
	
	public override void LlegadoACasilla (Personaje pers, int numCasilla)
	{
		if (numCasilla== escenario.Coord2Num(DESTINY_MOVEMENT_X,DESTINY_MOVEMENT_Y))
		{
			CargarConversacion("Tutorial_ataque");
		}
		// Reaching the defense cell replaces the base arrival handling with Tutorial_turno. Any
		// other cell, including the movement target, still gets the base handling.
		if (numCasilla == escenario.Coord2Num(DESTINY_DEFENSE_X, DESTINY_DEFENSE_Y))
		{
			CargarConversacion("Tutorial_turno");
		}else{
		
		base.LlegadoACasilla (pers,numCasilla);
		}
	  
	} 
	
	
	public override void WillStartCombat (Personaje atacante, Personaje defensor)
	{
		laocorn.maestriaCombate = 1;
		dolian.maestriaCombate = 1;
		
		base.WillStartCombat (atacante, defensor);
	}
	
	public override void DidFinishCombat (Personaje atacante, Personaje defensor)
	{
		laocorn.maestriaCombate = maestriaL;
		dolian.maestriaCombate = maestriaD;
		
		if (defensor.nombre == "Laocorn" && atacante.nombre == "Dolian"){ //hemos ganado en combate
			CargarConversacion("Tutorial_defensa");
		}else if (atacante.nombre == "Laocorn" && defensor.nombre == "Dolian"){
			LanzarVictoria();
		}else{
			base.DidFinishCombat (atacante, defensor);
		}
	}
	
} // class Mapa69
