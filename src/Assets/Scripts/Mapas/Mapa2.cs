/*
 * Runs an 18x18 map that is won when a player character reaches either of two target cells, with
 * killing Willgut as a side challenge. Willgut's introduction plays at the first combat he is in,
 * and his death plays a defeat scene before death handling resumes. The flags are saved by
 * Guardar, staged by Precargar and restored by CargarDatosExtras.
 */
using System.Xml;

[System.Serializable]
public class Mapa2 : Mapa
{
	/// <summary>
	/// Cell numbers that LlegadoACasilla compares against the cell a unit reached.
	/// </summary>
	private int casillaDestino1 = 314;
	private int casillaDestino2 = 315;
	private bool habloWillgut;
	private bool willgut;
	
	public  Mapa2() : base()
	{
	}
	
	override public void Guardar(XmlElement mapaNode, XmlDocument xmlDoc)
	{
		mapaNode.SetAttribute("habloWillgut", habloWillgut.ToString());
		mapaNode.SetAttribute("willgut", willgut.ToString());
	}
	
	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		// A missing attribute makes bool.Parse throw, since GetAttribute then returns an empty
		// string.
		guardadoTemp.mapa2_habloWillgut  = bool.Parse(mapaNode.GetAttribute("habloWillgut"));
		guardadoTemp.mapa2_willgut  = bool.Parse(mapaNode.GetAttribute("willgut"));
	}
		
	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{
		habloWillgut = guardadoTemp.mapa2_habloWillgut;
		willgut = guardadoTemp.mapa2_willgut;
	}
	
	override public void Init(Escenario escenario)
	{
		numFilas = 18;
        numColumnas = 18;
        base.Init(escenario);
        lectorMapas.LoadXml(2);
		ConstructorEscenario();
	}
	
	/// <summary>
	/// Willgut's death is tested before the wipe check, so it goes to the challenge path first.
	/// ContinuarDesafioCompletado then resumes the normal death flow.
	/// </summary>
	override public void DidDie(Personaje persMuerto)
	{
        if (persMuerto.nombre == "Willgut")
        {
            LanzarDesafioCompletado();
        }
		else if (escenario.GetNumeroPJs() == 0)
		{
			LanzarDerrota();
		}
		else
		    base.DidDie(persMuerto);
	}
	
	override public void LlegadoACasilla(Personaje pers, int numCasilla)
	{
		// && binds tighter than ||, so this reads as (cell 1 and a player character) or (cell 2
		// and a player character). A non-player unit on these cells falls through to the base
		// handler.
		if (numCasilla == casillaDestino1 && pers.tipoCasilla == ETipoCasilla.PJ ||
			numCasilla == casillaDestino2 && pers.tipoCasilla == ETipoCasilla.PJ)
		{
		    LanzarVictoria();
		}
		else
		{
		    base.LlegadoACasilla(pers, numCasilla);
		}
	}

	override public void ContinuarDesafioCompletado() { ContinueDidDieDespuesConversacion(); }
	
	override public void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		// Until the introduction has played, only a combat involving Willgut starts it. Every
		// other combat continues at once.
		if (!habloWillgut)
		{
			if (defensor.nombre == "Willgut" || atacante.nombre == "Willgut")
			{
				habloWillgut = true;
				CargarConversacion("Willgut_presentacion");
			}
		    else
		    {
		        Managers.Notification().PostNotification(this, "ContinuarCombate");
		    }
		}
		else
		    Managers.Notification().PostNotification(this, "ContinuarCombate");
	}

	override public void WillDie(Personaje pers)
	{
		if (pers.nombre == "Willgut")
		{
		    CargarConversacion("Willgut_derrota");
		}
		else
		    base.WillDie(pers);
	}

	override public void DidFinishConversation(string escenaTerminada)
	{
		if (escenaTerminada == "Willgut_presentacion")
		{
			ContinuarCombateDespuesConversacion();
		}
		else if (escenaTerminada == "Willgut_derrota")
		{
		    ContinueWillDieDespuesConversacion();
		}
		else
		{
			base.DidFinishConversation(escenaTerminada);
		}
	}
}
