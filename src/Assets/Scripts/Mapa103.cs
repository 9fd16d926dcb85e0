/*
 * Runs map 103, a 24 by 24 defence: reaching turn 10 wins. On every even turn before that, the map
 * tries to spawn three enemies at the middle of the left, right and bottom edges. Killing
 * Tumulario raises the challenge notice, whose continuation resumes the death queue; only intro is
 * saved.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public class Mapa103 : Mapa
{
	private int TURNO_SUPERVIVENCIA;

	private bool intro;

	public Mapa103()
	{
		TURNO_SUPERVIVENCIA = 10;
	}

	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("intro", intro.ToString());
	}

	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa103_intro = Boolean.Parse(mapaNode.GetAttribute("intro"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		intro = guardadoTemp.mapa103_intro;
	}

	public override void Init(Escenario escenario)
	{
		numFilas = 24;
		numColumnas = 24;
		base.Init(escenario);
		Managers.Loader().SetOva(true);
		lectorMapas.LoadXml(103);
		this.ConstructorEscenario();
	}

	public override void InitAfterLoad()
	{
		if(!intro)
		{
			intro = true;
			this.CargarConversacion("Refugio");
		}
	}

	public override void DidDie(Personaje pers)
	{
		// Defeat is tested first, so a Tumulario death that leaves no PJ still loses.
		if(escenario.GetNumeroPJs() == 0)
			this.LanzarDerrota();
		else if(pers.nombre == "Tumulario")
			this.LanzarDesafioCompletado();
		else
			Managers.Notification().PostNotification(this, "ContinueDidDie");
	}

	public override void NuevoTurnoNumero(int numTurno)
	{
		// On turn 10 base.NuevoTurnoNumero is not called; the map ends instead.
		if(numTurno == TURNO_SUPERVIVENCIA)
		{
			PlayerPrefs.SetInt(Constantes.map103FinishedKey, 1);
			this.LanzarVictoria();
		}
		else
		{
			// Each spawn cell is filled only if free, so an enemy still standing on it blocks that
			// spawn.
			if(numTurno % 2 == 0)
			{
				if(!casillas[Coord2Num(0, 11)].ocupada)
					casillas[Coord2Num(0, 11)] = CargarPNJ(0, 11, "Infectado", 0, 90, "Perseguir");
				if(!casillas[Coord2Num(23, 11)].ocupada)
					casillas[Coord2Num(23, 11)] = CargarPNJ(23, 11, "Escupidor", 0, 270, "Perseguir");
				if(!casillas[Coord2Num(11, 23)].ocupada)
					casillas[Coord2Num(11, 23)] = CargarPNJ(11, 23, "Inmolador", 0, 180, "Perseguir");
			}
			base.NuevoTurnoNumero(numTurno);
		}
	}

	/// <summary>
	/// Resumes the death queue once the challenge notice is done.
	/// </summary>
	public override void ContinuarDesafioCompletado()
	{
		this.ContinueDidDieDespuesConversacion();
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		if(escenaTerminada == "Refugio")
			Managers.Game().SetState(typeof(MostrandoObjetivoState));
		else if(escenaTerminada == "Rauko_derrota")
			this.ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
