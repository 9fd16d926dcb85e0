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
		player.Run("cell 9 3");
		Assert.IsType<NadaSeleccionadoState>(Managers.Game().State());
		Assert.Same(dolian, escenario.GetPersonaje(9, 1));

		player.Run("cell 9 1");
		player.Run("cell 9 4");
		player.Run("press accion_caminar");
		Transform figura = ((GameObject)escenario.GetPersonajes()[dolian.identificador]).transform;
		for (int i = 0; i < 120; i++)
		{
			player.Run("wait 0.033");
			Vector3 pos = figura.position;
			Assert.False((int)(pos.x / Constantes.tamannoCasilla) == 9 && (int)(pos.z / Constantes.tamannoCasilla) == 3);
		}
		Assert.Same(dolian, escenario.GetPersonaje(9, 4));
		Assert.Equal(0, player.Exceptions);
	}
}
