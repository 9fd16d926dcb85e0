/*
 * Runs a 24x24 survival map. From turn 3, on every odd turn, it tries to place up to six enemy
 * reinforcements at fixed or randomly shifted cells with second coordinate 0, stopping at
 * maxRefuerzos. It declares victory when the scenario's turn count reaches TURNO_SUPERVIVENCIA.
 * Two turns before that, the Forja_de_almas conversation plays; when it ends, Dolian's anima is
 * unlocked and every player character is fully healed. On save the Lelcar flag and the
 * reinforcement counter are written by Guardar, read into GuardadoTemp by the static Precargar and
 * copied back by CargarDatosExtras, so all three must use the same attribute names.
 */
using System;
using System.Xml;
using UnityEngine;

[Serializable]
public class Mapa7 : Mapa
{
	/// <summary>
	/// Turn on which NuevoTurnoNumero calls LanzarVictoria; the conversation fires two turns
	/// earlier, so with 12 it plays on turn 10.
	/// </summary>
	public int TURNO_SUPERVIVENCIA;
	/// <summary>
	/// Cap on refuerzos; any spawn is skipped once the counter reaches this value.
	/// </summary>
	public int maxRefuerzos;
	
	/// <summary>
	/// Incremented per spawned unit and decremented in DidDie per dead SOLDADO, so the budget
	/// refills as soldiers fall and more than 21 units can appear over a game.
	/// </summary>
	public int refuerzos;
	
	/// <summary>
	/// Set on the first combat involving Lelcar so the introduction plays only once, including
	/// across a save and reload.
	/// </summary>
	private bool habloLelcar;
	
	/// <summary>
	/// Scratch level for the next spawned unit, recomputed before each CargarPNJ call; it is not
	/// saved.
	/// </summary>
	private int nivel;

// ----------

	public Mapa7 () : base ()
	{
		this.TURNO_SUPERVIVENCIA = 12;
		this.maxRefuerzos = 21;
	}

	public override void Guardar (XmlElement mapaNode, XmlDocument xmlDoc)
	{
		// These attribute names must match the ones Precargar reads back.
		mapaNode.SetAttribute ("habloLelcar", this.habloLelcar.ToString ());
		mapaNode.SetAttribute ("refuerzos", this.refuerzos.ToString ());
	}
	
	
	public static void Precargar (XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		// Boolean.Parse and int.Parse throw if the attribute is absent or not parseable, so
		// loading an older save without these attributes fails here.
		guardadoTemp.mapa7_habloLelcar = Boolean.Parse (mapaNode.GetAttribute ("habloLelcar"));
		guardadoTemp.mapa7_refuerzos = int.Parse (mapaNode.GetAttribute ("refuerzos"));
	}
	
	
	public override void CargarDatosExtras (GuardadoTemp guardadoTemp)
	{
		this.habloLelcar = guardadoTemp.mapa7_habloLelcar;
		this.refuerzos = guardadoTemp.mapa7_refuerzos;
	}

// ----------

