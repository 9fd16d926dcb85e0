/*
 * Runs map 101, a 24 by 24 survival fight: enemies appear at the two bottom corners each turn, and
 * the twelfth enemy death wins. cont counts PNJ deaths, and desafio stays true only while no other
 * character dies. Guardar, Precargar and CargarDatosExtras save and restore both values together
 * with intro.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public class Mapa101 : Mapa
{
	private int CONT_VICTORIA;

	private bool intro;

	/// <summary>
	/// Count of PNJ deaths; it is never reduced.
	/// </summary>
	private int cont;

	private bool desafio;

	public Mapa101()
	{
		CONT_VICTORIA = 12;
		desafio = true;
	}

	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("intro", intro.ToString());
		mapaNode.SetAttribute("cont", cont.ToString());
		mapaNode.SetAttribute("desafio", desafio.ToString());
	}

	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa101_intro = Boolean.Parse(mapaNode.GetAttribute("intro"));
		guardadoTemp.mapa101_cont = Int32.Parse(mapaNode.GetAttribute("cont"));
		guardadoTemp.mapa101_desafio = Boolean.Parse(mapaNode.GetAttribute("desafio"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		intro = guardadoTemp.mapa101_intro;
		cont = guardadoTemp.mapa101_cont;
		desafio = guardadoTemp.mapa101_desafio;
	}

	public override void Init(Escenario escenario)
	{
		numFilas = 24;
		numColumnas = 24;
		base.Init(escenario);
		Managers.Loader().SetOva(true);
		lectorMapas.LoadXml(101);
		this.ConstructorEscenario();
	}

	public override void InitAfterLoad()
	{
		// The intro flag is saved, so the opening conversation plays only once, even across
		// reloads.
		if(!intro)
		{
			intro = true;
			this.CargarConversacion("Giro_inesperado");
		}
	}

	public override void DidDie(Personaje pers)
	{
		if(pers.tipoCasilla == ETipoCasilla.PNJ)
			cont++;
		else
			desafio = false;

		// A PJ death never raises cont and only clears desafio; victory is tested before the PJ
		// count.
		if(cont >= CONT_VICTORIA)
		{
			desafioCompletado = desafio;
			PlayerPrefs.SetInt(Constantes.map101FinishedKey, 1);
			this.LanzarVictoria();
		}
		else if(escenario.GetNumeroPJs() == 0)
			this.LanzarDerrota();
		else
			Managers.Notification().PostNotification(this, "ContinueDidDie");
	}

	public override void NuevoTurnoNumero(int numTurno)
	{
		// New enemies come only while kills plus living PNJs stay below 12; with cont 10 and 2
		// PNJs alive the sum is 12, so this corner does not spawn.
		if(!casillas[Coord2Num(0, 23)].ocupada && cont + escenario.GetNumeroPNJs() < CONT_VICTORIA)
			casillas[Coord2Num(0, 23)] = CargarPNJ(0, 23, "Infectado", 0, 180, "Perseguir");
		if(!casillas[Coord2Num(23, 23)].ocupada && cont + escenario.GetNumeroPNJs() < CONT_VICTORIA)
			casillas[Coord2Num(23, 23)] = CargarPNJ(23, 23, "Acechador", 0, 180, "Perseguir");
		base.NuevoTurnoNumero(numTurno);
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		if(escenaTerminada == "Giro_inesperado")
			Managers.Game().SetState(typeof(MostrandoObjetivoState));
		else if(escenaTerminada == "Rauko_derrota")
			this.ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
