using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is global, like Unity: the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ArranqueTests
{
	// The boot job: splash, then the title screen, then a click opens the main menu.
	[Fact]
	public void ArrancaHastaElMenuPrincipal()
	{
		var player = new Player("--lang", "esp", "--data", Path.Combine(Path.GetTempPath(), "arranque-tests"));
		player.Run("wait 1");
		Assert.Contains("splash", player.Screen());
		Assert.Contains("[scene] MenuPpal", player.Run("wait 5"));
		player.Run("click 512 384");
		player.Run("wait 2");
		string[] botones = GUI.LastFrame.Where(c => c.Kind == "Button").Select(c => c.Text).ToArray();
		Assert.Contains(TextManager.GetText("MenuPrincipalNuevaPartida"), botones);
		Assert.Contains(TextManager.GetText("MenuPrincipalExtras"), botones);
		Assert.Equal(0, player.Exceptions);
	}
}
