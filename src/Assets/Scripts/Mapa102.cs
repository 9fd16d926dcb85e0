/*
 * Runs map 102, a 24 by 24 escape: any PJ that reaches cell (11,23) or (12,23) wins, and defeat
 * comes only when no PJ is left. Rogarn joins at (12,0) from turn 3 on, at most once. Both intro
 * and rogarn are saved, so neither the opening talk nor his arrival repeats after a reload.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public class Mapa102 : Mapa
{
	/// <summary>
	/// The challenge counts only if the PJ list holds exactly this many characters at the moment of
	/// arrival.
	/// </summary>
	private int ALIADOS;

	private int TURNO_ROGARN;

	private bool intro;

	private bool rogarn;

	public Mapa102()
	{
		ALIADOS = 5;
		TURNO_ROGARN = 3;
	}

	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("intro", intro.ToString());
		mapaNode.SetAttribute("rogarn", rogarn.ToString());
	}

	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa102_intro = Boolean.Parse(mapaNode.GetAttribute("intro"));
		guardadoTemp.mapa102_rogarn = Boolean.Parse(mapaNode.GetAttribute("rogarn"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		intro = guardadoTemp.mapa102_intro;
		rogarn = guardadoTemp.mapa102_rogarn;
	}

	public override void Init(Escenario escenario)
	{
		numFilas = 24;
		numColumnas = 24;
		base.Init(escenario);
		Managers.Loader().SetOva(true);
		lectorMapas.LoadXml(102);
		this.ConstructorEscenario();
	}

	public override void InitAfterLoad()
	{
		if(!intro)
		{
			intro = true;
			this.CargarConversacion("Embarcacion_misteriosa");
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
		// A winning move ends the map without calling base.LlegadoACasilla.
		if(pers.tipoCasilla == ETipoCasilla.PJ && (numCasilla == Coord2Num(11, 23) || numCasilla == Coord2Num(12, 23)))
		{
			if(escenario.GetPJs().Count == ALIADOS)
				desafioCompletado = true;
			PlayerPrefs.SetInt(Constantes.map102FinishedKey, 1);
			this.LanzarVictoria();
		}
		else
			base.LlegadoACasilla(pers, numCasilla);
	}

	public override void NuevoTurnoNumero(int numTurno)
	{
		// Tested with >= so that if (12,0) is occupied on turn 3, Rogarn is tried again on each
		// later turn until the cell is free.
		if(numTurno >= TURNO_ROGARN && !rogarn && !casillas[Coord2Num(12, 0)].ocupada)
		{
			rogarn = true;
			casillas[Coord2Num(12, 0)] = CargarPJ(12, 0, Constantes.nombrePrefabRogarn, 15, 0);
		}
		base.NuevoTurnoNumero(numTurno);
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		if(escenaTerminada == "Embarcacion_misteriosa")
			Managers.Game().SetState(typeof(MostrandoObjetivoState));
		else if(escenaTerminada == "Rauko_derrota")
			this.ContinueWillDieDespuesConversacion();
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
