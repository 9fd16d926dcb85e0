/*
 * Runs the fourth map as a two-phase scenario on an 18 by 18 board. In the first phase, deaths go
 * to the base class until no PNJs remain. Then the emboscada flag turns on, subParte becomes 2 and
 * the "Traicion" conversation plays; when it ends, the PJs are recreated on fixed tiles, exit
 * markers are placed, and Karst and the soldiers are spawned. During the ambush, soldier deaths
 * clear their soldadoN flags so NuevoTurnoNumero can bring them back, Karst's death completes the
 * challenge, and Laocorn reaching an exit tile wins the map. Guardar writes the flags and marker
 * positions, Precargar parses them into GuardadoTemp, and CargarDatosExtras applies them to the
 * live map.
 */
using UnityEngine;
using System.Xml;

[System.Serializable]
public class Mapa4 : Mapa {
    
/// <summary>
/// True once the ambush phase has begun; set in DidDie when the last first-phase PNJ dies, and
/// restored on load, where it also forces subParte to 2.
/// </summary>
public bool emboscada;
/// <summary>
/// Set when the Traicion conversation spawns Karst, so that spawn block skips him if it runs again;
/// nothing in this class clears it.
/// </summary>
public bool karst;
/// <summary>
/// Each soldadoN is true while that soldier is spawned and not yet killed in the ambush. The spawn
/// blocks set it, and DidDie clears it by prefab name, e.g. soldado10 for ConquistadorM and
/// soldado1 for ConquistadorL. A false flag together with a free tile lets the soldier be spawned
/// again.
/// </summary>
public bool soldado1;
public bool soldado2;
public bool soldado3;
public bool soldado4;
public bool soldado5;
public bool soldado6;
public bool soldado7;
public bool soldado8;
public bool soldado9;
public bool soldado10;
/// <summary>
/// Makes Karst_presentacion play only on the first combat involving Karst; it is saved with the map
/// so a reload does not replay it.
/// </summary>
private bool habloKarst;
/// <summary>
/// Exit markers created in Init and moved onto (8,17) and (9,17) by the Traicion conversation;
/// their positions are saved so a loaded ambush shows them in place.
/// </summary>
public GameObject casillad1;
public GameObject casillad2;


	/// <summary>
	/// Writes every flag and both marker coordinates as string attributes. The attribute names must
	/// match the ones Precargar reads, and casillad1 and casillad2 must already exist, which Init
	/// ensures.
	/// </summary>
	public override void Guardar(XmlElement mapaNode, XmlDocument xmlDoc) {	
			mapaNode.SetAttribute("karst", karst.ToString());
			mapaNode.SetAttribute("soldado1", soldado1.ToString());
			mapaNode.SetAttribute("soldado2", soldado2.ToString());
			mapaNode.SetAttribute("soldado3", soldado3.ToString());
			mapaNode.SetAttribute("soldado4", soldado4.ToString());
			mapaNode.SetAttribute("soldado5", soldado5.ToString());
			mapaNode.SetAttribute("soldado6", soldado6.ToString());
			mapaNode.SetAttribute("soldado7", soldado7.ToString());
			mapaNode.SetAttribute("soldado8", soldado8.ToString());
			mapaNode.SetAttribute("soldado9", soldado9.ToString());
			mapaNode.SetAttribute("soldado10", soldado10.ToString());
			mapaNode.SetAttribute("habloKarst", habloKarst.ToString());
			mapaNode.SetAttribute("casillad1x", casillad1.transform.position.x.ToString());
			mapaNode.SetAttribute("casillad1y", casillad1.transform.position.y.ToString());
			mapaNode.SetAttribute("casillad1z", casillad1.transform.position.z.ToString());
			mapaNode.SetAttribute("casillad2x", casillad2.transform.position.x.ToString());
			mapaNode.SetAttribute("casillad2y", casillad2.transform.position.y.ToString());
			mapaNode.SetAttribute("casillad2z", casillad2.transform.position.z.ToString());
			mapaNode.SetAttribute("emboscada", emboscada.ToString());
		
	}


