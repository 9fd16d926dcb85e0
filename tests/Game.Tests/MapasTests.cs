using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

public class MapasTests
{
	/// <summary>
	/// Both loops are bounded at 20 so a conversation that never opens or never closes cannot hang
	/// the test. The first waits up to 20 seconds for a conversation to start. The second clicks
	/// the centre until it ends. The final wait lets the next state take over.
	/// </summary>
	internal static void TerminarConversacion(Player player)
	{
		for (int i = 0; i < 20 && !(Managers.Game().State() is ConversacionState); i++)
			player.Run("wait 1");
		for (int i = 0; i < 20 && Managers.Game().State() is ConversacionState; i++)
			player.Run("click 512 384");
		player.Run("wait 2");
	}

	// Un mapa abierto con --scene, con el objetivo ya cerrado.
	internal static Player EmpezarMapa(int numero, out Escenario escenario)
	{
		string datos = Path.Combine(Path.GetTempPath(), "mapas-tests");
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		var player = new Player("--lang", "esp", "--scene", "Mapa" + numero, "--data", datos);
		// The map always opens on its objective. One click closes it and leaves the player in
		// control.
		MapasExtraTests.Esperar<MostrandoObjetivoState>(player);
		player.Run("click 512 384");
		escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		return player;
	}

	// Lo jugado antes: el personaje llega a (x,y) con el movimiento del juego (Movimiento.Mover, por el camino que busca).
	internal static void Llevar(Player player, Personaje pers, int x, int y)
	{
		Escenario escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		// Runs the game's own path-finding movement as a coroutine on the Escenario rather than
		// teleporting, so arrival rules fire as in play.
		escenario.StartCoroutine(((Movimiento)escenario.GetComponent(typeof(Movimiento))).Mover(pers, escenario.Coord2Num(x, y)));
		// Polls for up to 60 half-second waits. If the character never arrives it returns quietly,
		// and the caller's assertions catch that.
		for (int i = 0; i < 60 && (pers.x != x || pers.y != y); i++)
			player.Run("wait 0.5");
	}

	// El PJ de la casilla pj camina a destino y ataca al de objetivo ("x y"); pasa las conversaciones que salgan hasta
	// que el juego vuelve a esperar al jugador, da la victoria o la derrota, o muestra otra vez el objetivo.
	internal static void Atacar(Player player, string pj, string destino, string objetivo)
	{
		// The order of the UI steps matters: select the PJ, pick the destination, choose attack,
		// pick the target, confirm. When pj equals destino the attacker strikes from where it
		// stands.
		foreach (string orden in new[] { "cell " + pj, "cell " + destino, "press accion_atacar", "cell " + objetivo, "press ok" })
			player.Run(orden);
		// Clicks through any conversation and otherwise waits. It stops at the first state that
		// hands control back or ends or restarts the map, with at most 60 steps.
		for (int i = 0; i < 60 && !(Managers.Game().State() is NadaSeleccionadoState or VictoriaState or DerrotaState or MostrandoObjetivoState); i++)
			player.Run(Managers.Game().State() is ConversacionState ? "click 512 384" : "wait 0.5");
	}

