using System.IO;
using UnityEngine;
using Xunit;

public class MovimientoTests
{
	// Mapa 2: Xml/Mapas/mapa2 pone una roca ("intransitable") en (9,3), delante de Dolian (9,1). Pulsar la roca como
	// destino no le deja moverse; mandado a (9,4), justo detras, la rodea: ningun paso suyo pisa (9,3).
	[Fact]
	public void UnaCasillaBloqueadaNoSePisaYSeRodea()
	{
		Escenario escenario;
		var player = MapasTests.EmpezarMapa(2, out escenario);
		Personaje dolian = escenario.GetPersonaje(9, 1);

		player.Run("cell 9 1");
		// Choosing the rock as the destination drops the selection, and Dolian stays in (9,1).
		player.Run("cell 9 3");
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Assert.Same(dolian, escenario.GetPersonaje(9, 1));

		player.Run("cell 9 1");
		player.Run("cell 9 4");
		player.Run("press accion_caminar");
		Transform figura = ((GameObject)escenario.GetPersonajes()[dolian.identificador]).transform;
		// Samples about every 0.033 s for 120 frames. The world position becomes a cell by
		// dividing by tamannoCasilla and truncating.
		for (int i = 0; i < 120; i++)
		{
			player.Run("wait 0.033");
			Vector3 pos = figura.position;
			Assert.False((int)(pos.x / Constantes.tamannoCasilla) == 9 && (int)(pos.z / Constantes.tamannoCasilla) == 3);
		}
		Assert.Same(dolian, escenario.GetPersonaje(9, 4));
		Assert.Equal(0, player.Exceptions);
	}

	// AEstrella busca el camino de un PNJ desde el borde derecho (4,0) hasta un PJ en el borde izquierdo de la fila
	// siguiente (0,1): cada paso va a una casilla vecina, sin saltar de un borde al otro.
	[Fact]
	public void ElCaminoNoSaltaDeUnBordeAlOtroDelTablero()
	{
		// A board of 5 columns by 3 rows. Index i is cell (i % 5, i / 5); for example, index 5 is
		// (0,1), the PJ target.
		var casillas = new Casilla[15];
		for (int i = 0; i < casillas.Length; i++)
			casillas[i] = new Casilla(i % 5, i / 5);
		casillas[5].tipoCasilla = ETipoCasilla.PJ;
		var estrella = new AEstrella();
		estrella.setColumnas(5);
		estrella.setFilas(3);
		estrella.setTurno(ETurno.PNJ);
		estrella.setCasillas(casillas);

		Assert.True(estrella.generarCamino(4, 0, 0, 1));
		UnityScript.Lang.Array camino = estrella.DevolverCamino();
		// From (4,0) to (0,1) is 4 + 1 = 5 steps, so 6 cells counting both ends.
		Assert.Equal(6, camino.Count);
		for (int i = 1; i < camino.Count; i++)
		{
			int a = (int)camino[i - 1], b = (int)camino[i];
			// Neighbouring cells differ by exactly 1 in |dx| + |dy|. Index 4 (4,0) and index 5
			// (0,1) are consecutive indices but 5 apart, so a wrap across the edge fails here.
			Assert.Equal(1, System.Math.Abs(a % 5 - b % 5) + System.Math.Abs(a / 5 - b / 5));
		}
	}

	// Un mapa de 2 filas y 3 columnas: Mapa.Init deja cada casilla en su coordenada (Coord2Num), sin huecos.
	[Fact]
	public void UnMapaNoCuadradoTieneCadaCasillaEnSuSitio()
	{
		var player = new Player("--lang", "esp", "--data", Path.Combine(Path.GetTempPath(), "movimiento-tests"));
		var mapa = (Mapa)ScriptableObject.CreateInstance(typeof(Mapa));
		mapa.numFilas = 2;
		mapa.numColumnas = 3;
		mapa.Init(null);
		Casilla[] casillas = mapa.GetCasillas();
		for (int i = 0; i < casillas.Length; i++)
			Assert.Equal(i, mapa.Coord2Num(casillas[i].x, casillas[i].y));
		Assert.Equal(0, player.Exceptions);
	}
}