	/// <summary>
	/// Parses each attribute Guardar wrote into its own GuardadoTemp field, without touching any
	/// map instance; CargarDatosExtras later copies these fields onto the live map.
	/// </summary>
	public static void Precargar(XmlElement mapaNode, GuardadoTemp guardadoTemp)
	{
		guardadoTemp.mapa4_karst = bool.Parse(mapaNode.GetAttribute("karst"));
		guardadoTemp.mapa4_soldado1 = bool.Parse(mapaNode.GetAttribute("soldado1"));
		guardadoTemp.mapa4_soldado2 = bool.Parse(mapaNode.GetAttribute("soldado2"));
		guardadoTemp.mapa4_soldado3 = bool.Parse(mapaNode.GetAttribute("soldado3"));
		guardadoTemp.mapa4_soldado4 = bool.Parse(mapaNode.GetAttribute("soldado4"));
		guardadoTemp.mapa4_soldado5 = bool.Parse(mapaNode.GetAttribute("soldado5"));
		guardadoTemp.mapa4_soldado6 = bool.Parse(mapaNode.GetAttribute("soldado6"));
		guardadoTemp.mapa4_soldado7 = bool.Parse(mapaNode.GetAttribute("soldado7"));
		guardadoTemp.mapa4_soldado8 = bool.Parse(mapaNode.GetAttribute("soldado8"));
		guardadoTemp.mapa4_soldado9 = bool.Parse(mapaNode.GetAttribute("soldado9"));
		guardadoTemp.mapa4_soldado10 = bool.Parse(mapaNode.GetAttribute("soldado10"));	
		guardadoTemp.mapa4_habloKarst = bool.Parse(mapaNode.GetAttribute("habloKarst"));
		guardadoTemp.mapa4_casillad1x = float.Parse(mapaNode.GetAttribute("casillad1x"));
		guardadoTemp.mapa4_casillad1y = float.Parse(mapaNode.GetAttribute("casillad1y"));
		guardadoTemp.mapa4_casillad1z = float.Parse(mapaNode.GetAttribute("casillad1z"));
		guardadoTemp.mapa4_casillad2x = float.Parse(mapaNode.GetAttribute("casillad2x"));
		guardadoTemp.mapa4_casillad2y = float.Parse(mapaNode.GetAttribute("casillad2y"));
		guardadoTemp.mapa4_casillad2z = float.Parse(mapaNode.GetAttribute("casillad2z"));
		guardadoTemp.mapa4_emboscada = bool.Parse(mapaNode.GetAttribute("emboscada"));
	}


	/// <summary>
	/// Copies the parsed values onto this instance and moves both markers back to their saved
	/// positions. It dereferences casillad1 and casillad2, so it needs the markers Init creates. A
	/// saved ambush also restores subParte 2, which Init had set to 1.
	/// </summary>
	public override void CargarDatosExtras(GuardadoTemp guardadoTemp)
	{ 
		this.karst = guardadoTemp.mapa4_karst;
		this.soldado1 = guardadoTemp.mapa4_soldado1;
		this.soldado2 = guardadoTemp.mapa4_soldado2;
		this.soldado3 = guardadoTemp.mapa4_soldado3;
		this.soldado4 = guardadoTemp.mapa4_soldado4;
		this.soldado5 = guardadoTemp.mapa4_soldado5;
		this.soldado6 = guardadoTemp.mapa4_soldado6;
		this.soldado7 = guardadoTemp.mapa4_soldado7;
		this.soldado8 = guardadoTemp.mapa4_soldado8;
		this.soldado9 = guardadoTemp.mapa4_soldado9;
		this.soldado10 = guardadoTemp.mapa4_soldado10;
		this.habloKarst = guardadoTemp.mapa4_habloKarst;
		this.casillad1.transform.position = new Vector3(guardadoTemp.mapa4_casillad1x, guardadoTemp.mapa4_casillad1y, guardadoTemp.mapa4_casillad1z);
		this.casillad2.transform.position = new Vector3(guardadoTemp.mapa4_casillad2x, guardadoTemp.mapa4_casillad2y, guardadoTemp.mapa4_casillad2z);
		this.emboscada = guardadoTemp.mapa4_emboscada;
		if(emboscada)
			subParte = 2;
	}


