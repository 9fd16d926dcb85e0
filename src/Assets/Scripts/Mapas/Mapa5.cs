/*
 * Runs the fifth map on an 18 by 18 board. The PJs lose when none are left or when the current
 * turn reaches TURNO_ESCAPE, and they win by killing Logus. A combat involving the FHeinkel prefab
 * is replaced by the Heinkel_presentacion conversation, after which that character is deleted and
 * recreated as the PJ Heinkel on the same tile and at the same level. Logus gets an introduction
 * on his first combat and a conversation before his death; only habloLogus is saved.
 */
using UnityEngine;
using System.Xml;

[System.Serializable]
public class Mapa5 : Mapa {
    
/// <summary>
/// Defaults to 16. NuevoTurnoNumero compares it with the scenario's current turn, not with its own
/// numTurno argument.
/// </summary>
public int TURNO_ESCAPE;
private bool habloLogus;

/// <summary>
/// Set by WillStartCombat and read by DidFinishConversation, so they keep the FHeinkel character's
/// identity, level and tile across the conversation.
/// </summary>
private Personaje _heinkelABorrar;
private int       _heinkelNivel;
private int 	  _posHeinkelX;
private int 	  _posHeinkelY;

	public Mapa5()
	{
		this.TURNO_ESCAPE = 16;
	}


	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
        mapaNode.SetAttribute("habloLogus", habloLogus.ToString());
	}


	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
        guardadoTemp.mapa5_habloLogus = bool.Parse(mapaNode.GetAttribute("habloLogus"));
	}


	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{ 
	    this.habloLogus = guardadoTemp.mapa5_habloLogus;
	}


	override public void Init(Escenario escenario) {
    	this.numFilas = 18;
		this.numColumnas = 18;
        this.subParte = 1;
		base.Init(escenario);
		this.lectorMapas.LoadXml(5);
		this.ConstructorEscenario();
	}
	
	 

	override public void DidDie(Personaje persMuerto)
     {
		if(escenario.GetNumeroPJs() == 0)
			LanzarDerrota();
		else if(persMuerto.nombre == "Logus")
           {
		       // Killing Logus always wins the map, but the challenge counts only if no other PNJ
		       // is left. The PJ check comes first, so a death that leaves no PJs is a defeat even
		       // when it is Logus.
		       if(escenario.GetNumeroPNJs() == 0)
		           desafioCompletado = true;

		       LanzarVictoria();
           }
		else
		{
				base.DidDie(persMuerto);
		}

    }

	override public void NuevoTurnoNumero(int numTurno)
	{
		if(escenario.GetNumTurnoActual() == TURNO_ESCAPE)
		{
			LanzarDerrota();	
		}
		else
			base.NuevoTurnoNumero(numTurno);	
	}


	override public void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		// The defender is checked before the attacker. This branch posts no ContinuarCombate; the
		// end of the conversation closes the combat instead.
		if(defensor.nombrePrefab == "FHeinkel")
		{
			this._heinkelABorrar = defensor;
			this._heinkelNivel   = this._heinkelABorrar.nivel;
			this._posHeinkelX 	 = defensor.x;
			this._posHeinkelY 	 = defensor.y;
			CargarConversacion("Heinkel_presentacion");
		}
		else
			if(atacante.nombrePrefab == "FHeinkel")
			{
				this._heinkelABorrar = atacante;
				this._heinkelNivel   = this._heinkelABorrar.nivel;
				this._posHeinkelX 	 = atacante.x;
				this._posHeinkelY 	 = atacante.y;
				CargarConversacion("Heinkel_presentacion");
			}
			else
			{
				if(!this.habloLogus)
					if(defensor.nombre == "Logus" || atacante.nombre == "Logus")
					{
						this.habloLogus = true;
						CargarConversacion ("Logus_presentacion");
						return;
					}
				Managers.Notification().PostNotification(this, "ContinuarCombate");
				
			}
	
			
	 } 
	
	override public void DidFinishConversation(string escenaTerminada)
	{
		if(escenaTerminada == "Heinkel_presentacion")
		{
			Managers.Muertos().BorrarPersonaje(this._heinkelABorrar);
			this._heinkelABorrar = null;
			// The PJ Heinkel is rebuilt on the saved tile at the saved level. The next state
			// depends on whose turn it is, and CombateTerminado then ends the interrupted combat.
			casillas[this.Coord2Num(this._posHeinkelX, this._posHeinkelY)] = this.CargarPJ(this._posHeinkelX, this._posHeinkelY, "Heinkel", this._heinkelNivel);
			if(escenario.turnos.quienJuega == ETurno.PJ)
				Managers.Game().SetState(typeof(AtacandoState));
			else
				Managers.Game().SetState(typeof(IAPNJAtacandoState));
			Managers.Notification().PostNotification(this, "CombateTerminado");
			Managers.Camera().SetMapaCamera();
		}
		else if(escenaTerminada == "Logus_presentacion")
			ContinuarCombateDespuesConversacion();
		else if (escenaTerminada == "Logus_derrota")
			ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}
	
	override public void WillDie(Personaje pers)
	{
		if(pers.nombre == "Logus")
			CargarConversacion("Logus_derrota");
		else
			base.WillDie(pers);
	}

    
}
