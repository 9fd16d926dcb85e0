using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultadoMapaTests
{
	// Mapa 97: la muerte de Dolian (tras Dolian_derrota) es la derrota. En MenuDerrota, Cargar partida carga la ranura 1
	// (guardada con Dolian a 100 de vida), Reiniciar mapa lo monta de nuevo desde el XML y Salir al menu lleva al menu.
	[Fact]
	public void ElMenuDeDerrotaCargaReiniciaOSale()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(97, out escenario);
		escenario.GetPersonaje(11, 3).vitalidadActual = 100;
		// Saved after setting 100 life, so the Cargar pass can tell a loaded game from a map
		// rebuilt at full life.
		escenario.Guardar(0);
		foreach (string opcion in new[] { "MenuDerrotaCargar", "MenuDerrotaReiniciarMapa", "MenuDerrotaSalir" })
		{
			// Dolian is marked dead again on each pass because every load or restart builds a new
			// Escenario, reassigned below.
			Managers.Muertos().AgregarPersonajeMuerto(escenario.GetPersonaje(11, 3));
			Managers.Muertos().ComprobarPersonajesMuertos();
			MapasTests.TerminarConversacion(player);
			Assert.IsType<DerrotaState>(Managers.Game().State());
			player.Run("click 512 384");
			player.Run("press " + TextManager.GetText(opcion));
			if (opcion == "MenuDerrotaCargar")
			{
				// Loading asks for a slot and then a confirmation.
				player.Run("press 1");
				player.Run("press cargar_si");
			}
			player.Run("wait 2");
			// Salir builds no new Escenario, so the loop ends before the scene checks and the
			// main-menu state is asserted after it.
			if (opcion == "MenuDerrotaSalir")
				break;
			player.Run("click 512 384");
			Escenario anterior = escenario;
			escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
			Assert.NotSame(anterior, escenario);
			Personaje dolian = escenario.GetPersonaje(11, 3);
			// After Cargar the life is the saved 100. After a restart it is the full value,
			// vitalidad.
			Assert.Equal(opcion == "MenuDerrotaCargar" ? 100 : dolian.vitalidad, dolian.vitalidadActual);
		}
		Assert.IsType<MenuPrincipalState>(Managers.Game().State());
		Assert.Equal(0, player.Exceptions);
	}

	// Opciones -> Reiniciar mapa (Escenario.ReiniciarMapa) vuelve a cargar el mapa 97 desde el principio: Guilliam, que
	// habia caminado herido a (12,5), vuelve a (12,3) con la vida llena.
	[Fact]
	public void ReiniciarDesdeLasOpcionesVuelveAEmpezarElMapa()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(97, out escenario);
		// A life of 1 makes a full life after the restart show that Guilliam was freshly loaded.
		escenario.GetPersonaje(12, 3).vitalidadActual = 1;
		player.Run("cell 12 3");
		player.Run("cell 12 5");
		player.Run("press accion_caminar");
		player.Run("wait 2");
		Assert.Equal("Guilliam", escenario.GetPersonaje(12, 5).nombre);

		player.Run("press options");
		player.Run("press " + TextManager.GetText("MenuOpcionesReiniciarMapa"));
		player.Run("wait 2");
		Assert.IsType<MostrandoObjetivoState>(Managers.Game().State());
		player.Run("click 512 384");
		Escenario nuevo = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		Assert.NotSame(escenario, nuevo);
		Personaje guilliam = nuevo.GetPersonaje(12, 3);
		Assert.Equal("Guilliam", guilliam.nombre);
		Assert.Equal(guilliam.vitalidad, guilliam.vitalidadActual);
		Assert.Equal(1, nuevo.GetNumTurnoActual());
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 0 sin danno a Dolian: al caer el ultimo PNJ (Kingsley, tras su conversacion) se cumple el desafio; al pulsar en
	// la victoria EstadoPartida suma los puntos de forja del mapa (2) y los del desafio (2).
	[Fact]
	public void ElDesafioCumplidoDaPuntosDeForjaExtraEnLaVictoria()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(0, out escenario);
		var estado = (EstadoPartida)GameObject.Find("EstadoPartida").GetComponent(typeof(EstadoPartida));
		int puntos = estado.puntosForja;
		// Snapshot the PNJs with ToArray before marking each one dead.
		foreach (Personaje pnj in escenario.GetPNJs().Cast<Personaje>().ToArray())
			Managers.Muertos().AgregarPersonajeMuerto(pnj);
		Managers.Muertos().ComprobarPersonajesMuertos();
		MapasTests.TerminarConversacion(player);
		Assert.IsType<VictoriaState>(Managers.Game().State());
		Assert.True(escenario.mapa.desafioCompletado);

		player.Run("click 512 384");
		// 2 points for the map plus 2 for the challenge gives 4.
		Assert.Equal(puntos + 4, estado.puntosForja);
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 97 (MapaPruebas3): cada turno nuevo da a Dolian su don de anima, ForjaAlmas. Guilliam, a punto de subir al
	// nivel 6, ataca al Conquistador que se ha acercado, sube y aprende su segunda habilidad, Sanador.
	[Fact]
	public void ElDonDeAnimaLlegaConElTurnoYAlNivel6SeAprendeUnaHabilidad()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(97, out escenario);
		PJ dolian = (PJ)escenario.GetPersonaje(11, 3), guilliam = (PJ)escenario.GetPersonaje(12, 3);
		guilliam.nivel = 5;
		// 5 * 99 = 495 experience at level 5, so the attack is what takes him to level 6.
		guilliam.experiencia = 5 * 99;
		// Checked first, so the later assertion shows the new turn is what grants the don.
		Assert.False(dolian.donAnimaDisponible);
		player.Run("press newTurn");
		MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
		Assert.True(dolian.donAnimaDisponible);
		Assert.Contains(dolian.habilidades.Cast<Habilidad>(), h => h is HabForjaAlmas);

		player.Run("cell 12 3");
		player.Run("cell 12 4");
		player.Run("press accion_atacar");
		player.Run("cell 11 4");
		player.Run("press ok");
		MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
		Assert.Equal(6, guilliam.nivel);
		Assert.True(guilliam.sanador);
		Assert.Contains(guilliam.habilidades.Cast<Habilidad>(), h => h is HabSanador);
		Assert.Equal(0, player.Exceptions);
	}
}