	/// <summary>
	/// Sets up an 18 by 18 board in subParte 1, loads map 4's layout and builds the scene. It then
	/// creates both exit markers from the CasillaDestino resource and parks them at (-10, -10, -10)
	/// until the ambush places them.
	/// </summary>
	override public void Init(Escenario escenario) {
     	this.numFilas = 18;
		this.numColumnas = 18;
        this.subParte = 1;
		base.Init(escenario);
		this.lectorMapas.LoadXml(4);
		this.ConstructorEscenario();
		casillad1 = (GameObject) Object.Instantiate(Resources.Load("GameObjects/GOEscenario/GOGraficos/CasillaDestino"));
		casillad2 = (GameObject) Object.Instantiate(Resources.Load("GameObjects/GOEscenario/GOGraficos/CasillaDestino"));
		casillad1.transform.position = new Vector3(-10, -10, -10);
		casillad2.transform.position = new Vector3(-10, -10, -10);
	} 
	 


	/// <summary>
	/// Dispatches on who died. During the ambush, a SOLDADO death clears the matching soldadoN flag
	/// and runs the base handling. Otherwise a Laocorn death is a defeat, Karst dying in the ambush
	/// completes the challenge, and a death that leaves no PNJs before the ambush starts the ambush
	/// instead of calling base.DidDie.
	/// </summary>
	override public void DidDie(Personaje persMuerto)
     {
		if(emboscada && persMuerto.grado == EGradoMilitar.SOLDADO)
		{
			// A prefab name not listed here leaves every flag unchanged but still reaches
			// base.DidDie.
			switch(persMuerto.nombrePrefab){
				case "ConquistadorL" : 
					soldado1 = false; 
					break;
				case "ConquistadorM" : 
					soldado10 = false; 
					break;
				case "ExploradoraA" : 
					soldado2 = false; 
					break;
				case "ExploradoraC" : 
					soldado3 = false; 
					break;
				case "HechiceroF" : 
					soldado4 = false; 
					break;
				case "HechiceroH" : 
					soldado5 = false; 
					break;
				case "BerserkerG" : 
					soldado6 = false; 
					break;
				case "BerserkerH" : 
					soldado7 = false; 
					break;
				case "PaladinL" : 
					soldado8 = false; 
					break;
				case "PaladinE" : 
					soldado9 = false; 
					break;
				}
			 base.DidDie(persMuerto);
		}
		else
		{
        // Laocorn is matched by tipoPersonaje while Karst is matched by nombre; this test comes
        // first, so outside the soldier branch it applies in both phases.
        if (persMuerto.tipoPersonaje == "Laocorn")
            LanzarDerrota();
        else
        {
            if (persMuerto.nombre == "Karst" && emboscada)
                LanzarDesafioCompletado();
				else
				{
					// Example: the last first-phase PNJ dies, GetNumeroPNJs returns 0 and
					// emboscada is false, so the map switches to subParte 2 and plays Traicion;
					// the setup itself happens in DidFinishConversation when that scene ends.
					if(escenario.GetNumeroPNJs() == 0 && !emboscada)
					{
						emboscada = true;
						subParte = 2;
						CargarConversacion("Traicion");
					}
					else{
				       	base.DidDie(persMuerto);
					}
				}
			}
		}

    }
	
	
	/// <summary>
	/// During the ambush, Laocorn standing as a PJ on tile 314 or 315 wins the map and skips the
	/// base handling. These are fixed tile numbers, not read from the markers, so moving casillad1
	/// or casillad2 does not move them. Every other arrival goes to base.LlegadoACasilla.
	/// </summary>
	override public void LlegadoACasilla(Personaje pers, int numCasilla)
	{
		if(pers.tipoPersonaje == "Laocorn" && this.emboscada)
			if(numCasilla == 314 && pers.tipoCasilla == ETipoCasilla.PJ 
				|| numCasilla == 315 && pers.tipoCasilla == ETipoCasilla.PJ)
			{
				LanzarVictoria();
				return;
			}
			
		base.LlegadoACasilla(pers, numCasilla);
		
	}
	
