/*
 * Runs map 104, a 24 by 24 map won by killing Heraldo and lost when a character of type Rahal
 * dies. Enemies spawn on even turns at the two bottom corners until eight have appeared in total.
 * enemigos and intro are saved, so the cap holds across reloads.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public class Mapa104 : Mapa
{
	private int MAX_ENEMIGOS;

	private int TURNO_DESAFIO;

	private bool intro;

	/// <summary>
	/// Counts enemies spawned, not enemies alive; it only grows.
	/// </summary>
	private int enemigos;

	public Mapa104()
	{
		MAX_ENEMIGOS = 8;
		TURNO_DESAFIO = 8;
	}

	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("intro", intro.ToString());
		mapaNode.SetAttribute("enemigos", enemigos.ToString());
	}

	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa104_intro = Boolean.Parse(mapaNode.GetAttribute("intro"));
		guardadoTemp.mapa104_enemigos = Int32.Parse(mapaNode.GetAttribute("enemigos"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		intro = guardadoTemp.mapa104_intro;
		enemigos = guardadoTemp.mapa104_enemigos;
	}

	public override void Init(Escenario escenario)
	{
		numFilas = 24;
		numColumnas = 24;
		base.Init(escenario);
		Managers.Loader().SetOva(true);
		lectorMapas.LoadXml(104);
		this.ConstructorEscenario();
	}

	public override void InitAfterLoad()
	{
		if(!intro)
		{
			intro = true;
			this.CargarConversacion("Rahal_is_back");
		}
	}

	public override void DidDie(Personaje pers)
	{
		if(pers.nombre == "Heraldo")
		{
			// Example: Heraldo falling on turn 7 meets the challenge; falling on turn 8 does not.
			if(escenario.GetNumTurnoActual() < TURNO_DESAFIO)
				desafioCompletado = true;
			this.LanzarVictoria();
		}
		else if(pers.tipoPersonaje == "Rahal")
			this.LanzarDerrota();
		else
			Managers.Notification().PostNotification(this, "ContinueDidDie");
	}

	public override void NuevoTurnoNumero(int numTurno)
	{
		if(numTurno % 2 == 0)
		{
			// If both corners are free on every even turn, two enemies spawn each time and the cap
			// of 8 is reached after four spawning turns.
			if(!casillas[Coord2Num(0, 23)].ocupada && enemigos < MAX_ENEMIGOS)
			{
				casillas[Coord2Num(0, 23)] = CargarPNJ(0, 23, "Infectado", 0, 180, "Perseguir");
				enemigos++;
			}
			if(!casillas[Coord2Num(23, 23)].ocupada && enemigos < MAX_ENEMIGOS)
			{
				casillas[Coord2Num(23, 23)] = CargarPNJ(23, 23, "Acechador", 0, 180, "Perseguir");
				enemigos++;
			}
		}
		base.NuevoTurnoNumero(numTurno);
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		if(escenaTerminada == "Rahal_is_back")
			Managers.Game().SetState(typeof(MostrandoObjetivoState));
		else if(escenaTerminada == "Rauko_derrota")
			this.ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
