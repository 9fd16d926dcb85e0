using System.Collections.Generic;
using System.IO;
using System.Linq;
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

	// Abre el mapa con --scene y cierra sus objetivos.
	private static Escenario Empezar(int mapa, out Player player)
	{
		string datos = Path.Combine(Path.GetTempPath(), "mapas-tests");
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		player = new Player("--lang", "esp", "--scene", "Mapa" + mapa, "--data", datos);
		MapasExtraTests.Esperar<MostrandoObjetivoState>(player);
		player.Run("click 512 384");
		return (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
	}

	// Lo jugado antes: el personaje llega a (x,y) con el movimiento del juego (Movimiento.Mover, por el camino que busca).
	internal static void Llevar(Player player, Personaje pers, int x, int y)
	{
		Escenario escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		escenario.StartCoroutine(((Movimiento)escenario.GetComponent(typeof(Movimiento))).Mover(pers, escenario.Coord2Num(x, y)));
		for (int i = 0; i < 60 && (pers.x != x || pers.y != y); i++)
			player.Run("wait 0.5");
	}

	// El PJ de la casilla pj camina a destino y ataca al de objetivo ("x y"); pasa las conversaciones que salgan hasta
	// que el juego vuelve a esperar al jugador o da la victoria.
	internal static void Atacar(Player player, string pj, string destino, string objetivo)
	{
		foreach (string orden in new[] { "cell " + pj, "cell " + destino, "press accion_atacar", "cell " + objetivo, "press ok" })
			player.Run(orden);
		for (int i = 0; i < 60 && !(Managers.Game().State() is NadaSeleccionadoState || Managers.Game().State() is VictoriaState); i++)
			player.Run(Managers.Game().State() is ConversacionState ? "click 512 384" : "wait 0.5");
	}

	// Mapa 8: Helena bajo un tercio de vida al acabar un combate desata Corona_solar: Helena sana del todo y Lunamaria
	// recibe su don de anima.
	[Fact]
	public void CoronaSolarSanaAHelenaYDaElAnimaALunamariaEnElMapa8()
	{
		Player player;
		Escenario escenario = Empezar(8, out player);
		Personaje helena = escenario.GetPersonaje(12, 18);
		Llevar(player, escenario.GetPersonaje(13, 2), 14, 18);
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
		Player player;
		Escenario escenario = Empezar(9, out player);
		Llevar(player, escenario.GetPersonaje(17, 2), 5, 20);
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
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
		Player player;
		Escenario escenario = Empezar(10, out player);
		Llevar(player, escenario.GetPersonaje(10, 1), 3, 11);
		player.Run("cell 3 11");
		player.Run("cell 3 12");
		player.Run("press accion_caminar");
		MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
		Assert.Equal("Dolian", escenario.GetPersonaje(3, 13).nombre);

		Personaje morfeo = escenario.GetPersonaje(12, 21);
		Llevar(player, escenario.GetPersonaje(14, 1), 12, 19);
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
		Player player;
		Escenario escenario = Empezar(11, out player);
		Personaje kensei = escenario.GetPersonaje(23, 11);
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
		Player player;
		Escenario escenario = Empezar(12, out player);
		Personaje rahal = escenario.GetPersonaje(12, 19);
		Llevar(player, rahal, 11, 4);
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
		Player player;
		Escenario escenario = Empezar(14, out player);
		int pnjs = escenario.GetNumeroPNJs();
		// Olympia a Erebo, Zeiss a Keres y Dolian a Skotos.
		foreach (int[] p in new[] { new[] { 13, 2, 10, 16, 10 }, new[] { 10, 3, 12, 18, 12 }, new[] { 9, 2, 14, 18, 14 } })
		{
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
		Player player;
		Escenario escenario = Empezar(15, out player);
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
		foreach (bool secreto in new[] { false, true })
		{
			Player player;
			Empezar(15, out player);
			((EstadoPartida)GameObject.Find("EstadoPartida").GetComponent(typeof(EstadoPartida))).endingSecretoDesbloqueado = secreto;
			// La victoria del mapa 15 (su regla, en el test de arriba).
			Managers.Game().SetState(typeof(VictoriaState));
			var escenas = new List<string>();
			for (int i = 0; i < 100 && !(Managers.Game().State() is CreditosState); i++)
			{
				player.Run("click 512 384");
				if (Managers.Game().State() is ConversacionState && !escenas.Contains(Managers.Loader().EscenaConversacion()))
					escenas.Add(Managers.Loader().EscenaConversacion());
			}
			Assert.True(Managers.Loader().IsEndGame());
			Assert.Equal(secreto ? final.Append("El_descanso") : final, escenas);
			player.Run("click 512 384");
			player.Run("click 512 384");
			MapasExtraTests.Esperar<MenuPrincipalState>(player);
			Assert.IsType<MenuPrincipalState>(Managers.Game().State());
			Assert.Equal(0, player.Exceptions);
		}
	}
}
