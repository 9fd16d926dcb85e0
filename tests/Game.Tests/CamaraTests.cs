using System.IO;
using UnityEngine;
using Xunit;

public class CamaraTests
{
	// Mapa 1 con el objetivo cerrado: un doble clic en el tablero acerca la cámara (altura 15 a 10), arrastrar hacia la
	// derecha la desplaza a la izquierda (el tablero sigue al ratón) y un clic derecho la gira 90 grados.
	[Fact]
	public void ElDobleClicAcercaArrastrarDesplazaYElClicDerechoGira()
	{
		var player = new Player("--lang", "esp", "--scene", "Mapa1", "--data", Path.Combine(Path.GetTempPath(), "camara-tests"));
		player.Run("wait 1");
		player.Run("click 512 384");
		MapasExtraTests.Esperar<NadaSeleccionadoState>(player);
		Transform camara = Camera.main.transform;
		Assert.Equal(15, camara.position.y, 1);

		player.Run("dclick 300 300");
		player.Run("wait 2");
		Assert.Equal(10, camara.position.y, 1);

		float x = camara.position.x, z = camara.position.z;
		player.Run("drag 300 300 600 300");
		Assert.True(camara.position.x < x - 0.5f);
		Assert.Equal(z, camara.position.z, 2);

		player.Run("rclick 300 300");
		player.Run("wait 2");
		Assert.Equal(90, camara.eulerAngles.y, 1);
		Assert.Equal(0, player.Exceptions);
	}
}
