using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GuardadoTests
{
	/// <summary>
	/// Shared by all tests here. Each test deletes it first so no slot is already filled.
	/// </summary>
	private static readonly string datos = Path.Combine(Path.GetTempPath(), "guardado-tests");

	// Mapa 98: Dolian anda dos casillas y se guarda en la ranura 1; pasa el turno (la IA juega) y, herido, en la 2.
	// Continuar en el menu principal carga la 2: Cargado.Cargar rehace el turno, las casillas y la vida guardadas.
	[Fact]
	public void GuardarEnDosRanurasDelMapaYCargarUnaDesdeContinuar()
	{
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		var player = new Player("--lang", "esp", "--scene", "Mapa98", "--data", datos);
		player.Run("wait 2");
		player.Run("click 512 384");
		Escenario escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		// Sorted "name(x,y)hp" list of PJs and PNJs, e.g. "Dolian(11,5)120". Sorting makes list
		// order irrelevant.
		Func<Escenario, string> unidades = e => string.Join(" ", e.GetPJs().Cast<Personaje>().Concat(e.GetPNJs().Cast<Personaje>())
			.Select(p => p.nombre + "(" + p.x + "," + p.y + ")" + p.vitalidadActual).OrderBy(s => s));
		player.Run("cell 11 3");
		player.Run("cell 11 5");
		player.Run("press accion_caminar");
		player.Run("wait 2");
		for (int ranura = 1; ranura <= 2; ranura++)
		{
			if (ranura == 2)
			{
				player.Run("press newTurn");
				player.Run("wait 1");
				MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
				// Set after the AI turn so slot 2 differs from slot 1. The loaded 120 then proves
				// slot 2 was read.
				escenario.GetPersonaje(11, 5).vitalidadActual = 120;
			}
			player.Run("press options");
			player.Run("press " + TextManager.GetText("MenuOpcionesGuardar"));
			// Slot n is written to saved(n-1).xml: slot 1 is saved0.xml.
			player.Run("press " + ranura);
			player.Run("press cargar_si");
			player.Run("press " + TextManager.GetText("Cancelar"));
		}
		string guardadas = unidades(escenario);
		Assert.Equal(2, escenario.GetNumTurnoActual());
		// Slot 1 must still hold turn 1, so saving slot 2 did not overwrite it.
		Assert.Contains("<Turno>1</Turno>", File.ReadAllText(Path.Combine(datos, "saved0.xml")));

		// Same data folder, not deleted, so both saves are still there.
		player = new Player("--lang", "esp", "--scene", "MenuPpal", "--data", datos);
		player.Run("wait 1");
		player.Run("click 512 384");
		player.Run("wait 2");
		player.Run("press " + TextManager.GetText("MenuPrincipalContinuar"));
		player.Run("press 2");
		player.Run("press cargar_si");
		MapasExtraTests.Esperar<MostrandoObjetivoState>(player);

		escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		Assert.Equal(98, escenario.numeroMapa);
		Assert.Equal(2, escenario.GetNumTurnoActual());
		Assert.Equal(guardadas, unidades(escenario));
		Assert.Contains("Dolian(11,5)120", guardadas);
		Assert.Equal(0, player.Exceptions);
	}

	// Cargar desde Continuar sin partidas: la ranura vacia no pide confirmacion y no se carga nada.
	[Fact]
	public void UnaRanuraVaciaNoCargaNada()
	{
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		var player = new Player("--lang", "esp", "--scene", "MenuPpal", "--data", datos);
		player.Run("wait 1");
		player.Run("click 512 384");
		player.Run("wait 2");
		player.Run("press " + TextManager.GetText("MenuPrincipalContinuar"));
		player.Run("press 1");
		// An empty slot asks nothing. The cargar_si that follows must not load a scene.
		Assert.DoesNotContain(TextManager.GetText("MenuCGPreguntaCargar"), player.Screen());
		string log = player.Run("press cargar_si") + player.Run("wait 2");

		Assert.DoesNotContain("[scene]", log);
		Assert.IsType<MenuPrincipalState>(Managers.Game().State());
		Assert.Equal(0, player.Exceptions);
	}

	// Intermision 5 (grupo de prueba: Dolian de nivel 10) con 3 puntos de forja: Menu > Guardar en la ranura 1
	// (GestorIntermision.Guardar); tras gastar un punto en la forja, Menu > Cargar la ranura 1 vuelve a abrir la
	// intermision con lo guardado.
	[Fact]
	public void GuardarEnLaIntermisionYCargarla()
	{
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		var player = new Player("--lang", "esp", "--scene", "Intermision", "--data", datos);
		player.Run("wait 1");
		player.Run("press cancel");
		var gestor = (GestorIntermision)GameObject.Find("Intermision").GetComponent(typeof(GestorIntermision));
		// Three points are saved. Spending one afterwards (2) keeps the loaded 3 distinguishable.
		gestor.SetPuntosForja(3);
		player.Run("press " + TextManager.GetText("PantallaBaseMenu"));
		player.Run("press " + TextManager.GetText("MenuOpcionesGuardar"));
		player.Run("press 1");
		player.Run("press cargar_si");
		player.Run("press " + TextManager.GetText("Cancelar"));
		Assert.Contains("<Intermision>", File.ReadAllText(Path.Combine(datos, "saved0.xml")));
		player.Run("press " + TextManager.GetText("PantallaBaseForja"));
		player.Run("click 987 302"); // + de Maestria
		player.Run("press yunque");
		Assert.Equal(2, gestor.GetPuntosForja());

		player.Run("press " + TextManager.GetText("PantallaBaseMenu"));
		player.Run("press " + TextManager.GetText("MenuOpcionesCargar"));
		player.Run("press 1");
		string log = player.Run("press cargar_si") + player.Run("wait 3");

		Assert.Contains("[scene] Intermision", log);
		// Looked up again because loading rebuilt the scene.
		gestor = (GestorIntermision)GameObject.Find("Intermision").GetComponent(typeof(GestorIntermision));
		Assert.Equal("Dolian", gestor.GetPersonaje().nombre);
		Assert.Equal(10, gestor.GetPersonaje().nivel);
		Assert.Equal(3, gestor.GetPuntosForja());
		Assert.Equal(0, player.Exceptions);
	}
}