	public override void Init (Escenario escenario)
	{
		// The grid size is set before base.Init, then layout 7 is loaded and ConstructorEscenario
		// builds the scene; every map shown keeps this order.
		this.numFilas = 24;
		this.numColumnas = 24;
	
		base.Init(escenario);

		this.lectorMapas.LoadXml (7);
	
		this.ConstructorEscenario ();
	}
	
	
	public override void DidDie (Personaje pers)
	{
		// Counting down per soldier death is what lets NuevoTurnoNumero spawn again after the cap
		// was reached.
		if (pers.grado == EGradoMilitar.SOLDADO)
			this.refuerzos--;
		
		// Defeat is decided by tipoPersonaje, while the challenge needs both the prefab name
		// Lelcar and the JEFE grade; any other death goes to base.DidDie.
		if (pers.tipoPersonaje == "Dolian" || pers.tipoPersonaje == "Laocorn")
			this.LanzarDerrota ();
		else if (pers.nombrePrefab == "Lelcar" && pers.grado == EGradoMilitar.JEFE)
			this.LanzarDesafioCompletado ();
		else
			base.DidDie (pers);
	}
	
	
	public override void NuevoTurnoNumero (int numTurno)
	{
		// Spawns happen on turns 3, 5, 7, 9 and 11; turn 4 is skipped because 4 % 2 is 0.
		if (numTurno >= 3 && numTurno%2 != 0) 
		{
			// Each of the six slots is tried in order and needs a free cell and room under the
			// cap, so when the cap is hit midway, the later slots get nothing that turn.
			if (!this.casillas [this.Coord2Num (2, 0)].ocupada && this.refuerzos < this.maxRefuerzos) 
			{
				if (Managers.Loader ().IsHardDifficult ())
					this.nivel = 7;
				else
					this.nivel = 5;

				this.casillas [this.Coord2Num (2, 0)] = this.CargarPNJ (2, 0, "ConquistadorL", this.nivel, 0, "Esperar Turnos", string.Empty, numTurno + 1, 0);
				this.refuerzos++;
			}

			if (!this.casillas [this.Coord2Num (21, 0)].ocupada && this.refuerzos < this.maxRefuerzos) 
			{
				if (Managers.Loader ().IsHardDifficult ())
					this.nivel = 7;
				else
					this.nivel = 5;

				this.casillas [this.Coord2Num (21, 0)] = this.CargarPNJ (21, 0, "ConquistadorM", this.nivel, 0, "Esperar Turnos", string.Empty, numTurno + 1, 0);
				this.refuerzos++;
			}

			// Random.Range with int arguments excludes the upper bound, so r is -1, 0 or 1 and
			// this slot lands on 4, 5 or 6.
			int r = UnityEngine.Random.Range (-1, 2);

			if (!this.casillas [this.Coord2Num (5 + r, 0)].ocupada && this.refuerzos < this.maxRefuerzos) 
			{
				if (Managers.Loader ().IsHardDifficult ())
					this.nivel = 7;
				else
					this.nivel = 5;

				this.casillas [this.Coord2Num (5 + r, 0)] = this.CargarPNJ (5 + r, 0, "BerserkerH", this.nivel, 0, "Esperar Turnos", string.Empty, numTurno + 1, 0);
				this.refuerzos++;
			}
			
			r = UnityEngine.Random.Range (-1, 2);
			
			if (!this.casillas [this.Coord2Num (18 + r, 0)].ocupada && this.refuerzos < this.maxRefuerzos) 
			{
				// PaladinE here and KenseiC below spawn at levels 10 or 7, while the other units
				// get 7 or 5.
				if (Managers.Loader ().IsHardDifficult ())
					this.nivel = 10;
				else
					this.nivel = 7;

				this.casillas [this.Coord2Num (18 + r, 0)] = this.CargarPNJ (18 + r, 0, "PaladinE", this.nivel, 0, "Esperar Turnos", string.Empty, numTurno + 1, 0);
				this.refuerzos++;
			}

			r = UnityEngine.Random.Range (-1, 2);
			
			if (!this.casillas [this.Coord2Num (9 + r, 0)].ocupada && this.refuerzos < this.maxRefuerzos) 
			{
				if (Managers.Loader ().IsHardDifficult ())
					this.nivel = 7;
				else
					this.nivel = 5;

				this.casillas [this.Coord2Num (9 + r, 0)] = this.CargarPNJ (9 + r, 0, "ExploradoraA", this.nivel, 0, "Esperar Turnos", string.Empty, numTurno + 1, 0);
				this.refuerzos++;
			}
			
			r = UnityEngine.Random.Range (-1, 2);
			
			if (!this.casillas [this.Coord2Num (15 + r, 0)].ocupada && this.refuerzos < this.maxRefuerzos) 
			{
				if (Managers.Loader ().IsHardDifficult ())
					this.nivel = 7;
				else
					this.nivel = 5;

				this.casillas [this.Coord2Num (15 + r, 0)] = this.CargarPNJ (15 + r, 0, "HechiceroF", this.nivel, 0, "Esperar Turnos", string.Empty, numTurno + 1, 0);
				this.refuerzos++;
			}
			
			r = UnityEngine.Random.Range (-1, 2);
			
			if (!this.casillas [this.Coord2Num (12 + r, 0)].ocupada && this.refuerzos < this.maxRefuerzos) 
			{
				if (Managers.Loader ().IsHardDifficult ())
					this.nivel = 10;
				else
					this.nivel = 7;

				this.casillas [this.Coord2Num (12 + r, 0)] = this.CargarPNJ (12 + r, 0, "KenseiC", this.nivel, 0, "Esperar Turnos", string.Empty, numTurno + 1, 0);
				this.refuerzos++;
			}
		}
		
		// These checks use the scenario's turn counter rather than numTurno. Both special cases
		// skip base.NuevoTurnoNumero; the conversation path resumes the turn later through
		// ContinueDespuesNuevoTurno.
		if (this.escenario.GetNumTurnoActual () == this.TURNO_SUPERVIVENCIA - 2)
			this.CargarConversacion ("Forja_de_almas");
		else if (this.escenario.GetNumTurnoActual () == this.TURNO_SUPERVIVENCIA)
			this.LanzarVictoria ();
		else
			base.NuevoTurnoNumero (numTurno);
	}
	
	
	/// <summary>
	/// Restores vitality to its maximum and shows the healed amount; for example, 12 left of 30
	/// shows 18. The effect runs as a coroutine started on the scenario.
	/// </summary>
	private void Curacion (Personaje pers)
	{
		int vidaSanada = pers.vitalidad - pers.vitalidadActual;
		pers.vitalidadActual = pers.vitalidad;
	
		this.escenario.StartCoroutine (this.escenario.GetGestorGameObjects ().CrearSanar (vidaSanada, pers));
	}
	
	
	public override void ContinuarDesafioCompletado ()
	{
		this.ContinueDidDieDespuesConversacion ();
	}
	
	
	public override void WillStartCombat (Personaje atacante, Personaje defensor)
	{
		// On the first combat with Lelcar on either side, the introduction plays and the method
		// returns without posting ContinuarCombate. DidFinishConversation then resumes the combat,
		// and every other combat posts ContinuarCombate directly.
		if (!this.habloLelcar)
			if (defensor.nombre == "Lelcar" || atacante.nombre == "Lelcar")
			{
				this.habloLelcar = true;
				this.CargarConversacion ("Lelcar1_presentacion");
			
				return;
			}
			
		Managers.Notification ().PostNotification (this, "ContinuarCombate");
	}
	
	
	public override void WillDie (Personaje pers)
	{
		// Matched by nombre, while DidDie matches Lelcar by nombrePrefab; the death resumes
		// through ContinueWillDieDespuesConversacion.
		if (pers.nombre == "Lelcar")
			this.CargarConversacion ("Lelcar1_derrota");
		else
			base.WillDie (pers);
	}

	
	public override void DidFinishConversation (string escenaTerminada)
	{
		if (escenaTerminada == "Lelcar1_presentacion")
		{
			this.ContinuarCombateDespuesConversacion ();
		
		} else if (escenaTerminada == "Lelcar1_derrota")
		{
			this.ContinueWillDieDespuesConversacion ();
		
		} else if (escenaTerminada == "Forja_de_almas")
		{
			// Linear search by name; if no PJ is named Dolian, miPersonaje ends as the last PJ, or
			// stays null when the list is empty, and that value is passed on.
			Personaje miPersonaje = null;
		
			for (int i = 0; i < this.escenario.GetPJs().Count; i++)
			{
				miPersonaje = this.escenario.GetPJs()[i] as Personaje;
				
				if (miPersonaje.nombre == "Dolian")
					break;
			}
			
			this.escenario.DesbloquearAnima (miPersonaje);
		
			// Heals every PJ, then resumes the turn that NuevoTurnoNumero paused for the
			// conversation.
			for (int j = 0; j < this.escenario.GetPJs().Count; j++)
			{
				this.Curacion (this.escenario.GetPJs()[j] as Personaje);
				
				Personaje vPersonaje = this.escenario.GetPJs()[j] as Personaje;
				Debug.Log ("nombre:" + vPersonaje.nombre);
			}
			
			this.ContinueDespuesNuevoTurno ();
			
		} else
			base.DidFinishConversation (escenaTerminada);
	}
}
