/*
 * First map: a 12 by 12 grid loaded from map file 0. A one-time introduction scene plays the first
 * time a combat involves Kingsley. The challenge stays open only while Joven Dolian has never
 * finished a combat below full vitality. Both flags are written to the save XML by Guardar, parsed
 * into GuardadoTemp by Precargar and copied back by CargarDatosExtras. The battle is won when no
 * PNJ remains and lost when Joven Dolian dies.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Mapa0 : Mapa {
	
	bool	habloKingsley;
	bool	Dolianintacto;
	
	
	public Mapa0()
	{
		// Starts with the challenge intact; a loaded game replaces both flags through
		// CargarDatosExtras.
		Dolianintacto = true;
	}
	
	public override void Guardar(System.Xml.XmlElement mapaNode, System.Xml.XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("habloKingsley", habloKingsley.ToString());
		mapaNode.SetAttribute("Dolianintacto", Dolianintacto.ToString());
	}

	public static void Precargar(System.Xml.XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		// bool.Parse accepts the True or False text that Guardar wrote. A missing attribute yields
		// an empty string, which makes it throw.
		guardadoTemp.mapa0_habloKingsley = bool.Parse(mapaNode.GetAttribute("habloKingsley"));
		guardadoTemp.mapa0_Dolianintacto = bool.Parse(mapaNode.GetAttribute("Dolianintacto"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		habloKingsley = guardadoTemp.mapa0_habloKingsley;
		Dolianintacto = guardadoTemp.mapa0_Dolianintacto;
	}

	public override void Init(Escenario escenario)
	{
		// The size must be set before base.Init, which sizes casillas from it. The file must be
		// loaded before ConstructorEscenario, which reads the reader and then destroys it.
		this.numFilas = 12;
		this.numColumnas = 12;
		
		base.Init(escenario);
		
		
		lectorMapas.LoadXml(0);
		
		ConstructorEscenario();

	}
	
	public override void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		// The introduction plays only once. In that case combat resumes from DidFinishConversation
		// instead of from the notification below.
		if (false == habloKingsley)
		{
			// Conversacio del mapa 0
			if (defensor.nombre == "Kingsley" || atacante.nombre == "Kingsley")
			{
				habloKingsley = true;
				CargarConversacion("Kingsley_presentacion");
				
				return;
			}
		}
		
		Managers.Notification().PostNotification(this, "ContinuarCombate");
	}
	public override void WillDie(Personaje pers)
	{
		if (pers.nombre == "Kingsley")
			CargarConversacion("Kingsley_derrota");
		else
			base.WillDie(pers);
	}
	public override void DidDie(Personaje persMuerto)
	{
	
		// Victory is checked first, so the death of the last PNJ wins even when it comes before
		// the Joven Dolian check.
		if (escenario.GetNumeroPNJs() == 0)
		{
			if(Dolianintacto)
				desafioCompletado = true;
				
			LanzarVictoria();
		}
		else if (persMuerto.nombre == "Joven Dolian")
		{
			LanzarDerrota();
		}
		else
			base.DidDie(persMuerto);
	}
	
	public override void DidFinishConversation(string escenaTerminada)
	{
		
		if (escenaTerminada == "Kingsley_presentacion")
			ContinuarCombateDespuesConversacion();
		else if (escenaTerminada == "Kingsley_derrota")
			ContinueWillDieDespuesConversacion();
		else if (escenaTerminada == "Joven_Dolian_derrota")
			ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}
	
	public override void DidFinishCombat(Personaje atacante, Personaje defensor)
	{
		// Any combat that leaves Joven Dolian below full vitality, whether as attacker or
		// defender, closes the challenge for good.
		if(atacante.nombre=="Joven Dolian" && Dolianintacto){
			if (atacante.vitalidadActual != atacante.vitalidad)
				Dolianintacto = false;
		}
		else if(defensor.nombre=="Joven Dolian" && Dolianintacto){
			if (defensor.vitalidadActual != defensor.vitalidad)
				Dolianintacto = false;
		}
		Managers.Notification().PostNotification(this, "CombateTerminado");
	}

	
	protected override
	bool		IdentificarPJMuerto(Personaje persMuerto)
	{
		//
		// Estados de Derrota de personajes
		//
		if(persMuerto.grado == EGradoMilitar.ALIADO)
		{
			// Joven Dolian gets its own scene name, which DidFinishConversation above handles
			// because the base list does not include it.
			if(persMuerto.nombre == "Joven Dolian")
				CargarConversacion("Joven_Dolian" + "_derrota");
			else
				CargarConversacion(persMuerto.tipoPersonaje + "_derrota");
			return true;
		}
		return false;
	}
}
