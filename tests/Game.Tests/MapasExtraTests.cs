using System.IO;
using UnityEngine;
using Xunit;

public class MapasExtraTests
{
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
		Directory.CreateDirectory(datos);
		File.WriteAllText(Path.Combine(datos, "PlayerPrefs.txt"), Constantes.map101FinishedKey + "=1\n");
		var player = new Player("--lang", "esp", "--data", datos);
		player.Run("wait 6");
		player.Run("click 512 384");
		player.Run("wait 2");
		player.Run("press " + TextManager.GetText("MenuPrincipalExtras"));
		player.Run("wait 1");
		player.Run("press " + TextManager.GetText("MenuExtrasEpisode2"));
		Esperar<ConversacionState>(player);
		Assert.Equal("Embarcacion_misteriosa", Managers.Loader().EscenaConversacion());
		for (int i = 0; i < 20 && Managers.Game().State() is ConversacionState; i++)
			player.Run("click 512 384");
		Assert.IsType<MostrandoObjetivoState>(Managers.Game().State());
		player.Run("click 512 384");

		Escenario escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		Assert.Equal(4, escenario.GetNumeroPJs());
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
}
