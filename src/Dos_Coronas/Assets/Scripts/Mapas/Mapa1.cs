/*
 * Second map: an 18 by 18 grid loaded from map file 1, with a one-time Rassar introduction scene
 * saved through the habloRassar flag. Killing Rassar wins, and losing the character whose
 * tipoPersonaje is Laocorn loses. The challenge counts as completed whenever no PNJ remains.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Mapa1 : Mapa {

	bool	habloRassar;
	
	public override void Guardar(System.Xml.XmlElement mapaNode, System.Xml.XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("habloRassar", habloRassar.ToString());
	}

	public static void Precargar(System.Xml.XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa1_habloRassar = bool.Parse(mapaNode.GetAttribute("habloRassar"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		habloRassar = guardadoTemp.mapa1_habloRassar;
	}

	public override void Init(Escenario escenario)
	{
		// As in the other maps, the size is set before base.Init and the file is loaded before
		// ConstructorEscenario.
		this.numFilas = 18;
		this.numColumnas = 18;
		
		base.Init(escenario);
		
		lectorMapas.LoadXml(1);
		
		ConstructorEscenario();
		
		Debug.Log("PNJ total:" + escenario.GetNumeroPNJs());
	}
	
	public override void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		if (false == habloRassar)
		{
			// Conversacio del mapa 1
			if (defensor.nombre == "Rassar" || atacante.nombre == "Rassar")
			{
				habloRassar = true;
				CargarConversacion("Rassar_presentacion");
				return;
			}
		}
		
		Managers.Notification().PostNotification(this, "ContinuarCombate");
	}
	
	public override void WillDie(Personaje pers)
	{
		if (pers.nombre == "Rassar")
			CargarConversacion("Rassar_derrota");
		else
			base.WillDie(pers);
	}

	public override void DidDie(Personaje persMuerto)
	{
		// The challenge flag is set separately from the outcome checks, so it holds even when this
		// same death triggers defeat.
		if (escenario.GetNumeroPNJs() == 0)
			desafioCompletado = true;
		if (persMuerto.tipoPersonaje == "Laocorn")
		{
			LanzarDerrota();
		}
		else if (persMuerto.nombre == "Rassar")
		{
			LanzarVictoria();
		}
		else
			base.DidDie(persMuerto);
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		
		// Rassar's scenes are handled here, and every other ending goes to the base, which handles
		// ally defeat scenes.
		if (escenaTerminada == "Rassar_presentacion")
			ContinuarCombateDespuesConversacion();
		else if (escenaTerminada == "Rassar_derrota")
			ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}


}
