/*
 * Runs a stepped tutorial on map data 69, tracked by faseTutorial: 0 movement, 1 attack, 2
 * defense, 3 turn explanation, 4 final turn. LlegadoACasilla, DidFinishCombat and
 * DidFinishConversation advance the phase when Dolian does the expected action. Otherwise they
 * play a failure conversation and reset him. A reset removes the last player character through
 * Managers.Muertos and loads a new Dolian at _posDolianX/_posDolianY with movement 4, so the
 * dolian field is read again after every reset. WillStartCombat rigs each combat and
 * DidFinishCombat undoes part of it.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Mapa692 : Mapa
{
	private int faseTutorial;
	 
	private GameObject pantallaObjetivos;
	
	private Personaje dolian;
	private Personaje laocorn;
	
	private int maestriaL;
	private int maestriaD;
	private int _posDolianX, _posDolianY;
	
	/// <summary>
	/// combate turns true when any combat starts and blocks the phase-1 failure path. control stays
	/// true from combat start until DidFinishCombat and decides how Fallo_Tutorial_defensa resumes.
	/// </summary>
	private bool combate;
	private bool control;
	
	private Vector3 camaraIni;
	
	public override void Init (Escenario escenario)
	{
		numFilas=18;
		numColumnas=18;
		
		base.Init (escenario);
	
 		lectorMapas.LoadXml (69);
 		ConstructorEscenario(); // construye el escenario acorde al fichero de lectorMapas
		CargarConversacion("Tutorial_movimiento");
		
		dolian = (Personaje)escenario.GetPJs()[escenario.GetPJs().Count - 1];
		laocorn = (Personaje) escenario.GetPNJs()[0];
		
		maestriaL = laocorn.maestriaCombate;
		maestriaD = dolian.maestriaCombate;
		
		Personaje p = (Personaje) escenario.GetPJs()[0];
		p.movimiento = 0; //Para que no mueva.    
		
		dolian.movimiento = 4;
		// The starting cell is the reset point until the movement phase succeeds.
		_posDolianX = dolian.x;
		_posDolianY = dolian.y;
		
	}
	
	public override void LlegadoACasilla (Personaje pers, int numCasilla)
	{
		base.LlegadoACasilla (pers, numCasilla);

		// Rahal reaching any cell plays Fallo_Rahal. When that conversation ends, the first player
		// character is unmarked as moved.
		if(pers.nombre == "Rahal"){
			CargarConversacion("Fallo_Rahal");
		}
		
		// In phase 1, moving Dolian without having fought puts him back on the saved cell and
		// plays the attack failure conversation.
		if(pers.nombre == "Dolian" && faseTutorial == 1 && pers.aMovido && !combate){
			//Si no ha atacado y ha movido... va a matarse a Laocorn de todas formas. (o es un tonto y se deja matar X))
			Managers.Muertos().BorrarPersonaje((Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1]);
			casillas[Coord2Num(_posDolianX,_posDolianY)] = CargarPJ(_posDolianX, _posDolianY, "Dolian", 1, 90);
			dolian = (Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1];
			dolian.movimiento=4;
			base.LlegadoACasilla (pers, numCasilla);
			CargarConversacion("Fallo_Tutorial_ataque");
		}else{ 
			//Primera fase, movimiento.
			
			if(faseTutorial == 0 && pers.nombre == "Dolian" && pers.tipoCasilla == ETipoCasilla.PJ &&
			   ( numCasilla == Coord2Num(8,8) || numCasilla == Coord2Num(9,9) || numCasilla == Coord2Num(8,10))){
					// Only the three cells (8,8), (9,9) and (8,10) complete the movement phase.
					// The cell reached becomes the new reset point.
					faseTutorial = 1;
					_posDolianX = pers.x;
					_posDolianY = pers.y;
					base.LlegadoACasilla(pers, numCasilla);
					CargarConversacion("Tutorial_ataque");
			}else{
				// Any other cell in phase 0 resets Dolian to the saved start.
				if(pers.nombre == "Dolian" && faseTutorial == 0 && (numCasilla != Coord2Num(8,8) && numCasilla != Coord2Num(9,9) && numCasilla != Coord2Num(8,10))){
					Managers.Muertos().BorrarPersonaje((Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1]);
					casillas[Coord2Num(_posDolianX,_posDolianY)] = CargarPJ(_posDolianX, _posDolianY, "Dolian", 1, 90);
					dolian = (Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1];
					dolian.movimiento=4;
					base.LlegadoACasilla(pers, numCasilla);
					CargarConversacion("Fallo_Tutorial_movimiento");
				}else{			
					//Tercera fase, defensa. (la segunda es el ataque, que se muestra pulsando sobre casilla de Laocorn) 
					if(faseTutorial == 2 && pers.nombre == "Dolian" && pers.tipoDefensa == ETipoDefensa.ESQUIVAR){
						// Phase 2 succeeds only if Dolian arrives with the dodge defense type set.
						// Any other defense type resets him.
						faseTutorial = 3;

						base.LlegadoACasilla(pers, numCasilla);
						
						CargarConversacion("Tutorial_turno");
					}else if(faseTutorial == 2 && pers.nombre == "Dolian" && pers.tipoDefensa != ETipoDefensa.ESQUIVAR){
						Managers.Muertos().BorrarPersonaje((Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1]);
						casillas[Coord2Num(_posDolianX,_posDolianY)] = CargarPJ(_posDolianX, _posDolianY, "Dolian", 1, 90);
						dolian = (Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1];
						dolian.movimiento=4;
						base.LlegadoACasilla (pers, numCasilla);
						CargarConversacion("Fallo_Tutorial_defensa");
					}else{ //Nada de lo anterior.
						base.LlegadoACasilla(pers,numCasilla);
					}
				}
			}
		}
	} 
	
	public override void WillStartCombat (Personaje atacante, Personaje defensor)
	{
		combate = true;
		control = true;
		
		// Saving the attacker's cell lets later resets return Dolian to the cell he attacked from.
		if(atacante.nombre == "Dolian"){
			_posDolianX = atacante.x;
			_posDolianY = atacante.y;
		}
		
		laocorn.maestriaCombate = 1;
		dolian.maestriaCombate = 1;
		dolian.parangon = 0;
		laocorn.parangon = 20;
		
		// Before phase 3, Laocorn attacking counts as a defense failure. Because control is
		// already true, that conversation's end restores both units.
		if(atacante.nombre == "Laocorn" && faseTutorial < 3){
			control = true;
			CargarConversacion("Fallo_Tutorial_defensa");
		}
		
		if(faseTutorial < 3){
			laocorn.destreza = 100; //Para asegurar que te pilla no importa si te mueves o te quedas quieto.
		}else{
			laocorn.destreza = 1; //Para asegurar que esquivas.
		}
		
		// This is posted in every case, including right after a failure conversation is loaded.
		Managers.Notification().PostNotification(this, "ContinuarCombate");
	}
	
	public override void DidFinishCombat (Personaje atacante, Personaje defensor)
	{
		control = false;
		
		laocorn.maestriaCombate = maestriaL;
		dolian.maestriaCombate = maestriaD;
		// These parangon values differ from the ones forced during combat. Clearing experiencia
		// keeps no experience from tutorial combats.
		dolian.parangon = 14;
		laocorn.parangon = 12;
		dolian.experiencia = 0;
	
	
		if (defensor.nombre == "Laocorn" && atacante.nombre == "Dolian" && faseTutorial == 1){ //hemos ganado en combate
				// Phase 2 begins and CombateTerminado is posted before Tutorial_defensa. When that
				// conversation ends, both units are rebuilt.
				faseTutorial = 2;
				Managers.Notification().PostNotification(this, "CombateTerminado");
				CargarConversacion("Tutorial_defensa");
		}else if (atacante.nombre == "Laocorn" && defensor.nombre == "Dolian" && faseTutorial == 4){
				LanzarVictoria();
		}else{
			Managers.Notification().PostNotification(this, "CombateTerminado"); //CombateTerminado para habilitar boton de FinTurno
		}
	}
	
	public override void DidFinishConversation(string escenaTerminada){
		if( escenaTerminada == "Tutorial_ataque")
		{
			// The rebuilt Dolian starts the attack phase at the saved cell with movement 4.
			Managers.Muertos().BorrarPersonaje((Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1]);
			casillas[Coord2Num(_posDolianX,_posDolianY)] = CargarPJ(_posDolianX, _posDolianY, "Dolian", 1, 90);
			
			dolian = (Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1];
			dolian.movimiento=4;
			ContinueDespuesNuevoTurno();
		}
		else  if( escenaTerminada == "Tutorial_defensa")
		{
			Managers.Muertos().BorrarPersonaje((Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1]);
			casillas[Coord2Num(_posDolianX,_posDolianY)] = CargarPJ(_posDolianX, _posDolianY, "Dolian", 1, 90);
			
			dolian = (Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1];
			dolian.movimiento=4;
			
			// Laocorn is also rebuilt at (11,9) at level 2 with Perseguir behaviour, so the
			// defense phase starts from known positions.
			Managers.Muertos().BorrarPersonaje((Personaje) escenario.GetPNJs()[0]);
			casillas[Coord2Num(11,9)] = CargarPNJ(11 , 9, "Laocorn", 2, 270, "Perseguir");
			laocorn = (Personaje) escenario.GetPNJs()[0];
      			
			ContinueDespuesNuevoTurno();
		}
		else if(escenaTerminada == "Tutorial_movimiento"){
			// Sets a fixed camera position for the start of play, before the turn resumes.
			camaraIni = new Vector3(17.0f,12.0f,20.0f);
			Managers.Camera().SetPosicionCamara(camaraIni);
			ContinueDespuesNuevoTurno();
		}
		else if(escenaTerminada == "Fallo_Tutorial_movimiento"){
			ContinueDespuesNuevoTurno();
		}
		else if(escenaTerminada == "Fallo_Tutorial_ataque"){ //En primera instancia ambos caen en el mismo
			ContinueDespuesNuevoTurno();
		}else if(escenaTerminada == "Fallo_Tutorial_defensa"){
			// Outside combat the failure only resumes the turn. During combat, the game goes back
			// to the attacking state of whichever side is playing, the combat is closed, and both
			// units are rebuilt.
			if(!control){
				ContinueDespuesNuevoTurno();
			}else{
				if(escenario.turnos.quienJuega == ETurno.PJ){
					Managers.Game().SetState (typeof(AtacandoState));
				}else{
					Managers.Game().SetState (typeof(IAPNJAtacandoState));
				}
				Managers.Notification().PostNotification(this, "CombateTerminado");
				Managers.Muertos().BorrarPersonaje((Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1]);
				casillas[Coord2Num(_posDolianX,_posDolianY)] = CargarPJ(_posDolianX, _posDolianY, "Dolian", 1, 90);
				dolian = (Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1];
				dolian.movimiento=4;
				
				Managers.Muertos().BorrarPersonaje((Personaje) escenario.GetPNJs()[0]);
				casillas[Coord2Num(11,9)] = CargarPNJ(11 , 9, "Laocorn", 2, 270, "Perseguir");
				laocorn = (Personaje) escenario.GetPNJs()[0];
			}
		}else if(escenaTerminada == "Tutorial_turno"){
			//Para que se vea por qué casilla termina siendo atacado (por el NuevoTurnoNumero)
			faseTutorial = 4;
			// Marking the first player character as moved leaves only Dolian to act. His current
			// cell becomes the reset point.
			escenario.MarcarPersonajeMovido((Personaje) escenario.GetPJs()[0]);
		
			_posDolianX = dolian.x;
			_posDolianY = dolian.y;
			Managers.Muertos().BorrarPersonaje((Personaje) escenario.GetPJs()[1]);
			casillas[Coord2Num(_posDolianX,_posDolianY)] = CargarPJ(_posDolianX, _posDolianY, "Dolian", 1, 90);
			dolian = (Personaje) escenario.GetPJs()[escenario.GetPJs().Count - 1];
			dolian.movimiento=4;

			ContinueDespuesNuevoTurno();
		}else if(escenaTerminada == "Fallo_Rahal"){
			escenario.DesmarcarPersonajeMovido((Personaje) escenario.GetPJs()[0]);	
			ContinueDespuesNuevoTurno();
		}else{
			base.DidFinishConversation (escenaTerminada);
		}
	}

	/// <summary>
	/// Once phase 4 is reached, the next new turn launches victory.
	/// </summary>
	public override void NuevoTurnoNumero (int numTurno){
		if(faseTutorial == 4){
			LanzarVictoria();
		}else{
			base.NuevoTurnoNumero(numTurno);
		}
	}
} // class Mapa692
