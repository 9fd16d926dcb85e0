using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class ConversacionTests
{
	// New game: inicio_narrador, read from Xml/historia1 into Gestor_Conversacion, shows one line per click and its end
	// loads the tutorial map.
	[Fact]
	public void NuevaPartidaLeeInicioNarradorHastaElTutorial()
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
		var gestor = (Gestor_Conversacion)GameObject.Find("Conversacion").GetComponent(typeof(Gestor_Conversacion));
		Assert.Equal("inicio_narrador", gestor.escenaActual);
		Assert.Contains("Campamento imperial", player.Screen());
		var historia = new XmlDocument();
		historia.LoadXml(((TextAsset)Resources.Load("Xml/historia1")).text);
		XmlNodeList frases = historia.SelectSingleNode("//escena[@nombre='inicio_narrador']").ChildNodes;
		string log = "";
		for (int i = 0; i < frases.Count - 1; i++)
		{
			log += player.Run("click 512 384");
			Assert.Contains("Label \"" + frases[i].InnerText + "\"", player.Screen());
			Assert.Equal(i, gestor.fraseActual);
		}
		log += player.Run("click 512 384") + player.Run("wait 4");
		Assert.Contains("[scene] Mapa69", log);
		Assert.Equal(0, player.Exceptions);
	}
}
