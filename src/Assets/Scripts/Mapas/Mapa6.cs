/*
 * Runs a survival-and-escape map on an 18x18 grid loaded from map data 6. Lunamaria must reach an
 * exit area before the turn limit, while enemy reinforcements spawn on odd turns at three fixed
 * cells. The counter oleada caps reinforcements at MAX_OLEADA and goes down when a non-allied unit
 * dies, so kills let later waves refill. Ritcher gets one introduction conversation and one defeat
 * conversation, and DidFinishConversation resumes combat or death afterwards. Guardar writes
 * habloRitcher and oleada as XML attributes, Precargar parses them into GuardadoTemp, and
 * CargarDatosExtras copies them back.
 */
using UnityEngine;
using System;
using System.Xml;

[System.Serializable]
public class Mapa6 : Mapa {
	
	/// <summary>
	/// On victory this is compared with the current player-character count: the challenge counts as
	/// completed only with exactly 5 of them on the map.
	/// </summary>
	private int ALIADOS = 5;
	private int ENEMIGOS = 12;
	/// <summary>
	/// NuevoTurnoNumero launches defeat once the turn number passes this, so turn 14 ends the map.
	/// </summary>
	private int TURNOS = 13; //TURNOS-1 es el número de oleadas.
	
	private int oleada;
	/// <summary>
	/// Each spawned unit adds one to oleada. No spawn happens once the counter reaches 8.
	/// </summary>
	private int MAX_OLEADA = 8;
	
	//Dialogos
	bool habloRitcher;
	
	/// <summary>
	/// Level for the next spawned unit, recomputed from difficulty just before each spawn.
	/// </summary>
	private int nivel;
	
	public override void Guardar (XmlElement mapaNode, XmlDocument xmlDoc){
		mapaNode.SetAttribute ("habloRitcher", habloRitcher.ToString ());
		mapaNode.SetAttribute ("oleada", oleada.ToString ());
	}
	
	public static void Precargar (XmlElement mapaNode, GuardadoTemp guardadoTemp){
		// This runs before the map object is used. The values parked in GuardadoTemp are read
		// later by CargarDatosExtras.
		guardadoTemp.mapa6_habloRitcher = bool.Parse (mapaNode.GetAttribute ("habloRitcher"));
		guardadoTemp.mapa6_oleada = Int32.Parse (mapaNode.GetAttribute ("oleada"));
	}
	
	public override void CargarDatosExtras (GuardadoTemp guardadoTemp){
		habloRitcher = guardadoTemp.mapa6_habloRitcher;
		oleada = guardadoTemp.mapa6_oleada;
	}

	public override void Init (Escenario escenario)
	{
		numFilas=18;
		numColumnas=18;
		
		base.Init (escenario);
	
 		lectorMapas.LoadXml (6);
 		ConstructorEscenario(); // construye el escenario acorde al fichero de lectorMapas
		
	}
	
	public override void DidDie (Personaje pers)
	{
		// Losing Lunamaria ends the map at once.
		if(pers.nombre == "Lunamaria"){
			LanzarDerrota();
		}else if(pers.grado != EGradoMilitar.ALIADO){
			// Each enemy death frees one slot under MAX_OLEADA, but the counter never drops below
			// 1. Example: oleada 8, an enemy dies, it becomes 7, and the next wave turn may spawn
			// one unit.
			if(oleada > 1){ //No gastamos oleadas, se regeneran.
				oleada--;
			}
			base.DidDie ( pers);
		}else{
			base.DidDie ( pers);	
		}
	}
	
	public override void LlegadoACasilla (Personaje pers, int numCasilla)
	{
		if(pers.nombre == "Lunamaria" && pers.tipoCasilla == ETipoCasilla.PJ){
			if( numCasilla==Coord2Num(0,15) || 
		    	numCasilla==Coord2Num(1,15) || 
		   	 	numCasilla==Coord2Num(2,15) || 
		    	numCasilla==Coord2Num(0,14) || 
		    	numCasilla==Coord2Num(1,14) || 
		    	numCasilla==Coord2Num(2,14)) {
		
			// The challenge flag needs exactly ALIADOS player characters still alive when
			// Lunamaria reaches the exit.
			if ( escenario.GetPJs().Count == ALIADOS){
				desafioCompletado = true;
			}
		
			// Victory is launched whether or not the flag was set, and returning skips the base
			// arrival handling.
			LanzarVictoria();
			return;
		}
		}
		base.LlegadoACasilla (pers, numCasilla);
	}
	
