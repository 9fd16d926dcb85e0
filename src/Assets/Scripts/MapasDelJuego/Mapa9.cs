/*
 * Runs a 24x24 map with a reach-the-tile goal. Any player character entering cell (5, 22) wins,
 * and killing the last enemy launches the challenge sequence. The death of a Dolian, Lunamaria or
 * Asakim type loses the map. Lelcar's introduction and defeat scenes play around the combat and
 * death flow as in the other maps. Only the Lelcar flag is saved and restored.
 */
using System;
using System.Xml;
using UnityEngine;

[Serializable]
public class Mapa9 : Mapa
{
	/// <summary>
	/// Set on the first combat involving Lelcar so Lelcar2_presentacion plays only once per save.
	/// </summary>
	private bool habloLelcar;

// ----------

	public Mapa9 () : base ()
	{
	
	}
	
	
	public override void Guardar (XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute ("habloLelcar", this.habloLelcar.ToString ());
	}
	
	
	public static void Precargar (XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa9_habloLelcar = Boolean.Parse (mapaNode.GetAttribute ("habloLelcar"));
	}
	
	
	public override void CargarDatosExtras (GuardadoTemp guardadoTemp)
	{
		this.habloLelcar = guardadoTemp.mapa9_habloLelcar;
	}

// ----------

	public override void Init (Escenario escenario)
	{
		this.numFilas = 24;
		this.numColumnas = 24;
	
		base.Init(escenario);

		this.lectorMapas.LoadXml (9);
	
		this.ConstructorEscenario ();
	}
	
	
	public override void DidDie (Personaje pers)
	{
		// The zero-enemy check comes first, so a death that leaves no enemies launches the
		// challenge before the defeat types are checked.
		if (this.escenario.GetNumeroPNJs () == 0)
			this.LanzarDesafioCompletado ();
		
		else if (pers.tipoPersonaje == "Dolian" || pers.tipoPersonaje == "Lunamaria" || pers.tipoPersonaje == "Asakim")
			this.LanzarDerrota ();
		
		else
			base.DidDie (pers);
	}

	
	public override void LlegadoACasilla (Personaje pers, int numCasilla)
	{
		// Only units whose tipoCasilla is PJ win by entering the goal cell; enemies stepping there
		// go to the base handler.
		if (numCasilla == this.Coord2Num (5, 22) && pers.tipoCasilla == ETipoCasilla.PJ)
			this.LanzarVictoria ();
		
		else
			base.LlegadoACasilla (pers, numCasilla);
	}
	
	
	public override void ContinuarDesafioCompletado ()
	{
		this.ContinueDidDieDespuesConversacion ();
	}
	
	
	public override void WillStartCombat (Personaje atacante, Personaje defensor)
	{
		// The first Lelcar combat plays the introduction and returns; the conversation end resumes
		// the combat instead of ContinuarCombate being posted here.
		if (!this.habloLelcar)
			if (defensor.nombre == "Lelcar" || atacante.nombre == "Lelcar")
			{
				this.habloLelcar = true;
				this.CargarConversacion ("Lelcar2_presentacion");
			
				return;
			}
			
		Managers.Notification ().PostNotification (this, "ContinuarCombate");
	}
	
	
	public override void WillDie (Personaje pers)
	{
		if (pers.nombre == "Lelcar")
			this.CargarConversacion ("Lelcar2_derrota");
		else
			base.WillDie (pers);
	}

	
	public override void DidFinishConversation (string escenaTerminada)
	{
		if (escenaTerminada == "Lelcar2_presentacion")
		{
			this.ContinuarCombateDespuesConversacion ();
		
		} else if (escenaTerminada == "Lelcar2_derrota")
		{
			this.ContinueWillDieDespuesConversacion ();
		
		} else
			base.DidFinishConversation (escenaTerminada);
	}
}
