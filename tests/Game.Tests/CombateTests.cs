using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class CombateTests
{
	// Recibe FinishComprobarMuertos como los estados de ataque y de paso de turno.
	public class ObservadorMuertos : MonoBehaviour
	{
		public int terminados;
		public void FinishComprobarMuertos() { terminados++; }
	}

	// MuertosManager: mapa.WillDie -> ContinueWillDie -> fuera del tablero -> mapa.DidDie (aqui lanza el desafio)
	// -> ContinueDidDie al acabar el desafio -> FinishComprobarMuertos. Un muerto agregado dos veces sale una vez.
	[Fact]
	public void ElMuertoSaleDelTableroYElMapaDecideAntesDeTerminar()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(98, out escenario);
		var observador = (ObservadorMuertos)new GameObject("Observador").AddComponent(typeof(ObservadorMuertos));
		Managers.Notification().AddObserver(observador, "FinishComprobarMuertos");
		Personaje muerto = escenario.GetPersonaje(11, 8);
		int pnjs = escenario.GetNumeroPNJs();

		Managers.Muertos().AgregarPersonajeMuerto(muerto);
		Managers.Muertos().AgregarPersonajeMuerto(muerto);
		Managers.Muertos().ComprobarPersonajesMuertos();
		player.Run("wait 1.5");

		Assert.Equal(pnjs - 1, escenario.GetNumeroPNJs());
		Assert.Equal(ETipoCasilla.VACIA, escenario.GetCasilla(11, 8).tipoCasilla);
		Assert.False(escenario.GetPersonajes().ContainsKey(muerto.identificador));
		Assert.True(escenario.mapa.desafioCompletado);
		Assert.Equal(0, observador.terminados);
		player.Run("wait 3");
		Assert.Equal(1, observador.terminados);
		Assert.Equal(0, player.Exceptions);
	}

	// Ataque completo: resumen del combate, Combate.Atacar imprime el danno, el defensor muere y deja el tablero.
	[Fact]
	public void UnAtaqueQueMataAlDefensorLoSacaDelTablero()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(98, out escenario);
		Personaje atacante = escenario.GetPersonaje(11, 3);
		Personaje defensor = escenario.GetPersonaje(11, 8);
		player.Run("cell 11 3");
		player.Run("cell 11 7");
		player.Run("press accion_atacar");
		player.Run("cell 11 8");
		string[] resumen = GUI.LastFrame.Select(c => c.Text).ToArray();
		Assert.Contains(atacante.nombrePantalla, resumen);
		Assert.Contains(defensor.nombrePantalla, resumen);
		Assert.Contains("100%", resumen);

		defensor.vitalidadActual = 1;
		player.Run("press ok");
		string pantallas = "";
		for (int i = 0; i < 20; i++)
			pantallas += player.Run("wait 0.5") + player.Screen();

		Assert.True(defensor.vitalidadActual <= 0);
		Assert.Contains("Label \"" + (1 - defensor.vitalidadActual) + "\"", pantallas);
		Assert.Equal(ETipoCasilla.VACIA, escenario.GetCasilla(11, 8).tipoCasilla);
		Assert.DoesNotContain(defensor, escenario.GetPNJs().Cast<Personaje>());
		Assert.True(atacante.aMovido);
		Assert.Equal(0, player.Exceptions);
	}

	// Mapa 6: Zeiss (sanador desde el nivel 6) empieza junto a Lunamaria en (14,3). ConfirmarSanarState anuncia y
	// Combate.Sanar cura el 30% de su vida; al turno siguiente, cerca del maximo, solo lo que le falta.
	[Fact]
	public void SanarCuraEl30PorCientoDeLaVidaSinPasarDelMaximo()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(6, out escenario);
		Personaje zeiss = escenario.GetPJs().Cast<Personaje>().First(p => p.nombre == "Zeiss");
		Personaje lunamaria = escenario.GetPersonaje(14, 3);
		int cura = lunamaria.vitalidad * 30 / 100;
		foreach (int vida in new[] { 1, lunamaria.vitalidad - 5 })
		{
			if (zeiss.aMovido)
			{
				player.Run("press newTurn");
				MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
			}
			lunamaria.vitalidadActual = vida;
			player.Run("cell " + zeiss.x + " " + zeiss.y);
			player.Run("cell " + zeiss.x + " " + zeiss.y);
			player.Run("press accion_sanar");
			player.Run("cell 14 3");
			Assert.Contains(GUI.LastFrame, c => c.Text == "+" + System.Math.Min(cura, lunamaria.vitalidad - vida));
			player.Run("press ok");
			MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
			Assert.Equal(System.Math.Min(vida + cura, lunamaria.vitalidad), lunamaria.vitalidadActual);
		}
		Assert.Equal(0, player.Exceptions);
	}

	// Laocorn (paladin) se defiende al moverse y se protege: el danno que Combate.CalcularDanno (la cifra de ResumenCombate)
	// le pronostica baja; el acierto solo cambia al esquivar. La ventana no llega a mostrar a un PJ en postura: ya ha
	// movido, y PasandoTurnoPNJState se la quita al volver su turno.
	[Fact]
	public void LaPosturaDefensivaCambiaElPronosticoContraElDefensor()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(98, out escenario);
		Personaje laocorn = escenario.GetPersonaje(12, 3), enemigo = escenario.GetPersonaje(11, 8);
		int danno = escenario.combate.CalcularDanno(enemigo, laocorn), acierto = escenario.combate.CalcularPosibilidadAcertar(enemigo, laocorn);
		player.Run("cell 12 3");
		player.Run("cell 12 4");
		player.Run("press accion_defensa");
		player.Run("wait 2");

		Assert.Equal(ETipoDefensa.PROTEGERSE, laocorn.tipoDefensa);
		Assert.True(escenario.combate.CalcularDanno(enemigo, laocorn) < danno);
		Assert.Equal(acierto, escenario.combate.CalcularPosibilidadAcertar(enemigo, laocorn));
		Assert.Equal(0, player.Exceptions);
	}

	// El boton de siguiente unidad salta a Dolian cuando ya se ha movido: dos pulsaciones seleccionan a Laocorn.
	[Fact]
	public void SiguienteUnidadSaltaLasQueYaSeMovieron()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(98, out escenario);
		player.Run("cell 11 3");
		player.Run("cell 11 4");
		player.Run("press accion_caminar");
		player.Run("wait 2");
		for (int i = 0; i < 2; i++)
		{
			player.Run("press nextUnit");
			Assert.IsType<PJSeleccionadoState>(Managers.Game().State());
			Assert.Equal(escenario.Coord2Num(12, 3), escenario.casillaSelInicio);
		}
		Assert.Equal(0, player.Exceptions);
	}

	// Pasar turno: los PNJs (Perseguir) se acercan y atacan, y vuelve el turno del jugador, el 2, con todos sin mover.
	// Con todos los PJs en sigilo y ninguno provocando, la IA elige igualmente a quien atacar entre los que alcanza.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AlPasarTurnoLaIAMueveYAtacaYVuelveElJugador(bool sigilo)
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(98, out escenario);
		Personaje[] pjs = escenario.GetPJs().Cast<Personaje>().ToArray(), pnjs = escenario.GetPNJs().Cast<Personaje>().ToArray();
		foreach (Personaje pj in pjs)
			pj.sigilo = sigilo;
		player.Run("press newTurn");
		MapasExtraTests.Esperar<NadaSeleccionadoState>(player);

		Assert.Equal(2, escenario.GetNumTurnoActual());
		Assert.Equal(ETurno.PJ, escenario.turnos.quienJuega);
		Assert.All(pnjs, p => Assert.True(p.y < 8));
		Assert.Contains(pjs, p => p.vitalidadActual < p.vitalidad);
		Assert.Equal(0, player.Exceptions);
	}

	// Piedad (la primera habilidad de Rauko): el golpe hace la mitad mas de danno, pero deja al defensor con 1 de vida.
	[Fact]
	public void PiedadAumentaElDannoSinMatar()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(98, out escenario);
		Personaje atacante = escenario.GetPersonaje(11, 3), defensor = escenario.GetPersonaje(11, 8);
		int danno = Managers.Efectos().DannoAtacando(atacante, 20, defensor);
		atacante.habilidades.push(Habilidades.CrearHabilidad(E_HABILIDAD.Piedad));
		defensor.vitalidadActual = 100;
		Assert.Equal(danno * 3 / 2, Managers.Efectos().DannoAtacando(atacante, 20, defensor));
		defensor.vitalidadActual = danno;
		Assert.Equal(danno - 1, Managers.Efectos().DannoAtacando(atacante, 20, defensor));
		Assert.Equal(0, player.Exceptions);
	}

	// Opciones -> Estadisticas muestra al primer PJ; la flecha pasa al siguiente con su nombre, nivel y vida.
	[Fact]
	public void LasEstadisticasMuestranACadaPersonaje()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(98, out escenario);
		player.Run("press options");
		player.Run("press " + TextManager.GetText("MenuOpcionesEstadisticas"));
		Assert.IsType<EstadisticasState>(Managers.Game().State());
		foreach (Personaje pj in escenario.GetPJs())
		{
			string[] textos = GUI.LastFrame.Select(c => c.Text).ToArray();
			Assert.Contains(pj.nombrePantalla, textos);
			Assert.Contains(pj.vitalidadActual + "/" + pj.vitalidad, textos);
			player.Run("press flecha_derecha");
		}
		Assert.Equal(0, player.Exceptions);
	}
}
