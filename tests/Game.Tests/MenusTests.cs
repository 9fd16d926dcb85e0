using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenusTests
{
	// Creditos desde el menu principal: la escena Creditos con su texto; un clic en el fondo vuelve al menu.
	[Fact]
	public void LosCreditosVuelvenAlMenuConUnClic()
	{
		var player = new Player("--lang", "esp", "--scene", "MenuPpal", "--data", Path.Combine(Path.GetTempPath(), "menus-tests"));
		player.Run("wait 1");
		player.Run("click 512 384");
		player.Run("wait 2");
		// The outputs of the press and the wait are joined, so the scene-change line is found
		// whichever command printed it.
		Assert.Contains("[scene] Creditos", player.Run("press " + TextManager.GetText("MenuPrincipalCreditos")) + player.Run("wait 1"));
		Assert.IsType<CreditosState>(Managers.Game().State());
		Assert.Contains(TextManager.GetText("Creditos"), GUI.LastFrame.Select(c => c.Text));
		Assert.Contains("[scene] MenuPpal", player.Run("click 512 384") + player.Run("wait 1"));
		Assert.IsType<MenuPrincipalState>(Managers.Game().State());
		Assert.Equal(0, player.Exceptions);
	}

	// El desbloqueo oculto: nueve clics en la imagen de los personajes guardan gameFinished en PlayerPrefs; en Extras
	// el episodio 1 se abre (mapa 101) y los episodios 2-4 siguen cerrados.
	[Fact]
	public void NueveClicsEnLosPersonajesAbrenElEpisodio1()
	{
		string datos = Path.Combine(Path.GetTempPath(), "menus-tests");
		// A fresh data directory guarantees gameFinishedKey is absent before the clicks.
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		var player = new Player("--lang", "esp", "--scene", "MenuPpal", "--data", datos);
		player.Run("wait 1");
		player.Run("click 512 384");
		player.Run("wait 2");
		// Eight clicks must not unlock anything. The key appears only on the ninth click, checked
		// below.
		for (int i = 0; i < 8; i++)
			player.Run("click 800 650");
		Assert.False(PlayerPrefs.HasKey(Constantes.gameFinishedKey));
		player.Run("click 800 650");
		Assert.True(PlayerPrefs.HasKey(Constantes.gameFinishedKey));
		Assert.Contains(TextManager.GetText("MensajeUnlockFinishGame"), GUI.LastFrame.Select(c => c.Text));

		player.Run("press " + TextManager.GetText("MenuPrincipalExtras"));
		Assert.Contains(TextManager.GetText("MenuExtrasTextUnlocked"), GUI.LastFrame.Select(c => c.Text));
		for (int n = 2; n <= 4; n++)
			Assert.DoesNotContain("[scene]", player.Run("press " + TextManager.GetText("MenuExtrasEpisode" + n)));
		Assert.Contains("[scene] Mapa101", player.Run("press " + TextManager.GetText("MenuExtrasEpisode1")) + player.Run("wait 1"));
		Assert.Equal(0, player.Exceptions);
	}
}
