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

	// Mapa 98 (MapaPruebas2): Dolian en (11,3), ConquistadorL en (11,8); cualquier muerte cumple el desafio.
	private static Player EmpezarMapa98(out Escenario escenario)
	{
		var player = new Player("--lang", "esp", "--scene", "Mapa98", "--data", Path.Combine(Path.GetTempPath(), "combate-tests"));
		player.Run("wait 2");
		player.Run("click 512 384");
		player.Run("wait 1");
		escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		return player;
	}

	// MuertosManager: mapa.WillDie -> ContinueWillDie -> fuera del tablero -> mapa.DidDie (aqui lanza el desafio)
	// -> ContinueDidDie al acabar el desafio -> FinishComprobarMuertos. Un muerto agregado dos veces sale una vez.
	[Fact]
	public void ElMuertoSaleDelTableroYElMapaDecideAntesDeTerminar()
	{
		Escenario escenario;
		var player = EmpezarMapa98(out escenario);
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
		var player = EmpezarMapa98(out escenario);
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
}
