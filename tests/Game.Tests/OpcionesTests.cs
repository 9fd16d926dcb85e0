using System.IO;
using UnityEngine;
using Xunit;

public class OpcionesTests
{
	/// <summary>
	/// Shared by the tests in this class. Only the volume test deletes it, so the others may see
	/// its saved settings.
	/// </summary>
	private static readonly string datos = Path.Combine(Path.GetTempPath(), "opciones-tests");

	// Mapa 2 con el objetivo cerrado y el menu de opciones abierto desde el HUD.
	private static Player AbrirOpciones()
	{
		var player = new Player("--lang", "esp", "--scene", "Mapa2", "--data", datos);
		player.Run("wait 2");
		player.Run("click 512 384");
		player.Run("press options");
		Assert.IsType<OpcionesState>(Managers.Game().State());
		return player;
	}

	// Configuracion: el segundo paso de la barra de musica (0.25) y el tercero de la de efectos (0.5) quedan en
	// PlayerPrefs; el siguiente efecto suena a 0.5 y la musica de la siguiente sesion a 0.25.
	[Fact]
	public void ElVolumenQuedaGuardadoYLoUsaElSiguienteSonido()
	{
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		var player = AbrirOpciones();
		player.Run("press " + TextManager.GetText("MenuOpcionesConfiguracion"));
		player.Run("click 461 267");
		player.Run("click 507 407");
		player.Run("press " + TextManager.GetText("MenuConfiguracionAceptar"));
		// Read back right after accepting, before any new sound is played.
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("musicVolume"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("soundVolume"));
		Assert.Contains("[audio] sound Sonidos/hojaDesplegadaClip volume 0.5", player.Run("press " + TextManager.GetText("MenuOpcionesEstadisticas")));
		Assert.Equal(0, player.Exceptions);

		// A new session on the same data directory, so the music volume comes from the saved
		// PlayerPrefs.
		player = new Player("--lang", "esp", "--scene", "MenuPpal", "--data", datos);
		Assert.Contains("[audio] play Sonidos/menuPrincipalClip volume 0.25", player.Run("wait 1"));
	}

	// Ayuda: la flecha izquierda desde la pagina 1 da la 21, la derecha vuelve a la 1 y sigue a la 2; la X vuelve al
	// menu de opciones.
	[Fact]
	public void LaAyudaPasaPaginasYDaLaVuelta()
	{
		var player = AbrirOpciones();
		player.Run("press " + TextManager.GetText("MenuOpcionesAyuda"));
		Assert.Contains("Help/Help1 [", player.Screen());
		// Going left from page 1 wraps round to page 21.
		player.Run("press flecha_izquierda");
		Assert.Contains("Help/Help21 [", player.Screen());
		player.Run("press flecha_derecha");
		Assert.Contains("Help/Help1 [", player.Screen());
		player.Run("press flecha_derecha");
		Assert.Contains("Help/Help2 [", player.Screen());
		player.Run("press x");
		Assert.Contains("\"" + TextManager.GetText("MenuOpcionesOpciones") + "\"", player.Screen());
		Assert.IsType<OpcionesState>(Managers.Game().State());
		Assert.Equal(0, player.Exceptions);
	}

	// Web, con el texto o con el globo: Application.OpenURL con la direccion del juego.
	[Fact]
	public void LaWebAbreLaDireccionDelJuego()
	{
		var player = AbrirOpciones();
		Assert.Contains("[url] http://www.game-site.example", player.Run("press " + TextManager.GetText("MenuOpcionesWeb")));
		// The text entry and the globe must open the same address.
		Assert.Contains("[url] http://www.game-site.example", player.Run("press mundo"));
		Assert.IsType<OpcionesState>(Managers.Game().State());
		Assert.Equal(0, player.Exceptions);
	}
}
