using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class DatosPersonajesTests
{
	private static Player Arrancar()
	{
		var player = new Player("--lang", "esp", "--data", Path.Combine(Path.GetTempPath(), "datos-personajes-tests"));
		player.Run("wait 1");
		return player;
	}

	/// <summary>
	/// Reads a row straight from the prefab without instantiating it. Row names are the level
	/// followed by the prefab name, e.g. "11Olympia".
	/// </summary>
	private static AtributosPersonaje Fila(string nombre)
	{
		var prefab = (GameObject)Resources.Load("GameObjects/GODatosPersonajes/AtributosPJ/" + nombre);
		return (AtributosPersonaje)prefab.GetComponent("AtributosPersonaje");
	}

	// Olympia se une al nivel 10 de su prefab: PersonajesBuilder toma la fila 10Olympia (los valores que
	// Mapa9EstadoPartida le da en ese mapa); una victoria la sube al 11 y ProgresoExperiencia toma la fila 11Olympia.
	[Fact]
	public void UnPersonajeTomaSusAtributosDeSuNivelYAlSubirLosDelSiguiente()
	{
		var player = Arrancar();
		PJ olympia = PersonajesBuilder.BuildPJ(Constantes.nombrePrefabOlympia);
		Assert.Equal(10, olympia.nivel);
		Assert.Equal("Exploradora", olympia.clase);
		// Order: vitalidad, maestriaCombate, destreza, velocidad, resistencia, parangon.
		Assert.Equal(new[] { 265, 26, 38, 37, 15, 23 }, new[] { olympia.vitalidad, olympia.maestriaCombate, olympia.destreza,
			olympia.velocidad, olympia.resistencia, olympia.parangon });

		// Must return true for a victory worth 10 at level 10.
		Assert.True(ProgresoExperiencia.GanarExperiencia(olympia, ETipoExperiencia.VICTORIA_ENEMIGO, 10));

		AtributosPersonaje fila = Fila("11Olympia");
		Assert.Equal(11, olympia.nivel);
		Assert.Equal(new[] { fila.vitalidad, fila.maestriaCombate, fila.destreza, fila.velocidad, fila.resistencia, fila.parangon },
			new[] { olympia.vitalidad, olympia.maestriaCombate, olympia.destreza, olympia.velocidad, olympia.resistencia, olympia.parangon });
		// Ensures the level 11 row differs from level 10 (265), so the equality above can't pass
		// with unchanged stats.
		Assert.True(fila.vitalidad > 265);
		Assert.Equal(0, player.Exceptions);
	}

	// En cada intermision, sin Rahal ni Schneider reclutados, la escuadra se puede completar: los fijos no pasan del
	// total y hay disponibles para el resto (si no, OpcionesContinuar solo muestra MensajeFaltanMiembros).
	[Fact]
	public void CadaIntermisionPuedeCompletarSuEscuadra()
	{
		var player = Arrancar();
		foreach (int mision in new[] { 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14, 15 })
		{
			var mapa = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GODatosMapas/Mapa" + mision));
			var datos = (DataMapa)mapa.GetComponent("DataMapa");
			var estado = (EstadoPartida)new GameObject("EstadoPartida").AddComponent(typeof(EstadoPartida));
			Assert.Equal(mision, datos.misionNumber);

			// There must be at least as many loadable characters as the squad's total.
			Assert.True(EscuadronHelper.LoadPersonajes(datos, estado, mision).Count >= datos.totalPersonajes);
			Hashtable eleccion = EscuadronHelper.LoadEstadoEleccionPJs(datos, estado);
			// Iterates over a copy of the keys because the loop writes into the Hashtable. Writing
			// while enumerating Keys directly throws.
			foreach (string nombre in new ArrayList(eleccion.Keys))
				if (PantallaEscuadra.CalcularPersDisponibles(eleccion, datos.totalPersonajes) > 0
					&& (EEstadoEleccionPersonaje)eleccion[nombre] == EEstadoEleccionPersonaje.DISPONIBLE)
					eleccion[nombre] = EEstadoEleccionPersonaje.SELECCIONADO;
			Assert.Equal(0, PantallaEscuadra.CalcularPersDisponibles(eleccion, datos.totalPersonajes));

			// Destroyed immediately so the next mission's EstadoPartida and map never coexist with
			// these.
			Object.DestroyImmediate(estado.gameObject);
			Object.DestroyImmediate(mapa);
		}
		Assert.Equal(0, player.Exceptions);
	}
}
