/*
 * Runs a 24x24 map with three guardians, Erebo, Skotos and Keres, that cannot be killed one at a
 * time. WillDie leaves each at 1 vitality and only marks it as downed. At the start of every turn,
 * NuevoTurnoNumero heals the downed ones and clears the marks. Only when all three are downed
 * within the same turn does Trinidad end their fight, complete the challenge and stop further
 * spawns. Each turn also tops up random pursuing enemies toward a target count. A PJ wins by
 * reaching one of two exit squares, with an extra unlock if the guardians were beaten.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public class Mapa14 : Mapa
{
	/// <summary>
	/// Target number of non-guardian enemies that NuevoTurnoNumero tries to keep on the map.
	/// </summary>
	private int total_enemigos;
	
	/// <summary>
	/// Counter for the spawn loop, set each turn to the PNJ count minus three.
	/// </summary>
	private int enemigos;
	
	private bool erebo;
	
	private bool keres;
	
	private bool skotos;
	
	/// <summary>
	/// Trinidad and Curacion use these guardian references. They are not saved, so
	/// CargarDatosExtras finds the guardians again by name among the PNJs.
	/// </summary>
	private Personaje perKeres;
	
	private Personaje perSkotos;
	
	private Personaje perErebo;
	
	private bool trinidad;
	
	private bool habloGuardianes;

	private int nivel;

	public Mapa14()
	{
		total_enemigos = 8;
	}

	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("erebo", erebo.ToString());
		mapaNode.SetAttribute("keres", keres.ToString());
		mapaNode.SetAttribute("skotos", skotos.ToString());
		mapaNode.SetAttribute("trinidad", trinidad.ToString());
		mapaNode.SetAttribute("habloGuardianes", habloGuardianes.ToString());
	}

	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa14_erebo = Boolean.Parse(mapaNode.GetAttribute("erebo"));
		guardadoTemp.mapa14_keres = Boolean.Parse(mapaNode.GetAttribute("keres"));
		guardadoTemp.mapa14_skotos = Boolean.Parse(mapaNode.GetAttribute("skotos"));
		guardadoTemp.mapa14_trinidad = Boolean.Parse(mapaNode.GetAttribute("trinidad"));
		guardadoTemp.mapa14_habloGuardianes = Boolean.Parse(mapaNode.GetAttribute("habloGuardianes"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		erebo = guardadoTemp.mapa14_erebo;
		keres = guardadoTemp.mapa14_keres;
		skotos = guardadoTemp.mapa14_skotos;
		trinidad = guardadoTemp.mapa14_trinidad;
		habloGuardianes = guardadoTemp.mapa14_habloGuardianes;

		// This must run after the scenario's PNJs exist, because the guardian references are
		// rebuilt from escenario rather than read from the save.
		for(int i = 0; i < escenario.GetPNJs().Count; i++)
		{
			Personaje pnj = (Personaje)escenario.GetPNJs()[i];
			if(pnj.nombre == "Erebo")
				perErebo = pnj;
			else if(pnj.nombre == "Skotos")
				perSkotos = pnj;
			else if(pnj.nombre == "Keres")
				perKeres = pnj;
		}
	}

	public override void Init(Escenario escenario)
	{
		numFilas = 24;
		numColumnas = 24;
		base.Init(escenario);
		
		lectorMapas.LoadXml(14);
		this.ConstructorEscenario();
	}

	private void Trinidad()
	{
		// All three marks must be set at once. NuevoTurnoNumero clears them each turn, so downing
		// the guardians over several turns never reaches this point. The trinidad flag makes it
		// fire once.
		if(erebo && skotos && keres && !trinidad)
		{
			trinidad = true;
			// The guardians never go through a normal death here, so each is passed to
			// Managers.Muertos().BorrarPersonaje directly.
			Managers.Muertos().BorrarPersonaje(perKeres);
			Managers.Muertos().BorrarPersonaje(perErebo);
			Managers.Muertos().BorrarPersonaje(perSkotos);
			desafioCompletado = true;
			this.CargarConversacion("Guardianes_derrota");
		}
	}

	public override void DidDie(Personaje pers)
	{
		if(escenario.GetNumeroPJs() == 0)
			this.LanzarDerrota();
		else
			Managers.Notification().PostNotification(this, "ContinueDidDie");
	}

	public override void LlegadoACasilla(Personaje pers, int numCasilla)
	{
		if(pers.tipoCasilla == ETipoCasilla.PJ)
		{
			// Either exit square wins for any PJ. The EstadoPartida unlock is added only if the
			// three guardians were beaten first.
			if(numCasilla == Coord2Num(11,22) || numCasilla == Coord2Num(12,22))
			{
				if(trinidad)
				{
					GameObject estadoPartida = GameObject.Find("EstadoPartida");
					if(estadoPartida == null)
						estadoPartida = GameObject.Find("EstadoPartida(Clone)");
					EstadoPartida estado = (EstadoPartida)estadoPartida.GetComponent("EstadoPartida");
					estado.desbloqueadoTrueAlexander = true; 
				}
				this.LanzarVictoria();
			}
			else
				base.LlegadoACasilla(pers, numCasilla);
		}
		else
			base.LlegadoACasilla(pers, numCasilla);
	}

	public override void WillDie(Personaje pers)
	{
		if(pers.nombre == "Erebo")
		{

			// The guardian stays alive at 1 vitality and base.WillDie is skipped. If this
			// completes the trio, Trinidad's scene takes over the flow; otherwise the death
			// sequence resumes through ContinueDidDie.
			erebo = true;
			perErebo = pers;
			pers.vitalidadActual = 1;
			this.Trinidad();
			if(!trinidad)
				Managers.Notification().PostNotification(this, "ContinueDidDie");
		}
		else if(pers.nombre == "Skotos")
		{
			skotos = true;
			perSkotos = pers;
			pers.vitalidadActual = 1;
			this.Trinidad();
			if(!trinidad)
				Managers.Notification().PostNotification(this, "ContinueDidDie");
		}
		else if(pers.nombre == "Keres")
		{
			keres = true;
			perKeres = pers;
			pers.vitalidadActual = 1;
			this.Trinidad();
			if(!trinidad)
				Managers.Notification().PostNotification(this, "ContinueDidDie");
		}
		else
			base.WillDie(pers);
	}

	public override void NuevoTurnoNumero(int numTurno)
	{
		if(Managers.Loader().IsHardDifficult())
			nivel = 26;
		else
			nivel = 17;
		// Healing uses the marks from the turn that just ended, before they are reset.
		if(!trinidad)
		{
			if(keres)
				Curacion(perKeres);
			if(skotos)
				Curacion(perSkotos);
			if(erebo)
				Curacion(perErebo);
			erebo = false;
			skotos = false;
			keres = false;
		}

		// Subtracting the three guardians leaves only the other enemies in the count. For example,
		// with 10 PNJs enemigos is 7, so one spawn attempt runs before it reaches 8.
		enemigos = escenario.GetNumeroPNJs() - 3;
		while(enemigos < total_enemigos && !trinidad)
		{
			// With integer arguments the upper bound is exclusive, so tirada runs from 1 to 8, and
			// each value picks one of four corner squares and a unit type. If that square is
			// occupied nothing spawns, but the counter still advances, so a turn can add fewer
			// enemies than are missing.
			int tirada = UnityEngine.Random.Range(1,9);
			if(tirada == 1)
			{
				if(!casillas[Coord2Num(1,4)].ocupada)
					casillas[Coord2Num(1,4)] = CargarPNJ(1, 4, "ConquistadorL", nivel, 90, "Perseguir", string.Empty, 0, 0);
			}
			else if(tirada == 2)
			{
				if(!casillas[Coord2Num(22,4)].ocupada)
					casillas[Coord2Num(22,4)] = CargarPNJ(22,4,"ExploradoraA", nivel, 270, "Perseguir", string.Empty, 0, 0);
			}
			else if(tirada == 3)
			{
				if(!casillas[Coord2Num(1,19)].ocupada)
					casillas[Coord2Num(1,19)] = CargarPNJ(1, 19, "GerspentA", nivel, 90, "Perseguir", string.Empty, 0, 0);
			}
			else if(tirada == 4)
			{
				if(!casillas[Coord2Num(22,19)].ocupada)
					casillas[Coord2Num(22,19)] = CargarPNJ(22, 19, "Custodio", nivel, 270, "Perseguir", string.Empty, 0, 0);
			}
			else if(tirada == 5)
			{
				if(!casillas[Coord2Num(1,4)].ocupada)
					casillas[Coord2Num(1,4)] = CargarPNJ(1,4,"HechiceroH", nivel, 90, "Perseguir", string.Empty, 0, 0);
			}
			else if(tirada == 6)
			{
				if(!casillas[Coord2Num(22,4)].ocupada)
					casillas[Coord2Num(22,4)] = CargarPNJ(22, 4, "PaladinE", nivel, 270, "Perseguir", string.Empty, 0, 0);
			}
			else if(tirada == 7)
			{
				if(!casillas[Coord2Num(1,19)].ocupada)
					casillas[Coord2Num(1,19)] = CargarPNJ(1,19,"BerserkerH", nivel, 90, "Perseguir", string.Empty, 0, 0);
			}
			else if(tirada == 8)
			{
				if(!casillas[Coord2Num(22,19)].ocupada)
					casillas[Coord2Num(22,19)] = CargarPNJ(22, 19, "KenseiC", nivel, 270, "Perseguir", string.Empty, 0, 0);
			}
			enemigos ++;
		}

		// On hard difficulty, from turn 3 on, two extra Custodio units are placed at (15,0) and
		// (8,0) whenever those squares are free.
		if(Managers.Loader().IsHardDifficult())
		{
			if(numTurno > 2 && !trinidad)
			{
				if(!casillas[Coord2Num(15,0)].ocupada)
					casillas[Coord2Num(15,0)] = CargarPNJ(15,0,"Custodio", nivel, 0, "Perseguir", string.Empty, 0, 0);
				if(!casillas[Coord2Num(8,0)].ocupada)
					casillas[Coord2Num(8,0)] = CargarPNJ(8,0,"Custodio", nivel, 0, "Perseguir", string.Empty, 0, 0);
			}
		}

		base.NuevoTurnoNumero(numTurno);
	}

	private void Curacion(Personaje pers)
	{
		// Restores half the missing vitality, rounded down. A guardian with 100 maximum at 1 gets
		// 49 and ends at 50; at full vitality the amount is 0.
		int curacion = (pers.vitalidad - pers.vitalidadActual) / 2;
		pers.vitalidadActual += curacion;
		escenario.StartCoroutine(escenario.GetGestorGameObjects().CrearSanar(curacion, pers));
	}

	public override void ContinuarDesafioCompletado()
	{
		this.ContinueDidDieDespuesConversacion();
	}

	public override void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		if(!habloGuardianes)
		{
			// The introduction plays on the first combat involving any of the three guardians, on
			// either side.
			if(defensor.nombre == "Erebo" || atacante.nombre == "Erebo" || defensor.nombre == "Keres" || atacante.nombre == "Keres" || defensor.nombre == "Skotos" || atacante.nombre == "Skotos")
			{
				habloGuardianes = true;
				this.CargarConversacion("Guardianes_presentacion");
			}
			else
				Managers.Notification().PostNotification(this, "ContinuarCombate");
		}
		else
			Managers.Notification().PostNotification(this, "ContinuarCombate");
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		if(escenaTerminada == "Guardianes_presentacion")
			this.ContinuarCombateDespuesConversacion();
		else if(escenaTerminada == "Guardianes_derrota")
			this.TerminarCombateDespuesConversacion();
		else if(escenaTerminada == "Rauko_derrota")
			this.ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
