using System.Collections;
using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class ConversacionTests
{
	/// <summary>
	/// Wipes this test's data folder first, so saves and PlayerPrefs from earlier runs can't change
	/// the menu. Buttons are pressed by their TextManager text, so they must match "--lang esp".
	/// </summary>
	private static Player NuevaPartida()
	{
		string datos = Path.Combine(Path.GetTempPath(), "conversacion-tests");
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		var player = new Player("--lang", "esp", "--scene", "MenuPpal", "--data", datos);
		player.Run("wait 1");
		player.Run("click 512 384");
		player.Run("wait 2");
		player.Run("press " + TextManager.GetText("MenuPrincipalNuevaPartida"));
		player.Run("wait 1");
		player.Run("press " + TextManager.GetText("MenuPrincipalNormal"));
		player.Run("wait 4");
		return player;
	}

	// New game: inicio_narrador, read from Xml/historia1 into Gestor_Conversacion, shows one line per click and its end
	// loads the tutorial map.
	[Fact]
	public void NuevaPartidaLeeInicioNarradorHastaElTutorial()
	{
		var player = NuevaPartida();
		var gestor = (Gestor_Conversacion)GameObject.Find("Conversacion").GetComponent(typeof(Gestor_Conversacion));
		Assert.Equal("inicio_narrador", gestor.escenaActual);
		Assert.Contains("Campamento imperial", player.Screen());
		var historia = new XmlDocument();
		historia.LoadXml(((TextAsset)Resources.Load("Xml/historia1")).text);
		XmlNodeList frases = historia.SelectSingleNode("//escena[@nombre='inicio_narrador']").ChildNodes;
		string log = "";
		// Stops one short of the last child node. The click at the end is expected to close the
		// scene and load Mapa69 rather than show another line.
		for (int i = 0; i < frases.Count - 1; i++)
		{
			// Each click shows line i, and fraseActual must equal i, counting from 0.
			log += player.Run("click 512 384");
			Assert.Contains("Label \"" + frases[i].InnerText + "\"", player.Screen());
			Assert.Equal(i, gestor.fraseActual);
		}
		log += player.Run("click 512 384") + player.Run("wait 4");
		Assert.Contains("[scene] Mapa69", log);
		Assert.Equal(0, player.Exceptions);
	}

	// La X salta la conversacion: inicio_narrador cierra su bloque (Entrenamiento_principio) y FlujoHistoria carga el
	// tutorial, cuya primera conversacion es importante y no tiene X.
	[Fact]
	public void LaXSaltaALoQueNombraFlujoHistoria()
	{
		var player = NuevaPartida();
		player.Run("click 512 384");
		Assert.Equal("inicio_narrador", Managers.Loader().EscenaConversacion());
		Assert.Contains("Common/x [", player.Screen());
		Assert.Contains("[scene] Mapa69", player.Run("press x") + player.Run("wait 2"));
		Assert.IsType<ConversacionState>(Managers.Game().State());
		Assert.Equal("Tutorial_movimiento", Managers.Loader().EscenaConversacion());
		Assert.DoesNotContain("Common/x [", player.Screen());
		Assert.Equal(0, player.Exceptions);
	}

	// Laocorn habla a la izquierda frase tras frase sin nadie antes a la derecha: el dialogo sigue sin error.
	[Fact]
	public void UnPersonajeQueVuelveAHablarSinNadieEnfrenteSigueElDialogo()
	{
		var player = NuevaPartida();
		var gestor = (Gestor_Conversacion)GameObject.Find("Conversacion").GetComponent(typeof(Gestor_Conversacion));
		// These are the gestor's own ArrayLists, edited in place. Every speaker but the last
		// becomes Laocorn on the left.
		var personajes = (ArrayList)gestor.listaPersonajes["inicio_narrador"];
		var posiciones = (ArrayList)gestor.listaPosicion["inicio_narrador"];
		for (int i = 0; i < personajes.Count - 1; i++)
		{
			personajes[i] = "Laocorn";
			posiciones[i] = "izquierda";
		}
		for (int i = 0; i < 3; i++)
			player.Run("click 512 384");
		Assert.Equal(2, gestor.fraseActual);
		Assert.Contains("Label \"Laocorn\"", player.Screen());
		Assert.Equal(0, player.Exceptions);
	}
}
