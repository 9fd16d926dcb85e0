/*
 * Runs a 24x24 map where Zanaah must reach one of four goal squares, and her death is a defeat.
 * Three optional threads run alongside. Schneider appears as an extra PJ from turn 7. The duelo
 * flag records whether Sham was fought only by Zanaah. The Santuario_sagrado scene unlocks
 * Zanaah's anima once, triggered either by her passing a square threshold or by Sham's death. Each
 * scene pauses the current flow, and DidFinishConversation resumes the matching one.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public class Mapa13 : Mapa
{
	private int TURNO_SCHNEIDER;
	
	private bool espectro;
	
	private bool duelo;
	
	private bool santuario;
	
	private bool habloSham;
	
	/// <summary>
	/// Tells DidFinishConversation which paused flow to resume after the sanctuary scene. Guardar
	/// does not write it.
	/// </summary>
	private bool santuarioPorMuerteSham;

	public Mapa13()
	{
		// duelo starts true and only WillStartCombat can clear it. It is saved and restored with
		// the other flags.
		TURNO_SCHNEIDER = 7;
		duelo = true;
	}

	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("espectro", espectro.ToString());
		mapaNode.SetAttribute("duelo", duelo.ToString());
		mapaNode.SetAttribute("santuario", santuario.ToString());
		mapaNode.SetAttribute("habloSham", habloSham.ToString());
	}

	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa13_espectro = Boolean.Parse(mapaNode.GetAttribute("espectro"));
		guardadoTemp.mapa13_duelo = Boolean.Parse(mapaNode.GetAttribute("duelo"));
		guardadoTemp.mapa13_santuario = Boolean.Parse(mapaNode.GetAttribute("santuario"));
		guardadoTemp.mapa13_habloSham = Boolean.Parse(mapaNode.GetAttribute("habloSham"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		espectro = guardadoTemp.mapa13_espectro;
		duelo = guardadoTemp.mapa13_duelo;
		santuario = guardadoTemp.mapa13_santuario;
		habloSham = guardadoTemp.mapa13_habloSham;
	}

	public override void Init(Escenario escenario)
	{
		numFilas = 24;
		numColumnas = 24;
		base.Init(escenario);
		lectorMapas.LoadXml(13);
		this.ConstructorEscenario();
	}

	public override void DidDie(Personaje pers)
	{
		if(pers.tipoPersonaje == "Zanaah")
			this.LanzarDerrota();
		else if(pers.nombre == "Sham")
		{
			// If nobody but Zanaah ever fought Sham, his death recruits Schneider in the
			// persistent game state and completes the challenge.
			if(duelo)
			{
				GameObject estadoPartida = GameObject.Find("EstadoPartida");
				if(estadoPartida == null)
					estadoPartida = GameObject.Find("EstadoPartida(Clone)");
				EstadoPartida estado = (EstadoPartida)estadoPartida.GetComponent("EstadoPartida");
				estado.schneiderReclutado = true; 
				desafioCompletado = true;
			}
			
			// Sham's death triggers the sanctuary scene only if Zanaah's movement has not already
			// played it.
			if(!santuario)
			{
				santuario = true;
				santuarioPorMuerteSham = true;
				this.CargarConversacion("Santuario_sagrado");
			}
			else
				Managers.Notification().PostNotification(this, "ContinueDidDie");
		}
		else
			Managers.Notification().PostNotification(this, "ContinueDidDie");
	}

	public override void LlegadoACasilla(Personaje pers, int numCasilla)
	{
		if(pers.tipoPersonaje == "Zanaah" && pers.tipoCasilla == ETipoCasilla.PJ)
		{
			// The goal check runs first and returns, so reaching a goal square wins even if the
			// sanctuary scene has not yet played.
			if(numCasilla == Coord2Num(22,19) || numCasilla == Coord2Num(21,18) || numCasilla == Coord2Num(21,17) || numCasilla == Coord2Num(22,16))
			{
				this.LanzarVictoria();
				return;
			}
		}

		// The threshold compares raw square numbers from Coord2Num. When the scene plays, it
		// replaces the base handling of the arrival, which DidFinishConversation resumes later.
		if(pers.tipoPersonaje == "Zanaah" && pers.tipoCasilla == ETipoCasilla.PJ && numCasilla >= Coord2Num(10,19) && !santuario)
		{
			santuario = true;
			this.CargarConversacion("Santuario_sagrado");
		}
		else
			base.LlegadoACasilla(pers, numCasilla);
	}

	public override void NuevoTurnoNumero(int numTurno)
	{
		// From turn 7 on, Schneider is placed once at (12,23); if that square is taken, the
		// attempt repeats on later turns. On the turn he appears, base processing waits until the
		// Espectro scene ends.
		if(numTurno >= TURNO_SCHNEIDER && !espectro && !casillas[Coord2Num(12,23)].ocupada)
		{
			espectro = true;
			casillas[Coord2Num(12,23)] = CargarPJ(12, 23, "Schneider", 17, 90);
			this.CargarConversacion("Espectro");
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
		// Any combat with Sham in which neither side is Zanaah clears duelo for good.
		if(defensor.nombre == "Sham" || atacante.nombre == "Sham")
			if(defensor.nombre != "Zanaah" && atacante.nombre != "Zanaah")
				duelo = false;

		if(!habloSham)
		{
			if(defensor.nombre == "Sham" || atacante.nombre == "Sham")
			{
				habloSham = true;
				this.CargarConversacion("Sham_presentacion");
			}
			else
				Managers.Notification().PostNotification(this, "ContinuarCombate");
		}
		else
			Managers.Notification().PostNotification(this, "ContinuarCombate");
	}

	public override void WillDie(Personaje pers)
	{
		if(pers.nombre == "Sham")
			this.CargarConversacion("Sham_derrota");
		else
			base.WillDie(pers);
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		if(escenaTerminada == "Sham_presentacion")
			this.ContinuarCombateDespuesConversacion();
		else if(escenaTerminada == "Sham_derrota")
			this.ContinueWillDieDespuesConversacion();
		else if(escenaTerminada == "Rauko_derrota")
			this.ContinueWillDieDespuesConversacion();
		else if(escenaTerminada == "Espectro")
			this.ContinueDespuesNuevoTurno();
		else if(escenaTerminada == "Santuario_sagrado")
		{
			Personaje zanaah = null;
			// zanaah ends as the PJ named Zanaah. If no PJ has that name, it is the last PJ in the
			// list, and with no PJs it stays null.
			for(int i = 0; i < escenario.GetPJs().Count; i++)
			{
				Personaje person = (Personaje)escenario.GetPJs()[i];
				zanaah = person;
				if(person.nombre == "Zanaah")
				{
					break;
				}
			}
			escenario.DesbloquearAnima(zanaah);
			// The flag set in DidDie decides whether to resume Sham's death or Zanaah's arrival at
			// the square.
			if(!santuarioPorMuerteSham)
			{
				this.ContinueDespuesLlegadoACasilla();
			}
			else
				this.ContinueDidDieDespuesConversacion();
		}
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
