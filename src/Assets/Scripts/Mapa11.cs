/*
 * Runs a 24x24 map that the player wins by lasting until turn 11, when NuevoTurnoNumero launches
 * victory. On every third turn before that, reinforcements are placed on free edge squares and
 * ordered to move to six target squares. LlegadoACasilla launches defeat as soon as any PNJ stands
 * on one of those same squares. A death ends the map in defeat when no PJ is left, or as a
 * completed challenge when Rauko falls. The habloTor flag is written by Guardar and restored
 * through Precargar and then CargarDatosExtras, so Tor's introduction never plays twice.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public class Mapa11 : Mapa
{
	/// <summary>
	/// Turn on which NuevoTurnoNumero launches victory instead of spawning or delegating to the
	/// base class.
	/// </summary>
	private int TURNO_DEFENSA;

	private bool habloTor;

	/// <summary>
	/// Level for the spawned reinforcements; NuevoTurnoNumero sets it before each use, so it
	/// carries nothing between turns.
	/// </summary>
	private int nivel;

	public Mapa11()
	{
		TURNO_DEFENSA = 11;
	}

	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("habloTor", habloTor.ToString());
	}

	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa11_habloTor = Boolean.Parse(mapaNode.GetAttribute("habloTor"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		habloTor = guardadoTemp.mapa11_habloTor;
	}

	public override void Init(Escenario escenario)
	{
		numFilas = 24;
		numColumnas = 24;
		base.Init(escenario);
		
		lectorMapas.LoadXml(11);
		this.ConstructorEscenario();
	}

	public override void DidDie(Personaje pers)
	{
		// Defeat is tested first, so losing the last PJ ends in defeat even when the dead
		// character is Rauko.
		if(escenario.GetNumeroPJs() == 0)
			this.LanzarDerrota();
		else if(pers.tipoPersonaje == "Rauko")
			this.LanzarDesafioCompletado();
		else
			Managers.Notification().PostNotification(this, "ContinueDidDie");
	}

	public override void LlegadoACasilla(Personaje pers, int numCasilla)
	{
		if(pers.tipoCasilla == ETipoCasilla.PNJ)
		{
			// These six squares are exactly the destinations given to the reinforcements in
			// NuevoTurnoNumero, so an enemy that completes its march ends the map.
			if(numCasilla == Coord2Num(11,16) || numCasilla == Coord2Num(12,16) || numCasilla == Coord2Num(15,12) || numCasilla == Coord2Num(15,13) || numCasilla == Coord2Num(8,10) || numCasilla == Coord2Num(11,7))
			{
				this.LanzarDerrota();
			}
			else
				base.LlegadoACasilla(pers, numCasilla);
		}
		else
			base.LlegadoACasilla(pers, numCasilla);
	}

	public override void NuevoTurnoNumero(int numTurno)
	{
		// Spawns happen on turns 3, 6 and 9, and the >= 3 guard keeps turn 0 from spawning. Turn
		// 11 is not a multiple of 3, so checking it first costs no spawn. On that turn
		// base.NuevoTurnoNumero is not called.
		if(numTurno == TURNO_DEFENSA)
			this.LanzarVictoria();
		else if(numTurno >= 3 && (numTurno % 3 == 0))
		{
			if(Managers.Loader().IsHardDifficult())
				nivel = 15;
			else
				nivel = 10;

			// Each spawn point is filled only when free, so a unit still standing there from an
			// earlier wave blocks a new one at that spot.
			if(!casillas[Coord2Num(4, 23)].ocupada)
				casillas[Coord2Num(4, 23)] = CargarPNJ(4, 23, "KenseiC", nivel, 180, "Mover a casilla", string.Empty, 11, 16);
			if(!casillas[Coord2Num(18, 23)].ocupada)
				casillas[Coord2Num(18, 23)] = CargarPNJ(18, 23, "ConquistadorM", nivel, 180, "Mover a casilla", string.Empty, 12, 16);
			if(!casillas[Coord2Num(0, 15)].ocupada)
				casillas[Coord2Num(0, 15)] = CargarPNJ(0, 15, "HechiceroH", nivel, 90, "Mover a casilla", string.Empty, 11, 16);
			if(!casillas[Coord2Num(0, 2)].ocupada)
				casillas[Coord2Num(0, 2)] = CargarPNJ(0, 2, "BerserkerG", nivel, 90, "Mover a casilla", string.Empty, 8, 10);
			if(!casillas[Coord2Num(17, 0)].ocupada)
				casillas[Coord2Num(17, 0)] = CargarPNJ(17, 0, "ExploradoraA", nivel, 0, "Mover a casilla", string.Empty, 11, 7);
			if(!casillas[Coord2Num(23, 7)].ocupada)
				casillas[Coord2Num(23, 7)] = CargarPNJ(23, 7, "PaladinE", nivel, 270, "Mover a casilla", string.Empty, 15, 12);
			if(!casillas[Coord2Num(23, 16)].ocupada)
				casillas[Coord2Num(23, 16)] = CargarPNJ(23, 16, "GerspentK", nivel, 270, "Mover a casilla", string.Empty, 15, 13);
			if(!casillas[Coord2Num(23, 1)].ocupada)
				casillas[Coord2Num(23, 1)] = CargarPNJ(23, 1, "KenseiK", nivel, 270, "Mover a casilla", string.Empty, 11, 7);
			// The Custodio spawns stronger than the rest: level 13 instead of 10, or 20 instead of
			// 15 on hard difficulty.
			if(Managers.Loader().IsHardDifficult())
				nivel = 20;
			else
				nivel = 13;
			if(!casillas[Coord2Num(23, 13)].ocupada)
				casillas[Coord2Num(23, 13)] = CargarPNJ(23, 13, "Custodio", nivel, 180, "Mover a casilla", string.Empty, 12, 16);

			base.NuevoTurnoNumero(numTurno);
		}
		else
			base.NuevoTurnoNumero(numTurno);
	}

	public override void ContinuarDesafioCompletado()
	{
		this.ContinueDidDieDespuesConversacion();
	}

	public override void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		// Only the first combat with Tor on either side plays the introduction. Every other combat
		// resumes at once through the ContinuarCombate notification.
		if(!habloTor)
		{
			if(defensor.nombre == "Tor" || atacante.nombre == "Tor")
			{
				habloTor = true;
				this.CargarConversacion("Tor_presentacion");
			}
			else
				Managers.Notification().PostNotification(this, "ContinuarCombate");
		}
		else
			Managers.Notification().PostNotification(this, "ContinuarCombate");
	}

	public override void WillDie(Personaje pers)
	{
		if(pers.nombre == "Tor")
			this.CargarConversacion("Tor_jefe_derrota");
		else
			base.WillDie(pers);
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		// Each Tor scene resumes the flow it paused. The introduction resumes the combat, and the
		// defeat scene resumes the death that WillDie held back.
		if(escenaTerminada == "Tor_presentacion")
			this.ContinuarCombateDespuesConversacion();
		else if(escenaTerminada == "Tor_jefe_derrota")
			this.ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
