/*
 * Runs the scripted events of a 24x24 map whose boss fight takes one of two paths, chosen by the
 * providencia flag that Init copies from the EstadoPartida object. Without the flag, killing the
 * boss Alexander wins the game. With it, a combat that leaves a boss at a quarter of its vitality
 * or less plays "Relampago_del_juicio". That scene removes every non-player character, spawns a
 * Providence boss where the boss stood and drops each player character to 1 vitality. A later
 * "Renacimiento" scene heals the party before the final fight. The combat and death hooks pick a
 * conversation, and DidFinishConversation resumes play by scene name.
 */
using System.Xml;

[System.Serializable]
public class Mapa15 : Mapa
{
	/// <summary>
	/// Chooses between the two boss paths. Init overwrites it from the game-state object, and
	/// DidDie, DidFinishCombat, WillStartCombat and WillDie all branch on it.
	/// </summary>
	private bool providencia;
	private bool habloAlexander;
	private bool habloProvidence;
	/// <summary>
	/// Set once a combat leaves a boss low enough, so the transformation into Providence can happen
	/// only once.
	/// </summary>
	private bool relampago;
	private bool renacimiento;
	
	/// <summary>
	/// Boss cell recorded in DidFinishCombat and used when "Relampago_del_juicio" ends to place
	/// Providence; Guardar does not write these coordinates.
	/// </summary>
	int _posAlexanderX;
	int _posAlexanderY;
	
	public  Mapa15() : base()
	{
	}
	
