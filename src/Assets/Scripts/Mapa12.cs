/*
 * Runs a 24x24 map where Rahal's death wins and the death of Dolian or Laocorn loses. Each combat
 * involving Rahal is passed to Reclutar, which records whether Dolian and Laocorn have each faced
 * him; once both have, the Rahal flag is set. If Rahal then falls while all seven PJs are alive,
 * the game state marks him as recruited. The four flags are saved as attributes and reloaded in
 * two steps: Precargar fills GuardadoTemp, then CargarDatosExtras copies the values into the map.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public class Mapa12 : Mapa
{
	/// <summary>
	/// Number of PJs that must still be on the map when Rahal dies for the challenge to count as
	/// completed.
	/// </summary>
	private int ALIADOS;
	
	private bool Rahal;
	
	private bool Dolian;
	
	private bool Laocorn;
	
	private bool habloRahal;

	public Mapa12()
	{
		ALIADOS = 7;
	}

	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("habloRahal", habloRahal.ToString());
		mapaNode.SetAttribute("Laocorn", Laocorn.ToString());
		mapaNode.SetAttribute("Dolian", Dolian.ToString());
		mapaNode.SetAttribute("Rahal", Rahal.ToString());
	}

	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa12_habloRahal = Boolean.Parse(mapaNode.GetAttribute("habloRahal"));
		guardadoTemp.mapa12_Laocorn = Boolean.Parse(mapaNode.GetAttribute("Laocorn"));
		guardadoTemp.mapa12_Dolian = Boolean.Parse(mapaNode.GetAttribute("Dolian"));
		guardadoTemp.mapa12_Rahal = Boolean.Parse(mapaNode.GetAttribute("Rahal"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		habloRahal = guardadoTemp.mapa12_habloRahal;
		Laocorn = guardadoTemp.mapa12_Laocorn;
		Dolian = guardadoTemp.mapa12_Dolian;
		Rahal = guardadoTemp.mapa12_Rahal;
	}

	public override void Init(Escenario escenario)
	{
		numFilas = 24;
		numColumnas = 24;
		base.Init(escenario);
		lectorMapas.LoadXml(12);
		this.ConstructorEscenario();
	}

	public override void DidDie(Personaje pers)
	{
		if(pers.tipoPersonaje == "Dolian" || pers.tipoPersonaje == "Laocorn")
			this.LanzarDerrota();
		else if(pers.tipoPersonaje == "Rahal")
		{
			// Both the challenge and the recruitment need the full count: with seven PJs alive
			// both apply, with six neither does. Victory is launched either way.
			if(escenario.GetPJs().Count == ALIADOS)
			{
				desafioCompletado = true;
				if(Rahal)
				{
					GameObject estadoPartida = GameObject.Find("EstadoPartida");
					if(estadoPartida == null)
						estadoPartida = GameObject.Find("EstadoPartida(Clone)");
					EstadoPartida estado = (EstadoPartida)estadoPartida.GetComponent("EstadoPartida");
					estado.rahalReclutado = true; 
				}
			}
			this.LanzarVictoria();
		}
		else
			Managers.Notification().PostNotification(this, "ContinueDidDie");
	}

	private void Reclutar(Personaje pers)
	{
		if(pers.tipoPersonaje == "Dolian" && !Dolian)
		{
			Dolian = true;
		}
		else if(pers.tipoPersonaje == "Laocorn" && !Laocorn)
		{
			Laocorn = true;
		}
		
		// This is checked on every call, so the order in which Dolian and Laocorn face Rahal does
		// not matter.
		if(Dolian && Laocorn)
		{
			Rahal = true;
		}
	}

	public override void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		// Recruitment is tracked only until it succeeds. It runs before the dialogue check, so the
		// first combat with Rahal counts too. It tests tipoPersonaje, while the dialogue below
		// tests nombre.
		if(atacante.tipoPersonaje == "Rahal" && !Rahal)
			Reclutar(defensor);
		else if(defensor.tipoPersonaje == "Rahal" && !Rahal)
			Reclutar(atacante);

		if(!habloRahal)
		{
			if(defensor.nombre == "Rahal" || atacante.nombre == "Rahal")
			{
				habloRahal = true;
				this.CargarConversacion("Rahal_presentacion");
			}
			else
				Managers.Notification().PostNotification(this, "ContinuarCombate");
		}
		else
			Managers.Notification().PostNotification(this, "ContinuarCombate");
	}

	public override void WillDie(Personaje pers)
	{
		if(pers.nombre == "Rahal")
			this.CargarConversacion("Rahal_jefe_derrota");
		else
			base.WillDie(pers);
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		// Rauko_derrota resumes a held-back death the same way as Rahal's defeat scene.
		if(escenaTerminada == "Rahal_presentacion")
			this.ContinuarCombateDespuesConversacion();
		else if(escenaTerminada == "Rahal_jefe_derrota")
			this.ContinueWillDieDespuesConversacion();
		else if(escenaTerminada == "Rauko_derrota")
			this.ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
