using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class IntermisionTests
{
	/// <summary>
	/// Not deleted by Empezar, so a vote stored by an earlier run may already skip the voting
	/// screen.
	/// </summary>
	private static readonly string datos = Path.Combine(Path.GetTempPath(), "intermision-tests");

	// La intermision 5 de --scene Intermision con el grupo de IntermisionEstadoPartida (Dolian de nivel 10), sin el
	// aviso de votacion si lo hay.
	private static Player Empezar()
	{
		var player = new Player("--lang", "esp", "--scene", "Intermision", "--data", datos);
		player.Run("wait 1");
		// Dismisses the voting notice if shown. Otherwise the cancel does nothing visible.
		player.Run("press cancel");
		return player;
	}

	private static GestorIntermision Gestor()
	{
		return (GestorIntermision)GameObject.Find("Intermision").GetComponent(typeof(GestorIntermision));
	}

	/// <summary>
	/// Exact texts of the last GUI frame. Assertions on it match whole strings, unlike Screen().
	/// </summary>
	private static string[] Textos()
	{
		return GUI.LastFrame.Select(c => c.Text).ToArray();
	}

	// Perfil: retrato, nivel, clase y vida del personaje (PantallaRetratos, PantallaAtributos); la flecha pasa al
	// siguiente, y el boton siguiente abre sus habilidades (PantallaHabilidades): la aprendida y las bloqueadas.
	[Fact]
	public void ElPerfilMuestraAtributosYHabilidades()
	{
		var player = Empezar();
		player.Run("press " + TextManager.GetText("PantallaBaseMision"));
		player.Run("press " + TextManager.GetText("PantallaBasePerfil"));
		Personaje dolian = Gestor().GetPersonaje();
		Assert.Contains("Texture Texturas/Normal/TexIntermision/PerfilesIntermision/Dolian", player.Screen());
		// Dolian's level 10 as an exact label.
		Assert.Contains("10", Textos());
		Assert.Contains(Descripciones.GetNombreClase(dolian.clase), Textos());
		Assert.Contains(dolian.vitalidadActual + "/" + dolian.vitalidad, Textos());

		player.Run("press flecha_derecha");
		Personaje laocorn = Gestor().GetPersonaje();
		Assert.Equal("Laocorn", laocorn.nombre);
		Assert.Contains("Laocorn", Textos());
		player.Run("press perfil_cambio");
		Habilidad habilidad = (Habilidad)laocorn.habilidades[0];
		// One learned skill. The remaining ten entries show the locked text.
		Assert.Equal(1, laocorn.habilidades.length);
		Assert.Contains(habilidad.nombre, Textos());
		Assert.Contains(habilidad.descripcion, Textos());
		Assert.Equal(10, Textos().Count(t => t == TextManager.GetText("PantallaHabilidadesHabilidadBloqueada")));
		Assert.Equal(0, player.Exceptions);
	}

	// Forja con 2 puntos sobre Laocorn (nivel 2: un punto por atributo): + Maestria gasta uno, otro + Maestria se
	// rechaza por nivel, + Destreza gasta el ultimo y + Resistencia se rechaza sin puntos (MensajeForjaInsuficiente).
	// El yunque fija las mejoras en el personaje y los puntos en EstadoPartida.
	[Fact]
	public void LaForjaGastaPuntosYRechazaSinPuntosONivel()
	{
		var player = Empezar();
		Gestor().SetPuntosForja(2);
		player.Run("press " + TextManager.GetText("PantallaBaseForja"));
		player.Run("press flecha_derecha");
		// Counts MensajeForjaInsuficiente objects, which accumulate: after the four clicks the
		// counts are 0, 1, 1, 2.
		Func<int> rechazos = () => UnityEngine.Object.FindObjectsOfType(typeof(MensajeForjaInsuficiente)).Length;
		// Botones + de Maestria (987,302), Destreza (987,382) y Resistencia (987,562).
		player.Run("click 987 302");
		Assert.Equal(0, rechazos());
		// Refused by level with one point still left.
		player.Run("click 987 302");
		Assert.Equal(1, rechazos());
		player.Run("click 987 382");
		Assert.Equal(1, rechazos());
		// Refused for lack of points: both were spent.
		player.Run("click 987 562");
		Assert.Equal(2, rechazos());
		// Until the anvil is pressed, the improvements are not on the character.
		player.Run("press yunque");

		Personaje laocorn = Gestor().GetPersonaje();
		Assert.Equal(new[] { 1, 1, 0 }, new[] { laocorn.maestriaCombateMejora, laocorn.destrezaMejora, laocorn.resistenciaMejora });
		Assert.Equal(0, Gestor().GetPuntosForja());
		Assert.Equal(0, player.Exceptions);
	}

	// Intermision 9 (tras Arrogancia): 3 fijos y 3 plazas libres. Con dos elegidos, Ir a la mision solo muestra
	// MensajeFaltanMiembros; con la escuadra llena (GestorIntermision.OpcionesContinuar) se carga el mapa 9 con ellos.
	[Fact]
	public void SinLaEscuadraLlenaNoSeVaALaMision()
	{
		var player = Empezar();
		// Jumps straight to intermission 9. The wait lets the scene load.
		FlujoHistoria.FinDeConversacion("Arrogancia");
		player.Run("wait 3");
		player.Run("press " + TextManager.GetText("PantallaBaseEscuadra"));
		// Three fixed plus two chosen is 5 of 6 places.
		player.Run("press Guilliam");
		player.Run("press perfil_cambio");
		player.Run("press Zanaah");
		player.Run("press " + TextManager.GetText("PantallaBaseMenu"));
		string log = player.Run("press " + TextManager.GetText("MenuOpcionesContinuar"));
		Assert.Contains(TextManager.GetText("MensajeFaltanMiembrosEscuadron"), Textos());
		log += player.Run("wait 2");
		// A refusal must not log any scene load.
		Assert.DoesNotContain("[scene]", log);

		// Closes the missing-members message before picking the sixth.
		player.Run("press " + TextManager.GetText("Cancelar"));
		player.Run("press Olympia");
		player.Run("press " + TextManager.GetText("PantallaBaseMenu"));
		log = player.Run("press " + TextManager.GetText("MenuOpcionesContinuar")) + player.Run("wait 3");
		Assert.Contains("[scene] Mapa9", log);
		Escenario escenario = (Escenario)GameObject.Find("Escenario").GetComponent(typeof(Escenario));
		// Compared by nombrePrefab, the same names pressed on the squad screen.
		string[] pjs = escenario.GetPJs().Cast<PJ>().Select(p => p.nombrePrefab).ToArray();
		Assert.Contains("Guilliam", pjs);
		Assert.Contains("Zanaah", pjs);
		Assert.Contains("Olympia", pjs);
		Assert.Equal(0, player.Exceptions);
	}

	// Mision: PantallaMision muestra el numero y los textos de historia, victoria, derrota y desafio del DataMapa.
	[Fact]
	public void LaMisionMuestraLosTextosDeSuDataMapa()
	{
		var player = Empezar();
		player.Run("press " + TextManager.GetText("PantallaBaseMision"));
		DataMapa mapa = Gestor().GetDatosMapa();
		// Label text followed by the number, e.g. the key's text then "5".
		Assert.Contains(TextManager.GetText("PantallaMisionMisionNumeroX") + 5, Textos());
		foreach (string clave in new[] { mapa.historiaText, mapa.victoriaText, mapa.derrotaText, mapa.desafioText })
			Assert.Contains(TextManager.GetText(clave), Textos());
		Assert.Equal(0, player.Exceptions);
	}

	// Intermision 5 sin haber votado: PantallaVotacion pregunta, el primer ok pasa a la segunda frase y el segundo
	// guarda playerDidVoteKey; al volver a la intermision ya no pregunta.
	[Fact]
	public void LaIntermision5PideElVotoHastaQueSeVota()
	{
		// Deleted so no earlier vote is stored in this folder.
		if (Directory.Exists(datos)) Directory.Delete(datos, true);
		var player = new Player("--lang", "esp", "--scene", "Intermision", "--data", datos);
		player.Run("wait 1");
		Assert.Contains(TextManager.GetText("PantallaVotacion1"), Textos());
		player.Run("press ok");
		Assert.Contains(TextManager.GetText("PantallaVotacion2"), Textos());
		player.Run("press ok");
		Assert.True(PlayerPrefs.HasKey(Constantes.playerDidVoteKey));
		Assert.DoesNotContain(TextManager.GetText("PantallaVotacion2"), Textos());

		// Second start on the same folder must read the stored vote key.
		player = new Player("--lang", "esp", "--scene", "Intermision", "--data", datos);
		player.Run("wait 1");
		Assert.DoesNotContain(TextManager.GetText("PantallaVotacion1"), Textos());
		Assert.Equal(0, player.Exceptions);
	}

	// Intermision 2 (tras la conversacion Heinkel): PantallaTutorial explica las pestannas con las pantallas apagadas;
	// un clic la cierra y abre el perfil.
	[Fact]
	public void LaIntermision2EmpiezaConElTutorial()
	{
		var player = Empezar();
		FlujoHistoria.FinDeConversacion("Heinkel");
		player.Run("wait 3");
		Assert.Equal(2, Managers.Loader().NumeroIntermision());
		Assert.Contains(TextManager.GetText("PantallaTutorialFrasePrincipal"), Textos());
		// The profile screen stays off while the tutorial shows.
		Assert.False(((Behaviour)GameObject.Find("Intermision").GetComponent(typeof(PantallaAtributos))).enabled);

		player.Run("click 512 384");
		Assert.DoesNotContain(TextManager.GetText("PantallaTutorialFrasePrincipal"), Textos());
		Assert.True(((Behaviour)GameObject.Find("Intermision").GetComponent(typeof(PantallaAtributos))).enabled);
		Assert.Equal(0, player.Exceptions);
	}
}
