using System.IO;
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
}