	// El tutorial (mapa 69) sobre el tablero de Xml/Mapas/mapa69: Dolian camina, ataca a Laocorn, se defiende y pasa
	// el turno; Laocorn le alcanza y le golpea, y ese combate da la victoria.
	[Fact]
	public void ElTutorialSeGanaCuandoLaocornGolpeaADolian()
	{
		// Does not go through EmpezarMapa: the tutorial is driven straight into its conversations,
		// and the data directory is not cleared.
		var player = new Player("--lang", "esp", "--scene", "Mapa69", "--data", Path.Combine(Path.GetTempPath(), "mapas-tests"));
		player.Run("wait 1");
		Escenario escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		Assert.Equal("Dolian", ((Personaje)escenario.casillas[escenario.Coord2Num(5, 9)]).nombre);
		Assert.Equal("Laocorn", ((Personaje)escenario.casillas[escenario.Coord2Num(11, 9)]).nombre);

		TerminarConversacion(player);
		Assert.IsType<TutorialMovimiento1State>(Managers.Game().State());
		player.Run("cell 5 9");
		player.Run("cell 9 9");
		player.Run("press accion_caminar");
		TerminarConversacion(player);
		Assert.IsType<TutorialAtaque1State>(Managers.Game().State());
		player.Run("cell 9 9");
		player.Run("cell 10 9");
		player.Run("press accion_atacar");
		player.Run("cell 11 9");
		player.Run("press ok");
		TerminarConversacion(player);
		Assert.IsType<TutorialDefensa1State>(Managers.Game().State());
		player.Run("cell 10 9");
		player.Run("cell 6 9");
		player.Run("press accion_defensa");
		TerminarConversacion(player);
		Assert.IsType<TutorialTurno1State>(Managers.Game().State());
		player.Run("press newTurn");
		// Gives the enemy turn time for Laocorn to reach Dolian and strike.
		player.Run("wait 15");

		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 0: si cae el joven Dolian (con 1 de vida, por el contraataque del Conquistador que se le acerca) el mapa
	// pone su propia conversacion, Joven_Dolian_derrota, y despues la derrota.
	[Fact]
	public void ElMapa0SePierdeSiCaeElJovenDolian()
	{
		Escenario escenario;
		var player = EmpezarMapa(0, out escenario);
		Llevar(player, escenario.GetPersonaje(4, 7), 5, 3);
		// With 1 point of vitality the Conquistador's counterattack is enough to bring him down.
		escenario.GetPersonaje(5, 2).vitalidadActual = 1;
		Atacar(player, "5 2", "5 2", "5 3");
		Assert.Equal("Joven_Dolian_derrota", Managers.Loader().EscenaConversacion());
		Assert.IsType<DerrotaState>(Managers.Game().State());
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 1: Laocorn ataca a Rassar (con 1 de vida): Rassar_derrota y la victoria; el desafio
	// (todos los enemigos muertos) no se cumple porque quedan dos.
	[Fact]
	public void ElMapa1SeGanaCuandoCaeRassar()
	{
		Escenario escenario;
		var player = EmpezarMapa(1, out escenario);
		Personaje rassar = escenario.GetPersonaje(8, 11);
		Llevar(player, rassar, 8, 4);
		// Set after the move so that only the coming attack has to kill him.
		rassar.vitalidadActual = 1;
		Atacar(player, "8 3", "8 3", "8 4");
		Assert.Equal("Rassar_derrota", Managers.Loader().EscenaConversacion());
		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.False(escenario.mapa.desafioCompletado);
	}

	// Mapa 2: un PNJ (Willgut) en la salida (9,17) no cuenta; Laocorn al llegar a (8,17) gana el mapa.
	[Fact]
	public void ElMapa2SeGanaCuandoUnPJLlegaALaSalida()
	{
		Escenario escenario;
		var player = EmpezarMapa(2, out escenario);
		Llevar(player, escenario.GetPersonaje(9, 14), 9, 17);
		// An NPC on the exit leaves the game waiting for the player, so it is not a victory.
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Llevar(player, escenario.GetPersonaje(8, 1), 8, 17);
		Assert.IsType<VictoriaState>(Managers.Game().State());
	}

	// Mapa 3: al atacar al falso Logus (Falso_Logus_presentacion) queda en su casilla Harrimen, que al huir a la
	// esquina (17,16) hace perder el mapa; en (17,15) aun no.
	[Fact]
	public void ElMapa3SePierdeSiHarrimenHuyeAUnaEsquina()
	{
		Escenario escenario;
		var player = EmpezarMapa(3, out escenario);
		Llevar(player, escenario.GetPersonaje(8, 10), 8, 2);
		Atacar(player, "8 1", "8 1", "8 2");
		Assert.Equal("Falso_Logus_presentacion", Managers.Loader().EscenaConversacion());
		Personaje harrimen = escenario.GetPersonaje(8, 2);
		Assert.Equal("Harrimen", harrimen.nombrePrefab);
		Llevar(player, harrimen, 17, 15);
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Llevar(player, harrimen, 17, 16);
		Assert.IsType<DerrotaState>(Managers.Game().State());
	}

	// Mapa 4: caidos antes los otros tres enemigos (por MuertosManager, como tras sus combates), Dolian mata al
	// ultimo: Traicion, y empieza la emboscada (subParte 2): los PJs vuelven a su sitio, Karst y los soldados
	// aparecen, la salida (8,17) se marca y se muestra otra vez el objetivo.
	[Fact]
	public void ElMapa4TrasLaTraicionEmpiezaLaEmboscada()
	{
		Escenario escenario;
		var player = EmpezarMapa(4, out escenario);
		Personaje conquistador = escenario.GetPersonaje(7, 14);
		// Registered and checked exactly as after combats, so the Conquistador is the last enemy
		// left when Dolian attacks.
		foreach (Personaje pnj in escenario.GetPNJs())
			if (pnj != conquistador)
				Managers.Muertos().AgregarPersonajeMuerto(pnj);
		Managers.Muertos().ComprobarPersonajesMuertos();
		Llevar(player, conquistador, 9, 9);
		conquistador.vitalidadActual = 1;
		Atacar(player, "9 8", "9 8", "9 9");
		Assert.Equal("Traicion", Managers.Loader().EscenaConversacion());

		Assert.IsType<MostrandoObjetivoState>(Managers.Game().State());
		Assert.Equal(2, escenario.mapa.subParte);
		Assert.Equal("Laocorn", escenario.GetPersonaje(9, 7).nombre);
		Assert.Equal("Karst", escenario.GetPersonaje(9, 2).nombre);
		Assert.Equal(11, escenario.GetNumeroPNJs());
		// World position of the exit cell (8,17) once it has been marked.
		Assert.Equal(new Vector3(17, 0.01f, 35), ((Mapa4)escenario.mapa).casillad1.transform.position);
	}

	// Mapa 5: al empezar el turno 16 el mapa se pierde.
	[Fact]
	public void ElMapa5SePierdeAlEmpezarElTurno16()
	{
		Escenario escenario;
		var player = EmpezarMapa(5, out escenario);
		// One below the losing turn: newTurn raises it to 16.
		escenario.turnos.turnoActual = 15;
		player.Run("press newTurn");
		MapasExtraTests.Esperar<DerrotaState>(player);
		Assert.IsType<DerrotaState>(Managers.Game().State());
		Assert.Equal(16, escenario.GetNumTurnoActual());
	}

	// Mapa 6: otro PJ en la salida no cuenta; Lunamaria al llegar a (1,15) gana el mapa, con el desafio cumplido
	// porque siguen los cinco aliados.
	[Fact]
	public void ElMapa6SeGanaCuandoLunamariaLlegaALaSalida()
	{
		Escenario escenario;
		var player = EmpezarMapa(6, out escenario);
		Llevar(player, escenario.GetPersonaje(13, 3), 0, 15);
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Llevar(player, escenario.GetPersonaje(14, 3), 1, 15);
		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.True(escenario.mapa.desafioCompletado);
	}

	// Mapa 7: al empezar el turno 10, Forja_de_almas: Dolian recibe su don de anima y todos sanan del todo; al
	// empezar el turno 12, la victoria.
	[Fact]
	public void ElMapa7ForjaElAlmaDeDolianEnElTurno10YSeGanaEnEl12()
	{
		Escenario escenario;
		var player = EmpezarMapa(7, out escenario);
		PJ dolian = (PJ)escenario.GetPersonaje(11, 19);
		// Low vitality, so the full heal from Forja_de_almas can be seen.
		dolian.vitalidadActual = 1;
		escenario.turnos.turnoActual = 9;
		player.Run("press newTurn");
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Forja_de_almas", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);
		Assert.True(dolian.donAnimaDisponible);
		Assert.Equal(dolian.vitalidad, dolian.vitalidadActual);

		escenario.turnos.turnoActual = 11;
		player.Run("press newTurn");
		MapasExtraTests.Esperar<VictoriaState>(player);
		Assert.IsType<VictoriaState>(Managers.Game().State());
	}

	// Mapa 97 (MapaPruebas3): cada turno nuevo desbloquea el don de anima de Dolian.
	[Fact]
	public void ElMapa97DaElAnimaADolianAlEmpezarElTurno()
	{
		Escenario escenario;
		var player = EmpezarMapa(97, out escenario);
		PJ dolian = (PJ)escenario.GetPersonaje(11, 3);
		Assert.False(dolian.donAnimaDisponible);
		player.Run("press newTurn");
		player.Run("wait 1");
		MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
		Assert.Equal(2, escenario.GetNumTurnoActual());
		Assert.True(dolian.donAnimaDisponible);
	}

	// Mapa 13: Sham muere como tras un combate (MuertosManager) y se pasa Sham_derrota; el observador cuenta los
	// FinishComprobarMuertos.
	static CombateTests.ObservadorMuertos MatarASham(Player player, Personaje sham)
	{
		// The observer is returned so each caller can assert that FinishComprobarMuertos fired
		// exactly once.
		var observador = (CombateTests.ObservadorMuertos)new GameObject("Observador").AddComponent(typeof(CombateTests.ObservadorMuertos));
		Managers.Notification().AddObserver(observador, "FinishComprobarMuertos");
		Managers.Muertos().AgregarPersonajeMuerto(sham);
		Managers.Muertos().ComprobarPersonajesMuertos();
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Sham_derrota", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);
		return observador;
	}

	// Mapa 13 desde una partida guardada en el turno 1 en la que Zanaah llego a (10,17), Sham, con 1 de vida, a (12,19),
	// y otro PJ ya lucho con Sham (sin duelo): al cargarla Zanaah entra en el santuario, suena Santuario_sagrado, recibe
	// su anima y el paseo acaba; cuando luego muere Sham, tras Sham_derrota el mapa sigue (FinishComprobarMuertos).
	[Fact]
	public void ElMapa13SigueCuandoShamMuereDespuesDelSantuario()
	{
		Escenario escenario;
		var player = EmpezarMapa(13, out escenario);
		foreach (string orden in new[] { "press options", "press Guardar", "click 509 223", "press cargar_si" })
			player.Run(orden);
		string guardada = Path.Combine(Path.GetTempPath(), "mapas-tests", "saved0.xml");
		var partida = new XmlDocument();
		partida.Load(guardada);
		foreach (string[] pos in new[] { new[] { "Zanaah", "10", "17" }, new[] { "Sham", "12", "19" } })
		{
			// Edits the first node whose NombrePrefab matches. Zanaah keeps her own
			// VitalidadActual and Sham gets 1.
			var nodo = (XmlElement)partida.SelectSingleNode("//*[@NombrePrefab='" + pos[0] + "']");
			nodo.SetAttribute("PosicionX", pos[1]);
			nodo.SetAttribute("PosicionY", pos[2]);
			nodo.SetAttribute("VitalidadActual", pos[0] == "Sham" ? "1" : nodo.GetAttribute("VitalidadActual"));
		}
		((XmlElement)partida.SelectSingleNode("//*[@duelo]")).SetAttribute("duelo", "False");
		partida.Save(guardada);
		// Reloads the edited file, waits for it, and closes the objective. Zanaah then walks from
		// (10,17) to (11,19), into the sanctuary.
		foreach (string orden in new[] { "press Cancelar", "press options", "press Cargar", "click 509 223", "press cargar_si", "wait 6", "click 512 384", "cell 10 17", "cell 11 19", "press accion_caminar" })
			player.Run(orden);
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Santuario_sagrado", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);

		// Looked up again, so the checks run on the board loaded from the save rather than the one
		// from EmpezarMapa.
		escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Assert.True(((PJ)escenario.GetPersonaje(11, 19)).donAnimaDisponible);
		var observador = MatarASham(player, escenario.GetPersonaje(12, 19));

		Assert.Equal(1, observador.terminados);
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 13: Sham muere en duelo antes de que Zanaah pise el santuario: tras Sham_derrota suena Santuario_sagrado,
	// Schneider queda reclutado y el mapa sigue (FinishComprobarMuertos).
	[Fact]
	public void ShamMuereEnDueloAntesDelSantuarioYElMapa13Sigue()
	{
		Escenario escenario;
		var player = EmpezarMapa(13, out escenario);
		var observador = MatarASham(player, escenario.GetPersonaje(20, 17));
		Assert.Equal("Santuario_sagrado", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);

		Assert.Equal(1, observador.terminados);
		Assert.True(((EstadoPartida)GameObject.Find("EstadoPartida").GetComponent("EstadoPartida")).schneiderReclutado);
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 8: Helena bajo un tercio de vida al acabar un combate desata Corona_solar: Helena sana del todo y Lunamaria
	// recibe su don de anima.
	[Fact]
	public void CoronaSolarSanaAHelenaYDaElAnimaALunamariaEnElMapa8()
	{
		Escenario escenario;
		var player = EmpezarMapa(8, out escenario);
		Personaje helena = escenario.GetPersonaje(12, 18);
		Llevar(player, escenario.GetPersonaje(13, 2), 14, 18);
		// Integer division puts Helena just under a third. For example, vitalidad 30 gives 30/3 -
		// 1 = 9, below 10.
		helena.vitalidadActual = helena.vitalidad / 3 - 1;
		Atacar(player, "14 18", "14 18", "12 18");

		Assert.Equal("Corona_solar", Managers.Loader().EscenaConversacion());
		Assert.Equal(helena.vitalidad, helena.vitalidadActual);
		Assert.True(((PJ)escenario.GetPersonaje(11, 3)).donAnimaDisponible);
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 9: llegar a (5,20) no gana; un PJ que camina hasta (5,22) gana el mapa.
	[Fact]
	public void UnPJQueLlegaA5_22GanaElMapa9()
	{
		Escenario escenario;
		var player = EmpezarMapa(9, out escenario);
		Llevar(player, escenario.GetPersonaje(17, 2), 5, 20);
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		// The last steps are walked with the game's walk command from (5,20), so the victory comes
		// from a normal move.
		player.Run("cell 5 20");
		player.Run("cell 5 22");
		player.Run("press accion_caminar");
		MapasExtraTests.Esperar<VictoriaState>(player);

		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.Equal("Asakim", escenario.GetPersonaje(5, 22).nombre);
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 10: un PJ que llega junto a la celda de Dolian (3,13) le rescata y Dolian entra al tablero. Morfeo derribado
	// mientras es invulnerable no muere: Custodio le sana del todo y el mapa sigue.
	[Fact]
	public void DolianRescatadoYMorfeoSanadoPorCustodioEnElMapa10()
	{
		Escenario escenario;
		var player = EmpezarMapa(10, out escenario);
		Llevar(player, escenario.GetPersonaje(10, 1), 3, 11);
		// Walks into (3,12), the cell next to Dolian's cell (3,13).
		player.Run("cell 3 11");
		player.Run("cell 3 12");
		player.Run("press accion_caminar");
		MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
		Assert.Equal("Dolian", escenario.GetPersonaje(3, 13).nombre);

		Personaje morfeo = escenario.GetPersonaje(12, 21);
		Llevar(player, escenario.GetPersonaje(14, 1), 12, 19);
		// Low enough that the attack would take Morfeo down.
		morfeo.vitalidadActual = 1;
		Atacar(player, "12 19", "12 19", "12 21");
		Assert.Equal("Custodio", Managers.Loader().EscenaConversacion());
		Assert.Equal(morfeo.vitalidad, morfeo.vitalidadActual);
		Assert.Same(morfeo, escenario.GetPersonaje(12, 21));
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 11: un enemigo que llega a una de las casillas guardadas, (15,12), es la derrota.
	[Fact]
	public void UnEnemigoEnUnaCasillaGuardadaEsLaDerrotaEnElMapa11()
	{
		Escenario escenario;
		var player = EmpezarMapa(11, out escenario);
		Personaje kensei = escenario.GetPersonaje(23, 11);
		// Kensei is only brought to (19,12). The enemy turn that newTurn starts carries him on to
		// (15,12).
		Llevar(player, kensei, 19, 12);
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		player.Run("press newTurn");
		MapasExtraTests.Esperar<DerrotaState>(player);

		Assert.IsType<DerrotaState>(Managers.Game().State());
		Assert.Same(kensei, escenario.GetPersonaje(15, 12));
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 12: si Dolian y Laocorn han luchado con Rahal y cae con los siete aliados en pie, es victoria con desafio
	// y Rahal queda reclutado en EstadoPartida.
	[Fact]
	public void RahalQuedaReclutadoSiDolianYLaocornLuchanConElEnElMapa12()
	{
		Escenario escenario;
		var player = EmpezarMapa(12, out escenario);
		Personaje rahal = escenario.GetPersonaje(12, 19);
		Llevar(player, rahal, 11, 4);
		// The first fight runs at full vitality so it cannot end Rahal. Vitality is dropped to 1
		// only before the second fight, so both PJs have fought him.
		Atacar(player, "12 3", "12 4", "11 4");
		rahal.vitalidadActual = 1;
		Atacar(player, "11 3", "11 3", "11 4");

		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.True(escenario.mapa.desafioCompletado);
		Assert.True(((EstadoPartida)GameObject.Find("EstadoPartida").GetComponent(typeof(EstadoPartida))).rahalReclutado);
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 14: Erebo, Keres y Skotos derribados en un mismo turno dejan el tablero (Guardianes_derrota) con el desafio;
	// llegar luego a (11,22) gana el mapa con True Alexander desbloqueado en EstadoPartida.
	[Fact]
	public void LosTresGuardianesDerribadosEnUnTurnoDesbloqueanATrueAlexanderEnElMapa14()
	{
		Escenario escenario;
		var player = EmpezarMapa(14, out escenario);
		int pnjs = escenario.GetNumeroPNJs();
		// Olympia a Erebo, Zeiss a Keres y Dolian a Skotos.
		foreach (int[] p in new[] { new[] { 13, 2, 10, 16, 10 }, new[] { 10, 3, 12, 18, 12 }, new[] { 9, 2, 14, 18, 14 } })
		{
			// Lowered before the attack so each single blow takes its guardian down.
			escenario.GetPersonaje(p[4], 19).vitalidadActual = 1;
			Llevar(player, escenario.GetPersonaje(p[0], p[1]), p[2], p[3]);
			Atacar(player, p[2] + " " + p[3], p[2] + " " + p[3], p[4] + " 19");
		}
		Assert.Equal("Guardianes_derrota", Managers.Loader().EscenaConversacion());
		Assert.True(escenario.mapa.desafioCompletado);
		Assert.Equal(pnjs - 3, escenario.GetNumeroPNJs());

		Llevar(player, escenario.GetPersonaje(12, 2), 11, 22);
		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.True(((EstadoPartida)GameObject.Find("EstadoPartida").GetComponent(typeof(EstadoPartida))).desbloqueadoTrueAlexander);
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 15: sin True Alexander, Alexander derribado es la victoria y deja el juego terminado en PlayerPrefs.
	[Fact]
	public void AlexanderDerribadoGanaElMapa15YTerminaElJuego()
	{
		Escenario escenario;
		var player = EmpezarMapa(15, out escenario);
		Assert.False(PlayerPrefs.HasKey(Constantes.gameFinishedKey));
		Llevar(player, escenario.GetPersonaje(11, 3), 12, 18);
		escenario.GetPersonaje(12, 20).vitalidadActual = 1;
		Atacar(player, "12 18", "12 18", "12 20");

		Assert.Equal("Alexander_derrota", Managers.Loader().EscenaConversacion());
		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.True(PlayerPrefs.HasKey(Constantes.gameFinishedKey));
		Assert.Equal(0, player.Exceptions);
	}

	// El final: la victoria del mapa 15 lleva por Lecciones ... La_boda a los creditos del final y, con un clic en su
	// cierre, al menu principal; con el final secreto en EstadoPartida se anade El_descanso.
	[Fact]
	public void ElFinalLlevaDeLaVictoriaDelMapa15ALosCreditosYAlMenu()
	{
		string[] final = { "Lecciones", "Reflexion", "La_partida", "La_apuesta", "El_contrato", "La_novia", "El_novio", "La_boda" };
		// The same run is made with the secret ending off and on. Each pass restarts map 15 with a
		// cleared data directory.
		foreach (bool secreto in new[] { false, true })
		{
			Escenario escenario;
			var player = EmpezarMapa(15, out escenario);
			((EstadoPartida)GameObject.Find("EstadoPartida").GetComponent(typeof(EstadoPartida))).endingSecretoDesbloqueado = secreto;
			// La victoria del mapa 15 (su regla, en el test de arriba).
			Managers.Game().SetState(typeof(VictoriaState));
			var escenas = new List<string>();
			// Bounded at 100 clicks. Each conversation scene is recorded once, in the order it
			// first appears, until the credits state is reached.
			for (int i = 0; i < 100 && !(Managers.Game().State() is CreditosState); i++)
			{
				player.Run("click 512 384");
				if (Managers.Game().State() is ConversacionState && !escenas.Contains(Managers.Loader().EscenaConversacion()))
					escenas.Add(Managers.Loader().EscenaConversacion());
			}
			Assert.True(Managers.Loader().IsEndGame());
			// The scene list must match exactly and in order, with El_descanso appended last only
			// when the secret ending is set.
			Assert.Equal(secreto ? final.Append("El_descanso") : final, escenas);
			player.Run("click 512 384");
			player.Run("click 512 384");
			MapasExtraTests.Esperar<MenuPrincipalState>(player);
			Assert.IsType<MenuPrincipalState>(Managers.Game().State());
			Assert.Equal(0, player.Exceptions);
		}
	}
}
