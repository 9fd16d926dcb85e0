using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class MapasExtraTests
{
	/// <summary>
	/// Polls up to 60 one-second waits and returns without failing on timeout. A following
	/// assertion is what catches it.
	/// </summary>
	internal static void Esperar<T>(Player player)
	{
		for (int i = 0; i < 60 && !(Managers.Game().State() is T); i++)
			player.Run("wait 1");
	}

	// Con el episodio 1 terminado (PlayerPrefs), Extras abre el episodio 2 (mapa 102): su escena de apertura, el
	// objetivo, y al empezar el turno 3 Rogarn se une al grupo en (12,0).
	[Fact]
	public void ElEpisodio2SeAbreDesdeExtrasYRogarnLlegaEnElTurno3()
	{
		string datos = Path.Combine(Path.GetTempPath(), "mapas-extra-tests");
		// Not wiped: WriteAllText overwrites PlayerPrefs.txt, but other files here remain.
		Directory.CreateDirectory(datos);
		// One "key=value" line per entry.
		File.WriteAllText(Path.Combine(datos, "PlayerPrefs.txt"), Constantes.map101FinishedKey + "=1\n");
		var player = new Player("--lang", "esp", "--data", datos);
		// No --scene, so boot starts from the first scene and needs a longer wait to reach the
		// menu.
		player.Run("wait 6");
		player.Run("click 512 384");
		player.Run("wait 2");
		player.Run("press " + TextManager.GetText("MenuPrincipalExtras"));
		player.Run("wait 1");
		player.Run("press " + TextManager.GetText("MenuExtrasEpisode2"));
		Esperar<ConversacionState>(player);
		Assert.Equal("Embarcacion_misteriosa", Managers.Loader().EscenaConversacion());
		// Capped at 20 clicks so a stuck conversation can't loop forever.
		for (int i = 0; i < 20 && Managers.Game().State() is ConversacionState; i++)
			player.Run("click 512 384");
		Assert.IsType<MostrandoObjetivoState>(Managers.Game().State());
		player.Run("click 512 384");

		Escenario escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		// Four PJs before Rogarn, five after.
		Assert.Equal(4, escenario.GetNumeroPJs());
		// After each newTurn the AI plays. Waiting for NadaSeleccionadoState returns control to
		// the player.
		while (escenario.GetNumTurnoActual() < 3)
		{
			Esperar<NadaSeleccionadoState>(player);
			player.Run("press newTurn");
			player.Run("wait 1");
			Esperar<NadaSeleccionadoState>(player);
		}

		Assert.Equal(5, escenario.GetNumeroPJs());
		Assert.Equal("Rogarn", escenario.GetPersonaje(12, 0).nombre);
		Assert.True(Managers.Loader().IsOva());
	}

	// Extras abre el episodio que la clave desbloqueo de PlayerPrefs deja abierto; se pasan su apertura y los objetivos.
	private static Player AbrirEpisodio(int episodio, string desbloqueo, out Escenario escenario)
	{
		string datos = Path.Combine(Path.GetTempPath(), "mapas-extra-tests");
		// Wiped so only the given unlock key is set. Each episode is opened by the previous one's
		// key.
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		Directory.CreateDirectory(datos);
		File.WriteAllText(Path.Combine(datos, "PlayerPrefs.txt"), desbloqueo + "=1\n");
		var player = new Player("--lang", "esp", "--scene", "MenuPpal", "--data", datos);
		player.Run("wait 1");
		player.Run("click 512 384");
		player.Run("wait 2");
		player.Run("press " + TextManager.GetText("MenuPrincipalExtras"));
		player.Run("wait 1");
		player.Run("press " + TextManager.GetText("MenuExtrasEpisode" + episodio));
		MapasTests.TerminarConversacion(player);
		Esperar<MostrandoObjetivoState>(player);
		player.Run("click 512 384");
		escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		return player;
	}

	// Episodio 1 (mapa 101): la baja enemiga numero 12 gana el episodio y abre el episodio 2 en PlayerPrefs. Las once
	// anteriores vienen de la partida que el juego guarda en el mapa (cont = 11), cargada desde sus opciones.
	[Fact]
	public void LaDuodecimaBajaGanaElEpisodio1YAbreElEpisodio2()
	{
		Escenario escenario;
		var player = AbrirEpisodio(1, Constantes.gameFinishedKey, out escenario);
		// Index 0 writes saved0.xml, which slot "1" loads below.
		escenario.Guardar(0);
		string guardado = Path.Combine(Application.persistentDataPath, "saved0.xml");
		var xml = new XmlDocument();
		xml.Load(guardado);
		((XmlElement)xml.SelectSingleNode("//Mapa101")).SetAttribute("cont", "11");
		xml.Save(guardado);
		foreach (string orden in new[] { "options", TextManager.GetText("MenuOpcionesCargar"), "1", "cargar_si" })
			player.Run("press " + orden);
		Esperar<MostrandoObjetivoState>(player);
		player.Run("click 512 384");

		// Looked up again after the load rebuilt the scene.
		escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		// One hit point so a single attack kills.
		escenario.GetPersonaje(12, 13).vitalidadActual = 1;
		MapasTests.Llevar(player, escenario.GetPersonaje(11, 4), 12, 11);
		MapasTests.Atacar(player, "12 11", "12 11", "12 13");
		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.True(escenario.mapa.desafioCompletado);
		Assert.True(PlayerPrefs.HasKey(Constantes.map101FinishedKey));
		Assert.Equal(0, player.Exceptions);
	}

	// Episodio 3 (mapa 103): quien sobrevive hasta el turno 10 gana, y queda abierto el episodio 4 en PlayerPrefs.
	[Fact]
	public void SobrevivirAlTurno10GanaElEpisodio3YAbreElEpisodio4()
	{
		Escenario escenario;
		var player = AbrirEpisodio(3, Constantes.map102FinishedKey, out escenario);
		// From 9, one newTurn reaches turn 10.
		escenario.turnos.turnoActual = 9;
		Assert.False(PlayerPrefs.HasKey(Constantes.map103FinishedKey));
		player.Run("press newTurn");
		Esperar<VictoriaState>(player);

		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.True(PlayerPrefs.HasKey(Constantes.map103FinishedKey));
		Assert.Equal(0, player.Exceptions);
	}

	// Episodio 4 (mapa 104): Heraldo derribado antes del turno 8 gana el episodio con el desafio, y la victoria vuelve a
	// Extras.
	[Fact]
	public void HeraldoDerribadoGanaElEpisodio4ConElDesafio()
	{
		Escenario escenario;
		var player = AbrirEpisodio(4, Constantes.map103FinishedKey, out escenario);
		// One hit point so one attack downs Heraldo.
		escenario.GetPersonaje(12, 19).vitalidadActual = 1;
		MapasTests.Llevar(player, escenario.GetPersonaje(13, 2), 12, 16);
		MapasTests.Atacar(player, "12 16", "12 16", "12 19");
		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.True(escenario.mapa.desafioCompletado);
		player.Run("click 512 384");
		Esperar<MenuPrincipalState>(player);
		Assert.True(Managers.Loader().IsMainScreenInExtras());
		Assert.Equal(0, player.Exceptions);
	}
}