	/// <summary>
	/// Writes each flag as the bool's string form, under attribute names that Precargar must read
	/// back exactly.
	/// </summary>
	override public void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("providencia", providencia.ToString());
		mapaNode.SetAttribute("habloAlexander", habloAlexander.ToString());
		mapaNode.SetAttribute("habloProvidence", habloProvidence.ToString());
		mapaNode.SetAttribute("renacimiento", renacimiento.ToString());
		mapaNode.SetAttribute("relampago", relampago.ToString());
	}
	
	/// <summary>
	/// A save that lacks any of these attributes makes bool.Parse throw, because GetAttribute then
	/// returns an empty string.
	/// </summary>
	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa15_providencia = bool.Parse(mapaNode.GetAttribute("providencia"));
		guardadoTemp.mapa15_habloAlexander = bool.Parse(mapaNode.GetAttribute("habloAlexander"));
		guardadoTemp.mapa15_habloProvidence = bool.Parse(mapaNode.GetAttribute("habloProvidence"));
		guardadoTemp.mapa15_renacimiento = bool.Parse(mapaNode.GetAttribute("renacimiento"));
		guardadoTemp.mapa15_relampago = bool.Parse(mapaNode.GetAttribute("relampago"));
	}
		
	/// <summary>
	/// Second loading step: copies the values Precargar staged in GuardadoTemp into this map's
	/// fields.
	/// </summary>
	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		providencia = guardadoTemp.mapa15_providencia;
		habloAlexander = guardadoTemp.mapa15_habloAlexander;
		habloProvidence = guardadoTemp.mapa15_habloProvidence;
		relampago = guardadoTemp.mapa15_relampago;
		renacimiento = guardadoTemp.mapa15_renacimiento;
	}
	
	override public void Init(Escenario escenario)
	{
		// The grid size is assigned before base.Init, and the layout for map 15 is loaded before
		// ConstructorEscenario runs.
		numFilas = 24;
        numColumnas = 24;
        base.Init(escenario);
        lectorMapas.LoadXml(15);
		ConstructorEscenario();
		
		// Falls back to the "(Clone)" name Unity gives to instantiated copies of the object.
		var estadoPartidaObject = UnityEngine.GameObject.Find("EstadoPartida");
		if (estadoPartidaObject == null)
			estadoPartidaObject = UnityEngine.GameObject.Find("EstadoPartida(Clone)");
		EstadoPartida estadoPartida = (EstadoPartida)estadoPartidaObject.GetComponent("EstadoPartida");
		providencia = estadoPartida.desbloqueadoTrueAlexander;
	}
	
	/// <summary>
	/// A wipe of the player characters is checked first, so it counts as a defeat even when the
	/// boss dies in the same event. Each boss win sets the finished-game key in PlayerPrefs. The
	/// Providence win, only on the providencia path, also unlocks the secret ending and marks the
	/// challenge complete. Any other death posts "ContinueDidDie".
	/// </summary>
	override public void DidDie(Personaje pers)
	{
		if (escenario.GetNumeroPJs() == 0)
		{
			LanzarDerrota();
		}
		else if (pers.nombrePrefab == "Alexander" && pers.grado == EGradoMilitar.JEFE && !providencia)
		{
			UnityEngine.PlayerPrefs.SetInt(Constantes.gameFinishedKey, 1);
			LanzarVictoria();
		}
		else if ((pers.nombrePrefab == "Providence" || pers.nombrePrefab == "ProvidenceHard") && pers.grado == EGradoMilitar.JEFE && providencia)
		{
			var estadoPartidaObject = UnityEngine.GameObject.Find("EstadoPartida");
			if (estadoPartidaObject == null)
				estadoPartidaObject = UnityEngine.GameObject.Find("EstadoPartida(Clone)");
			EstadoPartida estadoPartida = (EstadoPartida)estadoPartidaObject.GetComponent("EstadoPartida");
			estadoPartida.endingSecretoDesbloqueado = true;
			desafioCompletado = true;
			UnityEngine.PlayerPrefs.SetInt(Constantes.gameFinishedKey, 1);
			LanzarVictoria();
		}
		else
		{
			Managers.Notification().PostNotification(this, "ContinueDidDie");
		}
	}
	
	/// <summary>
	/// First restores every player character to full vitality, then calls DesbloquearAnima for the
	/// four characters named in the check.
	/// </summary>
	void Resurreccion()
	{
		for(int i = 0; i < escenario.GetPJs().Count; i++)
                {
				    Curacion((Personaje) escenario.GetPJs()[i]);
                }
			
	    Personaje p = null;
        for(int i = 0; i < escenario.GetPJs().Count; i++)
        {
            p = ((Personaje) escenario.GetPJs()[i]);
            if (p.nombre == "Dolian" ||
                p.nombre == "Lunamaria" ||
                p.nombre == "Asakim" ||
                p.nombre == "Zanaah")
            {
                escenario.DesbloquearAnima (p);
            }
        }
    }
	
    
	/// <summary>
	/// The healed amount is the vitality that is missing. For example, vitalidad 120 and
	/// vitalidadActual 45 give cura 75, which is passed to the heal effect.
	/// </summary>
	public void Curacion(Personaje pers)
	{
        int cura = pers.vitalidad - pers.vitalidadActual;
        pers.vitalidadActual = pers.vitalidad;
		escenario.StartCoroutine(escenario.GetGestorGameObjects().CrearSanar(cura,pers));
	}
	
	/// <summary>
	/// Plays the lightning effect, sets the unit to 1 vitality and refreshes the health bar on the
	/// GameObject found through pers.identificador.
	/// </summary>
	public void Limite1(Personaje pers)
	{
        escenario.StartCoroutine(escenario.GetGestorGameObjects().CrearRelampagoInicial(pers));
		
        UnityEngine.GameObject go = (UnityEngine.GameObject) escenario.GetPersonajes()[pers.identificador];
        BarraDeVida bvida = (BarraDeVida) go.GetComponent("BarraDeVida");
        pers.vitalidadActual = 1;
        bvida.actualizarVida();
    }

	/// <summary>
	/// The attacker is taken if both units are JEFE. Integer division sets the threshold: with
	/// vitalidad 180, 180/4 is 45, so the test passes at 44 or below. Any JEFE that meets it
	/// triggers the scene.
	/// </summary>
	override public void DidFinishCombat(Personaje atacante, Personaje defensor)
	{
		Personaje jefeHabilidadEspecial = null;
		if (atacante.grado == EGradoMilitar.JEFE)
			jefeHabilidadEspecial = atacante;
		else if (defensor.grado == EGradoMilitar.JEFE)
			jefeHabilidadEspecial = defensor;
		if (jefeHabilidadEspecial != null && jefeHabilidadEspecial.vitalidadActual+1 <= jefeHabilidadEspecial.vitalidad/4 && providencia && !relampago)		
		{
			_posAlexanderX = jefeHabilidadEspecial.x;
			_posAlexanderY = jefeHabilidadEspecial.y;
			relampago = true;
			// "CombateTerminado" is not posted on this branch. The end of the
			// "Relampago_del_juicio" conversation posts it or finishes the AI turn instead.
			CargarConversacion("Relampago_del_juicio");
		}
		else
		    Managers.Notification().PostNotification(this, "CombateTerminado");
	}

	override public void ContinuarDesafioCompletado() { TerminarCombateDespuesConversacion(); }
	
	/// <summary>
	/// The branches are tested in order. The first, Alexander's introduction, is blocked once
	/// relampago is set. After that, any combat plays "Renacimiento" until its end sets
	/// renacimiento. Only then can the Providence introduction play.
	/// </summary>
	override public void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		if (!habloAlexander && (defensor.nombre == "Alexander" || atacante.nombre == "Alexander") && !relampago)
		{
			habloAlexander = true;
			CargarConversacion("Alexander_presentacion");
		}
		else if (relampago && !renacimiento && providencia)
		{
			CargarConversacion("Renacimiento");
		}
		else if (!habloProvidence && (defensor.nombre == "Alexander" || atacante.nombre == "Alexander") &&
			providencia && relampago && renacimiento)
		{
			habloProvidence = true;
			CargarConversacion("Providence_presentacion");
		}
		else
		    Managers.Notification().PostNotification(this, "ContinuarCombate");
	}

	/// <summary>
	/// On the providencia path before renacimiento, Alexander's death gets no conversation and goes
	/// to base.WillDie.
	/// </summary>
	override public void WillDie(Personaje pers)
	{
		if (pers.nombre == "Alexander")
		{
			if (!providencia)
			{
				CargarConversacion("Alexander_derrota");
			}
		    else if (providencia && renacimiento)
			{
				CargarConversacion("Providence_derrota");
			}
		    else
		    	base.WillDie(pers);
		}
		else
		    base.WillDie(pers);
	}

	override public void DidFinishConversation(string escenaTerminada)
	{
		if (escenaTerminada == "Alexander_presentacion")
		{
			ContinuarCombateDespuesConversacion();
		}
		else if (escenaTerminada == "Alexander_derrota")
		{
			ContinueWillDieDespuesConversacion();
		}
		else if (escenaTerminada == "Providence_presentacion")
		{
			ContinuarCombateDespuesConversacion();
		}
		else if (escenaTerminada == "Providence_derrota")
		{
			ContinueWillDieDespuesConversacion();
		}
		else if (escenaTerminada == "Relampago_del_juicio")
        {
            // The loop keeps taking the first entry, so it ends only if BorrarPersonaje removes
            // that unit from GetPNJs.
            Personaje p = null;
            while (escenario.GetPNJs().Count > 0)
            {
                p = (Personaje) escenario.GetPNJs()[0];
                Managers.Muertos().BorrarPersonaje(p);
            }
            Managers.Muertos().Limpiar();
			// Both branches use the same parameters; only the prefab changes with difficulty.
			if (Managers.Loader().IsHardDifficult())
            	casillas[Coord2Num(_posAlexanderX,_posAlexanderY)] = CargarPNJ(_posAlexanderX,_posAlexanderY, "ProvidenceHard", 30, 180, "Perseguir", "", 0, 0);
			else
				casillas[Coord2Num(_posAlexanderX,_posAlexanderY)] = CargarPNJ(_posAlexanderX,_posAlexanderY, "Providence", 30, 180, "Perseguir", "", 0, 0);
            for(int i = 0; i < escenario.GetPJs().Count; i++)
            { 
                Limite1((Personaje) escenario.GetPJs()[i]); 
			}	
            // On the player's turn, this restores the attacking state and posts the
            // "CombateTerminado" that DidFinishCombat held back. Otherwise the AI turn is ended.
            if (escenario.turnos.quienJuega == ETurno.PJ)
            {
			    ((FSM) Managers.Game()).SetState (typeof (AtacandoState));
				Managers.Notification().PostNotification(this, "CombateTerminado");
			}
			else
            {
                Managers.IA().FinishIA();
			}
        }
		else if (escenaTerminada == "Renacimiento")
        {
            // The flag is set before healing so that WillStartCombat stops choosing "Renacimiento"
            // again.
            renacimiento = true;
            Resurreccion();
			ContinuarCombateDespuesConversacion();
        }
		else if (escenaTerminada == "Rauko_derrota")
		{
			ContinueWillDieDespuesConversacion();
		}
		else
		{
			base.DidFinishConversation(escenaTerminada);
		}
	}
}
