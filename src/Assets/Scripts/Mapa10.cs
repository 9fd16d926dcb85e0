/*
 * Runs the scripted events of map 10, a 24 by 24 board built from map data 10. Guardar writes six
 * flags as XML attributes, the static Precargar parses them into GuardadoTemp, and
 * CargarDatosExtras copies them back, so all three must use the same names. Combat, arrival and
 * death callbacks start named conversations, and DidFinishConversation resumes the paused step by
 * that name. Morfeo's first fatal hit while invulnerable starts "Custodio" and a full heal. His
 * death leads to "Maestre_derrota" only after "Castigo_capital" has cleared invulnerable.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public class Mapa10 : Mapa
{
	/// <summary>
	/// Cells where Dolian and Lunamaria are placed when rescued: (3,13) and (20,13), set in the
	/// constructor.
	/// </summary>
	private int DOLIAN_X;
	private int DOLIAN_Y;
	private int LUNAMARIA_X;
	private int LUNAMARIA_Y;

	private bool habloMaestre;

	private bool evento;

	/// <summary>
	/// Starts true and is cleared only when "Castigo_capital" ends; when Morfeo is about to die, it
	/// picks "Custodio" or "Maestre_derrota".
	/// </summary>
	private bool invulnerable;

	private bool lunamariaRescate;

	private bool dolianRescate;

	/// <summary>
	/// Starts true; any combat with Morfeo that lacks Asakim clears it for good, and Morfeo's death
	/// reads it to set desafioCompletado.
	/// </summary>
	private bool duelo;

	public Mapa10()
	{
		DOLIAN_X = 3;
		DOLIAN_Y = 13;
		LUNAMARIA_X = 20;
		LUNAMARIA_Y = 13;
		invulnerable = true;
		duelo = true;
	}

	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("habloMaestre", habloMaestre.ToString());
		mapaNode.SetAttribute("evento", evento.ToString());
		mapaNode.SetAttribute("invulnerable", invulnerable.ToString());
		mapaNode.SetAttribute("lunamariaRescate", lunamariaRescate.ToString());
		mapaNode.SetAttribute("dolianRescate", dolianRescate.ToString());
		mapaNode.SetAttribute("duelo", duelo.ToString());
	}

	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa10_habloMaestre = Boolean.Parse(mapaNode.GetAttribute("habloMaestre"));
		guardadoTemp.mapa10_evento = Boolean.Parse(mapaNode.GetAttribute("evento"));
		guardadoTemp.mapa10_invulnerable = Boolean.Parse(mapaNode.GetAttribute("invulnerable"));
		guardadoTemp.mapa10_lunamaria_rescate = Boolean.Parse(mapaNode.GetAttribute("lunamariaRescate"));
		guardadoTemp.mapa10_dolian_rescate = Boolean.Parse(mapaNode.GetAttribute("dolianRescate"));
		guardadoTemp.mapa10_duelo = Boolean.Parse(mapaNode.GetAttribute("duelo"));
	}

	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		habloMaestre = guardadoTemp.mapa10_habloMaestre;
		evento = guardadoTemp.mapa10_evento;
		invulnerable = guardadoTemp.mapa10_invulnerable;
		lunamariaRescate = guardadoTemp.mapa10_lunamaria_rescate;
		dolianRescate = guardadoTemp.mapa10_dolian_rescate;
		duelo = guardadoTemp.mapa10_duelo;
	}

	public override void Init(Escenario escenario)
	{
		numFilas = 24;
		numColumnas = 24;
		base.Init(escenario);
		lectorMapas.LoadXml(10);
		this.ConstructorEscenario();
	}

	public override void DidDie(Personaje pers)
	{
		if(pers.nombre == "Morfeo")
		{
			if(duelo)
				desafioCompletado = true;
			this.LanzarVictoria();
		}
		else if(pers.tipoPersonaje == "Asakim" || pers.tipoPersonaje == "Dolian" || pers.tipoPersonaje == "Lunamaria")
			this.LanzarDerrota();
		else
			Managers.Notification().PostNotification(this, "ContinueDidDie");
	}

	/// <summary>
	/// True only for the four orthogonal neighbours of (x, y); for Dolian at (3,13) these are
	/// (2,13), (4,13), (3,12) and (3,14), while diagonals do not count.
	/// </summary>
	private bool Junto(int numCasilla, int x, int y)
	{
		return numCasilla == Coord2Num(x - 1, y) || numCasilla == Coord2Num(x + 1, y) || numCasilla == Coord2Num(x, y - 1) || numCasilla == Coord2Num(x, y + 1);
	}

	public override void LlegadoACasilla(Personaje pers, int numCasilla)
	{
		if(pers.tipoCasilla == ETipoCasilla.PJ)
		{
			// Each ally is placed at most once, and only while its cell is free;
			// base.LlegadoACasilla runs afterwards either way.
			if(!dolianRescate && Junto(numCasilla, DOLIAN_X, DOLIAN_Y) && !casillas[Coord2Num(DOLIAN_X, DOLIAN_Y)].ocupada)
			{
				dolianRescate = true;
				casillas[Coord2Num(DOLIAN_X, DOLIAN_Y)] = CargarPJ(DOLIAN_X, DOLIAN_Y, Constantes.nombrePrefabDolian, 12, 90);
			}
			if(!lunamariaRescate && Junto(numCasilla, LUNAMARIA_X, LUNAMARIA_Y) && !casillas[Coord2Num(LUNAMARIA_X, LUNAMARIA_Y)].ocupada)
			{
				lunamariaRescate = true;
				casillas[Coord2Num(LUNAMARIA_X, LUNAMARIA_Y)] = CargarPJ(LUNAMARIA_X, LUNAMARIA_Y, Constantes.nombrePrefabLunamaria, 12, 270);
			}
		}
		base.LlegadoACasilla(pers, numCasilla);
	}

	public override void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		if(defensor.nombre == "Morfeo" || atacante.nombre == "Morfeo")
		{
			bool asakim = defensor.nombre == "Asakim" || atacante.nombre == "Asakim";
			// Cleared before the conversation checks, so even the first, talk-only combat counts
			// against the duel.
			if(!asakim)
				duelo = false;

			if(!habloMaestre)
			{
				habloMaestre = true;
				this.CargarConversacion("Maestre_presentacion");
				// Returns without posting ContinuarCombate; the combat resumes when the
				// conversation ends.
				return;
			}

			// Needs all of these: Asakim in the fight, invulnerable still set, Morfeo already
			// saved once by "Custodio" (evento), and both allies rescued.
			if(asakim && invulnerable && evento && dolianRescate && lunamariaRescate)
			{
				this.CargarConversacion("Castigo_capital");
				return;
			}
		}
		Managers.Notification().PostNotification(this, "ContinuarCombate");
	}

	public override void WillDie(Personaje pers)
	{
		if(pers.nombre == "Morfeo")
		{
			if(invulnerable)
			{
				evento = true;
				this.CargarConversacion("Custodio");
			}
			else
				this.CargarConversacion("Maestre_derrota");
		}
		else
			base.WillDie(pers);
	}

	private void Curacion(Personaje pers)
	{
		// Example: vitalidad 40 and vitalidadActual 0 give vidaSanada 40; life is set back to 40
		// and the heal effect shows 40.
		int vidaSanada = pers.vitalidad - pers.vitalidadActual;
		pers.vitalidadActual = pers.vitalidad;
		escenario.StartCoroutine(escenario.GetGestorGameObjects().CrearSanar(vidaSanada, pers));
	}

	public override void DidFinishConversation(string escenaTerminada)
	{
		if(escenaTerminada == "Maestre_presentacion")
			this.ContinuarCombateDespuesConversacion();
		else if(escenaTerminada == "Maestre_derrota")
			this.ContinueWillDieDespuesConversacion();
		else if(escenaTerminada == "Custodio")
		{
			Personaje morfeo = null;
			for(int i = 0; i < escenario.GetPNJs().Count; i++)
			{
				morfeo = (Personaje)escenario.GetPNJs()[i];
				if(morfeo.nombre == "Morfeo")
					break;
			}
			this.Curacion(morfeo);
			// Unlike "Maestre_derrota", this branch continues through
			// ContinueDidDieDespuesConversacion rather than the WillDie continuation.
			this.ContinueDidDieDespuesConversacion();
		}
		else if(escenaTerminada == "Castigo_capital")
		{
			Personaje asakim = null;
			for(int i = 0; i < escenario.GetPJs().Count; i++)
			{
				asakim = (Personaje)escenario.GetPJs()[i];
				if(asakim.nombre == "Asakim")
					break;
			}
			escenario.DesbloquearAnima(asakim);
			// With invulnerable cleared, the next fatal hit on Morfeo plays "Maestre_derrota", and
			// "Castigo_capital" cannot start again.
			invulnerable = false;
			this.ContinuarCombateDespuesConversacion();
		}
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