	/// <summary>
	/// The first combat with Karst on either side sets habloKarst and plays Karst_presentacion. It
	/// returns before ContinuarCombate is posted, and the combat resumes from
	/// DidFinishConversation. Every other combat resumes at once through the notification.
	/// </summary>
	override public void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		if(!this.habloKarst)
			if(defensor.nombre == "Karst" || atacante.nombre == "Karst")
			{
				this.habloKarst = true;
				CargarConversacion ("Karst_presentacion");
				return;
			}
		Managers.Notification().PostNotification(this, "ContinuarCombate");
	}


	/// <summary>
	/// Karst's death is held back while Karst_derrota plays; DidFinishConversation then calls
	/// ContinueWillDieDespuesConversacion. Other characters go straight to base.WillDie.
	/// </summary>
	override public void WillDie(Personaje pers)
	{
		if(pers.nombre == "Karst")
			CargarConversacion("Karst_derrota");
		else
			base.WillDie(pers);
	}
	
	/// <summary>
	/// Resumes after each conversation of this map. Traicion sets up the ambush: markers placed,
	/// PJs recreated, enemies spawned, then the camera returns to the map and the game shows the
	/// objective. Scene names not handled here fall through to the base class.
	/// </summary>
	override public void DidFinishConversation(string escenaTerminada)
	{
		if(escenaTerminada == "Karst_presentacion")
			ContinuarCombateDespuesConversacion();		
		else if (escenaTerminada == "Karst_derrota")
			ContinueWillDieDespuesConversacion();
		else if (escenaTerminada == "Traicion")
		{
			
			// After ColocarEnCasilla moves the markers onto (8,17) and (9,17), only their y is
			// overwritten with 0.01; x and z stay as placed.
			escenario.ColocarEnCasilla(this.casillad1, 8, 17);
			escenario.ColocarEnCasilla(this.casillad2, 9, 17);
			Vector3 posCasilla1 = this.casillad1.transform.position;
			Vector3 posCasilla2 = this.casillad2.transform.position;
			posCasilla1.y = posCasilla2.y = 0.01f;
			this.casillad1.transform.position = posCasilla1;
			this.casillad2.transform.position = posCasilla2;
			
			//matamos a todos los jugadores y los respawneamos desaramados!
			for(int i = 0; i < 5; i++)
				if(escenario.GetPJs().Count > 0)
				{
					// This always takes index 0, so each pass relies on BorrarPersonaje having
					// removed the previous PJ from GetPJs(); with five passes, at most five PJs
					// are recreated. Level, experience, current life and name are read first
					// because CargarPJ receives only the name and level.
					Personaje oldPers = (Personaje) escenario.GetPJs()[0];
					int oldNivel = oldPers.nivel;
					int oldExp = oldPers.experiencia;
					int oldVidaActual = oldPers.vitalidadActual;
					string oldNombre = oldPers.nombre;
					Personaje persNuevo = null;
					Managers.Muertos().BorrarPersonaje(oldPers);
					int numCasillasMovidasX = 0;
					// Each name has a home tile. If that tile is taken, the loop steps along x
					// until it finds a free one: decreasing x for Dolian, Guilliam and Rahal,
					// increasing x for Laocorn and Heinkel. Example: Dolian's home (9,8) is
					// occupied and (8,8) is free, so numCasillasMovidasX becomes -1 and he spawns
					// at (8,8). Every PJ here must be one of these five names, because persNuevo
					// is used right after the switch.
					switch(oldNombre)
					{
						case "Dolian" : 
							if(!casillas[this.Coord2Num(9, 8)].ocupada)
								casillas[this.Coord2Num(9, 8)] = persNuevo = this.CargarPJ(9, 8, oldNombre, oldNivel);
							else
							{
								numCasillasMovidasX = 0;
								while(casillas[this.Coord2Num(9 + numCasillasMovidasX, 8)].ocupada == true)
									numCasillasMovidasX--;
								casillas[this.Coord2Num(9 + numCasillasMovidasX, 8)] = persNuevo = this.CargarPJ(9 + numCasillasMovidasX, 8, oldNombre, oldNivel);
							}
						break;
						case "Guilliam": 
							if(!casillas[this.Coord2Num(8, 7)].ocupada)
								casillas[this.Coord2Num(8, 7)] = persNuevo = this.CargarPJ(8, 7, oldNombre, oldNivel);
							else
							{
								numCasillasMovidasX = 0;
								while(casillas[this.Coord2Num(8 + numCasillasMovidasX, 7)].ocupada == true)
									numCasillasMovidasX--;
								casillas[this.Coord2Num(8 + numCasillasMovidasX, 7)] = persNuevo = this.CargarPJ(8 + numCasillasMovidasX, 7, oldNombre, oldNivel);
							}
						break;
						case "Laocorn": 
							if(!casillas[this.Coord2Num(9, 7)].ocupada)
								casillas[this.Coord2Num(9, 7)] = persNuevo = this.CargarPJ(9, 7, oldNombre, oldNivel);
							else
							{
								numCasillasMovidasX = 0;
								while(casillas[this.Coord2Num(9 + numCasillasMovidasX, 7)].ocupada == true)
									numCasillasMovidasX++;
								casillas[this.Coord2Num(9 + numCasillasMovidasX, 7)] = persNuevo = this.CargarPJ(9 + numCasillasMovidasX, 7, oldNombre, oldNivel);
							}
						break;
						case "Heinkel": 
							if(!casillas[this.Coord2Num(9, 6)].ocupada)
								casillas[this.Coord2Num(9, 6)] = persNuevo = this.CargarPJ(9, 6, oldNombre, oldNivel);
							else
							{
								numCasillasMovidasX = 0;
								while(casillas[this.Coord2Num(9 + numCasillasMovidasX, 6)].ocupada == true)
									numCasillasMovidasX++;
								casillas[this.Coord2Num(9 + numCasillasMovidasX, 6)] = persNuevo = this.CargarPJ(9 + numCasillasMovidasX, 6, oldNombre, oldNivel);
							}
						break;
						case "Rahal": 
							if(!casillas[this.Coord2Num(8, 6)].ocupada)
								casillas[this.Coord2Num(8, 6)] = persNuevo = this.CargarPJ(8, 6, oldNombre, oldNivel);
							else
							{
								numCasillasMovidasX = 0;
								while(casillas[this.Coord2Num(8 + numCasillasMovidasX, 6)].ocupada == true)
									numCasillasMovidasX--;
								casillas[this.Coord2Num(8 + numCasillasMovidasX, 6)] = persNuevo = this.CargarPJ(8 + numCasillasMovidasX, 6, oldNombre, oldNivel);				
							}
						break;
					}
					
					// Puts the saved experience and current life on the new PJ, then refreshes its
					// BarraDeVida, found through its identificador key in GetPersonajes(), so the
					// bar shows the carried-over life.
					persNuevo.experiencia = oldExp;
					GameObject goPersNuevo = (GameObject) (escenario.GetPersonajes()[persNuevo.identificador]);
					BarraDeVida barraDeVida = (BarraDeVida) goPersNuevo.GetComponent("BarraDeVida");
					persNuevo.vitalidadActual = oldVidaActual;
					barraDeVida.actualizarVida();				
				}
			
				Managers.Muertos().Limpiar();
				
				int nivelPNJs;
				
				//injertamos a los jefes y a las bestias caminantes
				if(!casillas[this.Coord2Num(9, 17)].ocupada && !soldado10)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 9;
					else
						nivelPNJs = 5;
                	casillas[this.Coord2Num(9, 17)] = this.CargarPNJ(9, 17, "ConquistadorM", nivelPNJs, 180, "No mover", string.Empty);
					this.soldado10 = true;
                }
				if(!casillas[this.Coord2Num(8, 17)].ocupada && !soldado1)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 9;
					else
						nivelPNJs = 5;
                	casillas[this.Coord2Num(8, 17)] = this.CargarPNJ(8, 17, "ConquistadorL", nivelPNJs, 180, "No mover", string.Empty);
					this.soldado1 = true;
                }
				if(!casillas[this.Coord2Num(9, 2)].ocupada && !karst)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 12;
					else
						nivelPNJs = 7;
                	casillas[this.Coord2Num(9, 2)] = this.CargarPNJ(9, 2, "Karst", nivelPNJs, 0, "Perseguir", string.Empty);
					this.karst = true;
                }
				if(!casillas[this.Coord2Num(3, 11)].ocupada && !soldado2)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 5;
					else
						nivelPNJs = 3;
                	casillas[this.Coord2Num(3, 11)] = this.CargarPNJ(3, 11, "ExploradoraA", nivelPNJs, 90, "Perseguir", string.Empty);
					this.soldado2 = true;
                }
				if(!casillas[this.Coord2Num(13, 2)].ocupada && !soldado3)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 5;
					else
						nivelPNJs = 3;
                	casillas[this.Coord2Num(13, 2)] = this.CargarPNJ(13, 2, "ExploradoraC", nivelPNJs, 0, "Perseguir", string.Empty);
					this.soldado3 = true;
                }
				if(!casillas[this.Coord2Num(5, 2)].ocupada && !soldado4)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 5;
					else
						nivelPNJs = 3;
                	casillas[this.Coord2Num(5, 2)] = this.CargarPNJ(5, 2, "HechiceroF", nivelPNJs, 0, "Perseguir", string.Empty);
					this.soldado4 = true;
                }
				if(!casillas[this.Coord2Num(14, 6)].ocupada && !soldado5)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 5;
					else
						nivelPNJs = 3;
                	casillas[this.Coord2Num(14, 6)] = this.CargarPNJ(14, 6, "HechiceroH", nivelPNJs, 270, "Perseguir", string.Empty);
					this.soldado5 = true;
                }
				if(!casillas[this.Coord2Num(3, 6)].ocupada && !soldado6)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 6;
					else
						nivelPNJs = 3;
                	casillas[this.Coord2Num(3, 6)] = this.CargarPNJ(3, 6, "BerserkerG", nivelPNJs, 90, "Perseguir", string.Empty);
					this.soldado6 = true;
                }
				if(!casillas[this.Coord2Num(14, 10)].ocupada && !soldado7)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 6;
					else
						nivelPNJs = 3;
                	casillas[this.Coord2Num(14, 10)] = this.CargarPNJ(14, 10, "BerserkerH", nivelPNJs, 270, "Perseguir", string.Empty);
					this.soldado7 = true;
                }
				if(!casillas[this.Coord2Num(14, 15)].ocupada && !soldado8)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 7;
					else
						nivelPNJs = 4;
                	casillas[this.Coord2Num(14, 15)] = this.CargarPNJ(14, 15, "PaladinL", nivelPNJs, 270, "Perseguir", string.Empty);
					this.soldado8 = true;
                }
				if(!casillas[this.Coord2Num(4, 15)].ocupada && !soldado9)
                {
					if(Managers.Loader().IsHardDifficult())
						nivelPNJs = 7;
					else
						nivelPNJs = 4;
                	casillas[this.Coord2Num(4, 15)] = this.CargarPNJ(4, 15, "PaladinE", nivelPNJs, 90, "Perseguir", string.Empty);
					this.soldado9 = true;
                }
				
					
				// The camera returns to the map and the game enters MostrandoObjetivoState only
				// after every spawn is done.
				Managers.Camera().SetMapaCamera();
				Managers.Game().SetState(typeof(MostrandoObjetivoState));
		}
		else
			base.DidFinishConversation(escenaTerminada);
	}
	
	
	/// <summary>
	/// At each new turn of the ambush, this refills any of soldado2 to soldado10 whose flag is
	/// false and whose spawn tile is free. ConquistadorL (soldado1) and Karst are never respawned
	/// here. The base handling runs afterwards in both phases.
	/// </summary>
	override public void NuevoTurnoNumero(int numTurno)
	{
		int nivelPNJs;
		if(emboscada)
		{

			// Unlike the Traicion spawn, ConquistadorM returns at (9,2), level 7 on hard or 4
			// otherwise, with "Perseguir" instead of guarding an exit. Example: once killed in the
			// ambush, soldado10 is false, and at the next turn start with (9,2) free he reappears
			// there.
			if(!casillas[this.Coord2Num(9, 2)].ocupada && !soldado10)
            {
				if(Managers.Loader().IsHardDifficult())
					nivelPNJs = 7;
				else
					nivelPNJs = 4;
                casillas[this.Coord2Num(9, 2)] = this.CargarPNJ(9, 2, "ConquistadorM", nivelPNJs, 0, "Perseguir", string.Empty);
				this.soldado10 = true;
            }
			if(!casillas[this.Coord2Num(3, 11)].ocupada && !soldado2)
            {
				if(Managers.Loader().IsHardDifficult())
					nivelPNJs = 5;
				else
					nivelPNJs = 3;
                casillas[this.Coord2Num(3, 11)] = this.CargarPNJ(3, 11, "ExploradoraA", nivelPNJs, 90, "Perseguir", string.Empty);
				this.soldado2 = true;
            }
			if(!casillas[this.Coord2Num(13, 2)].ocupada && !soldado3)
            {
				if(Managers.Loader().IsHardDifficult())
					nivelPNJs = 5;
				else
					nivelPNJs = 3;
                casillas[this.Coord2Num(13, 2)] = this.CargarPNJ(13, 2, "ExploradoraC", nivelPNJs, 0, "Perseguir", string.Empty);
				this.soldado3 = true;
            }
			if(!casillas[this.Coord2Num(5, 2)].ocupada && !soldado4)
            {
				if(Managers.Loader().IsHardDifficult())
					nivelPNJs = 5;
				else
					nivelPNJs = 3;
                casillas[this.Coord2Num(5, 2)] = this.CargarPNJ(5, 2, "HechiceroF", nivelPNJs, 0, "Perseguir", string.Empty);
				this.soldado4 = true;
            }
			if(!casillas[this.Coord2Num(14, 6)].ocupada && !soldado5)
            {
				if(Managers.Loader().IsHardDifficult())
					nivelPNJs = 5;
				else
					nivelPNJs = 3;
                casillas[this.Coord2Num(14, 6)] = this.CargarPNJ(14, 6, "HechiceroH", nivelPNJs, 270, "Perseguir", string.Empty);
				this.soldado5 = true;
            }
			if(!casillas[this.Coord2Num(3, 6)].ocupada && !soldado6)
            {
				if(Managers.Loader().IsHardDifficult())
					nivelPNJs = 6;
				else
					nivelPNJs = 3;
                casillas[this.Coord2Num(3, 6)] = this.CargarPNJ(3, 6, "BerserkerG", nivelPNJs, 90, "Perseguir", string.Empty);
				this.soldado6 = true;
            }
			if(!casillas[this.Coord2Num(14, 10)].ocupada && !soldado7)
            {
				if(Managers.Loader().IsHardDifficult())
					nivelPNJs = 6;
				else
					nivelPNJs = 3;
                casillas[this.Coord2Num(14, 10)] = this.CargarPNJ(14, 10, "BerserkerH", nivelPNJs, 270, "Perseguir", string.Empty);
				this.soldado7 = true;
            }
			if(!casillas[this.Coord2Num(14, 15)].ocupada && !soldado8)
            {
				if(Managers.Loader().IsHardDifficult())
					nivelPNJs = 7;
				else
					nivelPNJs = 4;
                casillas[this.Coord2Num(14, 15)] = this.CargarPNJ(14, 15, "PaladinL", nivelPNJs, 270, "Perseguir", string.Empty);
				this.soldado8 = true;
            }
			if(!casillas[this.Coord2Num(4, 15)].ocupada && !soldado9)
            {
				if(Managers.Loader().IsHardDifficult())
					nivelPNJs = 7;
				else
					nivelPNJs = 4;
                casillas[this.Coord2Num(4, 15)] = this.CargarPNJ(4, 15, "PaladinE", nivelPNJs, 90, "Perseguir", string.Empty);
				this.soldado9 = true;
            }
		}
		
		base.NuevoTurnoNumero(numTurno);
	}


	/// <summary>
	/// Finishes the challenge-completed step by resuming the paused death handling through
	/// ContinueDidDieDespuesConversacion.
	/// </summary>
	override public void ContinuarDesafioCompletado()
   	{
   	    this.ContinueDidDieDespuesConversacion();
   	}



    
}