	public override void NuevoTurnoNumero (int numTurno)
	{
		if(numTurno>TURNOS){
		 	LanzarDerrota();
		}else{
			// Turns 3, 5, 7, 9, 11 and 13 are wave turns. Each of the three spawn cells gets a
			// unit only if it is free and the cap is not reached, checked before each spawn, so a
			// wave can add fewer than three.
			if(numTurno >= 3 && numTurno % 2 != 0){ //Son las oleadas, que son los turnos impares.
				
				//Controlamos el máximo de oleadas.
				//ARRIBA IZQUIERDA.
				if(!casillas[Coord2Num (15,0)].ocupada && oleada < MAX_OLEADA){
					
					// Hard difficulty gives levels 7, 8 and 9 at the three spawn cells; otherwise
					// all three spawn at 4.
					if(Managers.Loader().IsHardDifficult()){
						nivel = 7;
					}else{
						nivel=4;
					}
					
				    casillas[Coord2Num(15,0)] = CargarPNJ(15 , 0, "HechiceroH", nivel, 0, "Perseguir");
					oleada++;
				} 
				
				//ABAJO DERECHA.
				if(!casillas[ Coord2Num(17,2)].ocupada && oleada < MAX_OLEADA){
					
					if(Managers.Loader().IsHardDifficult()){
						nivel = 8;
					}else{
						nivel=4;
					}
					
				    casillas[Coord2Num(17,2)] = CargarPNJ(17 , 2, "ConquistadorL", nivel, 0, "Perseguir");
					oleada++;
				} 
				
				//ABAJO IZQUIERDA.
				if(!casillas[ Coord2Num(17,0)].ocupada && oleada < MAX_OLEADA){
					
					if(Managers.Loader().IsHardDifficult()){
						nivel = 9;
					}else{
						nivel=4;
					}
					
				    casillas[Coord2Num(17,0)] = CargarPNJ(17 , 0, "KenseiK", nivel, 180, "Perseguir");
					oleada++;
				} 
			}
		
			// Base turn handling runs only when defeat was not launched this turn.
			base.NuevoTurnoNumero (numTurno);
		}
	}
	
	public override void ContinuarDesafioCompletado (){
		ContinueDidDieDespuesConversacion();
	}
		
	/**
	* TU ENEMIGO AHORA ES MI PRIORIDAD
	* ---------------------------------
	*/
	public override void WillStartCombat (Personaje atacante, Personaje defensor){
		// habloRitcher makes the introduction play once, and it is saved so the introduction does
		// not replay after loading. Without a conversation, ContinuarCombate is posted here. With
		// one, DidFinishConversation resumes the combat.
		if(!habloRitcher){
			if(defensor.nombre == "Ritcher" || atacante.nombre == "Ritcher"){
				habloRitcher = true;
				CargarConversacion("Ritcher_presentacion");
			}else{
				Managers.Notification().PostNotification(this, "ContinuarCombate");
			}
		}else{
			Managers.Notification().PostNotification(this, "ContinuarCombate");
		}
	}
	
	public override void WillDie (Personaje pers){
		if(pers.nombre == "Ritcher"){
			// Base WillDie is skipped here; the death flow resumes after Ritcher_derrota through
			// ContinueWillDieDespuesConversacion.
			CargarConversacion("Ritcher_derrota");
		}else{
			base.WillDie (pers);
		}
	}


	public override void DidFinishConversation (string escenaTerminada){
		if(escenaTerminada=="Ritcher_presentacion"){
			ContinuarCombateDespuesConversacion();
		}else if(escenaTerminada == "Ritcher_derrota"){
			ContinueWillDieDespuesConversacion();
		}else{
			base.DidFinishConversation (escenaTerminada);		
		}
	}
} // class Mapa6
