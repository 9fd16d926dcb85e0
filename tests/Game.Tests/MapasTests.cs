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

	// Mapa 13 desde una partida guardada en el turno 1 en la que Zanaah llego a (10,17) y Sham, con 1 de vida, a (12,19):
	// al cargarla Zanaah entra en el santuario y suena Santuario_sagrado; cuando luego muere Sham, tras Sham_derrota
	// el mapa sigue (FinishComprobarMuertos).
	[Fact]
	public void Mapa13ShamMuereDespuesDelSantuarioYElMapaSigue()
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
