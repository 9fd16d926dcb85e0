using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class MapasTests
{
	internal static void TerminarConversacion(Player player)
	{
		for (int i = 0; i < 20 && !(Managers.Game().State() is ConversacionState); i++)
			player.Run("wait 1");
		for (int i = 0; i < 20 && Managers.Game().State() is ConversacionState; i++)
			player.Run("click 512 384");
		player.Run("wait 2");
	}

	// Un mapa abierto con --scene, con el objetivo ya cerrado.
	private static Player EmpezarMapa(int numero, out Escenario escenario)
	{
		var player = new Player("--lang", "esp", "--scene", "Mapa" + numero, "--data", Path.Combine(Path.GetTempPath(), "mapas-tests"));
		player.Run("wait 2");
		player.Run("click 512 384");
		player.Run("wait 1");
		escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		return player;
	}

	// El personaje camina con el Movimiento del escenario hasta (x,y), que al llegar avisa al mapa.
	private static void Mover(Player player, Escenario escenario, Personaje personaje, int x, int y)
	{
		Movimiento movimiento = (Movimiento)escenario.GetComponent(typeof(Movimiento));
		escenario.StartCoroutine(movimiento.Mover(personaje, escenario.Coord2Num(x, y)));
		for (int i = 0; i < 40 && (personaje.x != x || personaje.y != y); i++)
			player.Run("wait 0.5");
	}

	// El PJ de (x,y) ataca sin moverse al de (objetivoX,objetivoY).
	private static void Atacar(Player player, int x, int y, int objetivoX, int objetivoY)
	{
		player.Run("cell " + x + " " + y);
		player.Run("cell " + x + " " + y);
		player.Run("press accion_atacar");
		player.Run("cell " + objetivoX + " " + objetivoY);
		player.Run("press ok");
	}

	// El tutorial (mapa 69) sobre el tablero de Xml/Mapas/mapa69: Dolian camina, ataca a Laocorn, se defiende y pasa
	// el turno; Laocorn le alcanza y le golpea, y ese combate da la victoria.
	[Fact]
	public void ElTutorialSeGanaCuandoLaocornGolpeaADolian()
	{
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
		Mover(player, escenario, escenario.GetPersonaje(4, 7), 5, 3);
		escenario.GetPersonaje(5, 2).vitalidadActual = 1;
		Atacar(player, 5, 2, 5, 3);
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Joven_Dolian_derrota", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);
		Assert.IsType<DerrotaState>(Managers.Game().State());
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 1: Laocorn ataca a Rassar (con 1 de vida): Rassar_presentacion, Rassar_derrota y la victoria; el desafio
	// (todos los enemigos muertos) no se cumple porque quedan dos.
	[Fact]
	public void ElMapa1SeGanaCuandoCaeRassar()
	{
		Escenario escenario;
		var player = EmpezarMapa(1, out escenario);
		Personaje rassar = escenario.GetPersonaje(8, 11);
		Mover(player, escenario, rassar, 8, 4);
		rassar.vitalidadActual = 1;
		Atacar(player, 8, 3, 8, 4);
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Rassar_presentacion", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Rassar_derrota", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);
		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.False(escenario.mapa.desafioCompletado);
	}

	// Mapa 2: un PNJ (Willgut) en la salida (9,17) no cuenta; Laocorn al llegar a (8,17) gana el mapa.
	[Fact]
	public void ElMapa2SeGanaCuandoUnPJLlegaALaSalida()
	{
		Escenario escenario;
		var player = EmpezarMapa(2, out escenario);
		Mover(player, escenario, escenario.GetPersonaje(9, 14), 9, 17);
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Mover(player, escenario, escenario.GetPersonaje(8, 1), 8, 17);
		Assert.IsType<VictoriaState>(Managers.Game().State());
	}

	// Mapa 3: al atacar al falso Logus (Falso_Logus_presentacion) queda en su casilla Harrimen, que al huir a la
	// esquina (17,16) hace perder el mapa; en (17,15) aun no.
	[Fact]
	public void ElMapa3SePierdeSiHarrimenHuyeAUnaEsquina()
	{
		Escenario escenario;
		var player = EmpezarMapa(3, out escenario);
		Mover(player, escenario, escenario.GetPersonaje(8, 10), 8, 2);
		Atacar(player, 8, 1, 8, 2);
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Falso_Logus_presentacion", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);
		Personaje harrimen = escenario.GetPersonaje(8, 2);
		Assert.Equal("Harrimen", harrimen.nombrePrefab);
		MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
		Mover(player, escenario, harrimen, 17, 15);
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Mover(player, escenario, harrimen, 17, 16);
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
		foreach (Personaje pnj in escenario.GetPNJs())
			if (pnj != conquistador)
				Managers.Muertos().AgregarPersonajeMuerto(pnj);
		Managers.Muertos().ComprobarPersonajesMuertos();
		Mover(player, escenario, conquistador, 9, 9);
		conquistador.vitalidadActual = 1;
		Atacar(player, 9, 8, 9, 9);
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Traicion", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);

		Assert.IsType<MostrandoObjetivoState>(Managers.Game().State());
		Assert.Equal(2, escenario.mapa.subParte);
		Assert.Equal("Laocorn", escenario.GetPersonaje(9, 7).nombre);
		Assert.Equal("Karst", escenario.GetPersonaje(9, 2).nombre);
		Assert.Equal(11, escenario.GetNumeroPNJs());
		Assert.Equal(new Vector3(17, 0.01f, 35), ((Mapa4)escenario.mapa).casillad1.transform.position);
	}

	// Mapa 5: al empezar el turno 16 el mapa se pierde.
	[Fact]
	public void ElMapa5SePierdeAlEmpezarElTurno16()
	{
		Escenario escenario;
		var player = EmpezarMapa(5, out escenario);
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
		Mover(player, escenario, escenario.GetPersonaje(13, 3), 0, 15);
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Mover(player, escenario, escenario.GetPersonaje(14, 3), 1, 15);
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

	// Mapa 13 desde una partida guardada en el turno 1 en la que Zanaah llego a (10,17) y Sham, con 1 de vida, a (12,19):
	// al cargarla Zanaah entra en el santuario y suena Santuario_sagrado; cuando luego muere Sham, tras Sham_derrota
	// el mapa sigue (FinishComprobarMuertos).
	[Fact]
	public void ElMapa13SigueCuandoShamMuereDespuesDelSantuario()
	{
		string datos = Path.Combine(Path.GetTempPath(), "mapa13-tests");
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		var player = new Player("--lang", "esp", "--scene", "Mapa13", "--data", datos);
		foreach (string orden in new[] { "wait 2", "click 512 384", "press options", "press Guardar", "click 509 223", "press cargar_si" })
			player.Run(orden);
		var partida = new XmlDocument();
		partida.Load(Path.Combine(datos, "saved0.xml"));
		foreach (string[] pos in new[] { new[] { "Zanaah", "10", "17" }, new[] { "Sham", "12", "19" } })
		{
			var nodo = (XmlElement)partida.SelectSingleNode("//*[@NombrePrefab='" + pos[0] + "']");
			nodo.SetAttribute("PosicionX", pos[1]);
			nodo.SetAttribute("PosicionY", pos[2]);
			nodo.SetAttribute("VitalidadActual", pos[0] == "Sham" ? "1" : nodo.GetAttribute("VitalidadActual"));
		}
		partida.Save(Path.Combine(datos, "saved0.xml"));
		foreach (string orden in new[] { "press Cancelar", "press options", "press Cargar", "click 509 223", "press cargar_si", "wait 6", "click 512 384", "cell 10 17", "cell 11 19", "press accion_caminar" })
			player.Run(orden);
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Santuario_sagrado", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);

		Escenario escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		var observador = (CombateTests.ObservadorMuertos)new GameObject("Observador").AddComponent(typeof(CombateTests.ObservadorMuertos));
		Managers.Notification().AddObserver(observador, "FinishComprobarMuertos");
		Managers.Muertos().AgregarPersonajeMuerto(escenario.GetPersonaje(12, 19));
		Managers.Muertos().ComprobarPersonajesMuertos();
		MapasExtraTests.Esperar<ConversacionState>(player);
		Assert.Equal("Sham_derrota", Managers.Loader().EscenaConversacion());
		TerminarConversacion(player);

		Assert.Equal(1, observador.terminados);
		Assert.Equal(0, player.Exceptions);
	}
}
