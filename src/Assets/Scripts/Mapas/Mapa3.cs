/*
 * Runs an 18x18 map where a decoy unit, prefab "FHarrimen", turns into the real Harrimen boss when
 * a combat involving it begins. Killing Harrimen as JEFE wins. Either prefab reaching one of four
 * cells at x 17 as a non-player unit loses. Killing TOTAL_GUARDIAS Conquistador soldiers completes
 * the challenge, and the kill count is saved.
 */
using System.Xml;

[System.Serializable]
public class Mapa3 : Mapa
{
	public int TURNO_DESAFIO = 10;
	/// <summary>
	/// Running count of Conquistador soldiers killed; it is saved and restored so the challenge
	/// count survives a reload.
	/// </summary>
	public int guardianes;
	public int TOTAL_GUARDIAS = 3;
		
	/// <summary>
	/// Decoy unit and its cell, captured in WillStartCombat and used when
	/// "Falso_Logus_presentacion" ends.
	/// </summary>
	Personaje _harrimenABorrar;
	int _posHarrimenX;
	int _posHarrimenY;
	
	public  Mapa3() : base()
	{
	}
	
	override public void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("guardianes", guardianes.ToString());
	}
	
	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		// A missing attribute makes int.Parse throw.
		guardadoTemp.mapa3_guardianes  = int.Parse(mapaNode.GetAttribute("guardianes"));
	}
		
	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		guardianes = guardadoTemp.mapa3_guardianes;
	}
	
	override public void Init(Escenario escenario)
	{
		numFilas = 18;
        numColumnas = 18;
        base.Init(escenario);
        lectorMapas.LoadXml(3);
		ConstructorEscenario();
	}
	
	/// <summary>
	/// The equality test fires the challenge only on the kill that reaches the total. With
	/// TOTAL_GUARDIAS 3, the third kill completes it, and a fourth goes to base.DidDie.
	/// </summary>
	override public void DidDie(Personaje persMuerto)
	{
		if (escenario.GetNumeroPJs() == 0)
		{
			LanzarDerrota();
		}
		else if (persMuerto.tipoPersonaje == "Conquistador" && persMuerto.grado == EGradoMilitar.SOLDADO)
		{
			guardianes++;
			if (guardianes == TOTAL_GUARDIAS)
				LanzarDesafioCompletado();
			else
				base.DidDie(persMuerto);
		}
		else if (persMuerto.nombrePrefab == "Harrimen" && persMuerto.grado == EGradoMilitar.JEFE)
		{
			LanzarVictoria();
		}
		else
			base.DidDie(persMuerto);
	}

	override public void ContinuarDesafioCompletado() { ContinueDidDieDespuesConversacion(); }
	
	override public void LlegadoACasilla(Personaje pers, int numCasilla)
	{
		if (pers.nombrePrefab == "FHarrimen" || pers.nombrePrefab == "Harrimen")
		{
			if (pers.tipoCasilla == ETipoCasilla.PNJ)
			{
				// The four losing cells are x 17 with y 0, 1, 16 or 17.
				if (numCasilla == Coord2Num(17, 0) || numCasilla == Coord2Num(17, 1) ||
					numCasilla == Coord2Num(17, 16) || numCasilla == Coord2Num(17, 17))
				{
					LanzarDerrota();
				}
				else
					base.LlegadoACasilla(pers, numCasilla);
			}
			else
				base.LlegadoACasilla(pers, numCasilla);
		}
		else
			base.LlegadoACasilla(pers, numCasilla);
	}
	
	/// <summary>
	/// The defender is checked before the attacker. Either way, the decoy's unit and cell are
	/// stored before the conversation starts.
	/// </summary>
	override public void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		if (defensor.nombrePrefab == "FHarrimen")
		{
			_harrimenABorrar = defensor;
			_posHarrimenX = defensor.x;
			_posHarrimenY = defensor.y;		
			CargarConversacion("Falso_Logus_presentacion");
		}
		else if (atacante.nombrePrefab == "FHarrimen")
		{
			_harrimenABorrar = atacante;
			_posHarrimenX = atacante.x;
			_posHarrimenY = atacante.y;
			CargarConversacion("Falso_Logus_presentacion");
		}
		else
			Managers.Notification().PostNotification(this, "ContinuarCombate");
	}

	override public void DidFinishConversation(string escenaTerminada)
	{
		if (escenaTerminada == "Falso_Logus_presentacion")
		{
			// The decoy is removed before Harrimen is placed at its cell. Harrimen is sent toward
			// cell (17, 16), and only one spawn parameter changes with difficulty.
			Managers.Muertos().BorrarPersonaje(_harrimenABorrar);
			_harrimenABorrar = null;
			if (Managers.Loader().IsHardDifficult())
				casillas[Coord2Num(_posHarrimenX,_posHarrimenY)] = CargarPNJ(_posHarrimenX,_posHarrimenY, "Harrimen", 7, 90, "Mover a casilla", "", 17, 16);
			else
				casillas[Coord2Num(_posHarrimenX,_posHarrimenY)] = CargarPNJ(_posHarrimenX,_posHarrimenY, "Harrimen", 4, 90, "Mover a casilla", "", 17, 16);
			
			// The triggering combat is not resumed. The state is set by whose turn it is, and
			// "CombateTerminado" ends the combat.
			if (escenario.turnos.quienJuega == ETurno.PJ)
				((FSM) Managers.Game()).SetState(typeof(AtacandoState));
			else
				((FSM) Managers.Game()).SetState(typeof(IAPNJAtacandoState));

			Managers.Notification().PostNotification(this, "CombateTerminado");
		}
		else if (escenaTerminada == "Falso_Logus_derrota")
		{
			ContinueWillDieDespuesConversacion();
		}
		else
			base.DidFinishConversation(escenaTerminada);
	}
}
