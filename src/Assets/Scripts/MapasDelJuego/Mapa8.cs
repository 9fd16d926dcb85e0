/*
 * Runs a 24x24 boss map around Helena. A Corona_solar event fires at most once, guarded by corona,
 * in three cases: when a combat leaves Helena under a third of her vitality, when she is about to
 * die before it happened, or at a turn start with limite or fewer enemies left. The event fully
 * heals Helena and unlocks Lunamaria's anima. Then it either ends the pending combat (control
 * true) or resumes the new turn (control false). The duelo flag stays true only while every combat
 * involving Helena also involves Lunamaria. All four flags are saved and restored through Guardar,
 * Precargar and CargarDatosExtras.
 */
using System;
using System.Xml;
using UnityEngine;

[Serializable]
public class Mapa8 : Mapa
{
	/// <summary>
	/// Enemy count at or below which a turn start triggers Corona_solar.
	/// </summary>
	private int limite;

	private bool habloHelena;
	/// <summary>
	/// True once Corona_solar has been triggered; it blocks any repeat and is required for the duel
	/// challenge in DidDie.
	/// </summary>
	private bool corona;
	/// <summary>
	/// Chooses how Corona_solar resumes: true after a combat or death trigger ends the combat,
	/// false after a turn-start trigger continues the turn.
	/// </summary>
	private bool control;
	
	/// <summary>
	/// Starts true and only ever becomes false during play; a reload restores the saved value.
	/// </summary>
	private bool duelo;

// ----------

	public Mapa8 () : base ()
	{
		this.limite = 4;
		this.duelo = true;
	}
	
	
	public override void Guardar (XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute ("habloHelena", this.habloHelena.ToString ());
		mapaNode.SetAttribute ("corona", this.corona.ToString ());
		mapaNode.SetAttribute ("duelo", this.duelo.ToString ());
		mapaNode.SetAttribute ("control", this.control.ToString ());
	}
	
	
	public static void Precargar (XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa8_habloHelena = Boolean.Parse (mapaNode.GetAttribute ("habloHelena"));
		guardadoTemp.mapa8_corona = Boolean.Parse (mapaNode.GetAttribute ("corona"));
		guardadoTemp.mapa8_duelo = Boolean.Parse (mapaNode.GetAttribute ("duelo"));
		guardadoTemp.mapa8_control = Boolean.Parse (mapaNode.GetAttribute ("control"));
	}
	
	
	public override void CargarDatosExtras (GuardadoTemp guardadoTemp)
	{
		this.habloHelena = guardadoTemp.mapa8_habloHelena;
		this.corona = guardadoTemp.mapa8_corona;
		this.duelo = guardadoTemp.mapa8_duelo;
		this.control = guardadoTemp.mapa8_control;
	}

// ----------

	public override void Init (Escenario escenario)
	{
		this.numFilas = 24;
		this.numColumnas = 24;
	
		base.Init(escenario);

		this.lectorMapas.LoadXml (8);
	
		this.ConstructorEscenario ();
	}
	
	
	public override void DidDie (Personaje pers)
	{
		// Killing Helena after the crown, with the duel intact, either wins outright when no
		// enemies remain (also marking desafioCompletado) or launches the challenge sequence; both
		// paths return before base.DidDie.
		if (pers.nombre == "Helena" && this.duelo && this.corona)
		{
			if (this.escenario.GetNumeroPNJs () == 0)
			{
				this.desafioCompletado = true;	
				this.LanzarVictoria ();
			
				return;
			
			} else {
			
				this.LanzarDesafioCompletado ();
			
				return;
			}
		
		} else if (this.escenario.GetNumeroPNJs () == 0) 
		{
			this.LanzarVictoria ();
		
		} else if (pers.tipoPersonaje == "Lunamaria" || pers.tipoPersonaje == "Rogarn")
		{
			this.LanzarDerrota ();
			
		} else
			base.DidDie (pers);
	}
	
	
	public override void ContinuarDesafioCompletado ()
	{
		this.ContinueDidDieDespuesConversacion ();
	}
	
	
	public override void WillStartCombat (Personaje atacante, Personaje defensor)
	{
		// Any combat with Helena on either side that does not involve Lunamaria on either side
		// breaks the duel.
		if (defensor.nombre == "Helena" || atacante.nombre == "Helena")
			if (defensor.nombre != "Lunamaria" && atacante.nombre != "Lunamaria")
				this.duelo = false;

		if (!this.habloHelena)
			if (defensor.nombre == "Helena" || atacante.nombre == "Helena")
			{
				this.habloHelena = true;
				this.CargarConversacion ("Helena_presentacion");
			
				return;
			}
			
		Managers.Notification ().PostNotification (this, "ContinuarCombate");
	}
	
	
	public override void DidFinishCombat (Personaje atacante, Personaje defensor)
	{
		Personaje jefeCombate = null;
	
		// The attacker is checked first, so if both are JEFE the attacker is taken.
		if (atacante.grado == EGradoMilitar.JEFE)
			jefeCombate = atacante;
		else if (defensor.grado == EGradoMilitar.JEFE)
			jefeCombate = defensor;
	
		// The test vitalidadActual + 1 <= vitalidad / 3 uses integer division: with 50 maximum the
		// threshold is 16, so 15 or less triggers the crown.
		if (jefeCombate != null && jefeCombate.nombre == "Helena" && jefeCombate.vitalidadActual + 1 <= jefeCombate.vitalidad / 3 && !this.corona)
		{
			// A lethal blow is clamped to 1 vitality so Helena reaches the event alive; Curacion
			// then restores her fully.
			if (jefeCombate.vitalidadActual <= 0)
				jefeCombate.vitalidadActual = 1;
			
			this.control = true;
			this.corona = true;
			this.CargarConversacion ("Corona_solar");

		} else
			Managers.Notification ().PostNotification (this, "CombateTerminado");
	}
	
	
	public override void WillDie (Personaje pers)
	{
		// Before the crown, a killing blow triggers Corona_solar instead of the defeat scene, with
		// control true so the combat is ended afterward.
		if (pers.nombre == "Helena")
			if (this.corona)
				this.CargarConversacion ("Helena_jefe_derrota");
			else
			{
				this.control = true;
				this.corona = true;
				this.CargarConversacion ("Corona_solar");
			}
		else
			base.WillDie (pers);
	}
	
	
	public override void NuevoTurnoNumero (int numTurno)
	{
		// A turn-start trigger skips base.NuevoTurnoNumero; DidFinishConversation resumes it
		// through ContinueDespuesNuevoTurno since control is false.
		if (this.escenario.GetNumeroPNJs () <= this.limite && !this.corona)
		{
			this.corona = true;
			this.control = false;
			this.CargarConversacion ("Corona_solar");

		} else
			base.NuevoTurnoNumero (numTurno);
	}
	
	
	private void Curacion (Personaje pers)
	{
		int vidaSanada = pers.vitalidad - pers.vitalidadActual;
		pers.vitalidadActual = pers.vitalidad;
	
		this.escenario.StartCoroutine (this.escenario.GetGestorGameObjects ().CrearSanar (vidaSanada, pers));
	}

	
	public override void DidFinishConversation (string escenaTerminada)
	{
		if (escenaTerminada == "Helena_presentacion")
		{
			this.ContinuarCombateDespuesConversacion ();
		
		} else if (escenaTerminada == "Helena_jefe_derrota")
		{
			this.ContinueWillDieDespuesConversacion ();
		
		} else if (escenaTerminada == "Corona_solar")
		{
			// If no enemy is named Helena, the last PNJ is healed instead; the later search for
			// Lunamaria among PJs has the same fallback.
			Personaje miPersonaje = null;
		
			for (int i = 0; i < this.escenario.GetPNJs().Count; i++)
			{
				miPersonaje = this.escenario.GetPNJs()[i] as Personaje;
				
				if (miPersonaje.nombre == "Helena")
					break;
			}
			
			this.Curacion (miPersonaje);
			
			for (int j = 0; j < this.escenario.GetPJs().Count; j++)
			{
				miPersonaje = this.escenario.GetPJs()[j] as Personaje;
				
				if (miPersonaje.nombre == "Lunamaria")
					break;
			}
			
			this.escenario.DesbloquearAnima (miPersonaje);
			
			if (this.control)
				this.TerminarCombateDespuesConversacion ();
			else
				this.ContinueDespuesNuevoTurno ();
			
		} else
			base.DidFinishConversation (escenaTerminada);
	}
}
