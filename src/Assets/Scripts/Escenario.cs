/*
 * Runs one tactical battle on a square grid: it builds the chosen map, spawns 3D models for player
 * (PJ) and non-player (PNJ) characters, draws movement, attack and path highlights, and writes the
 * battle state to XML. Start must run first, because it creates the map, the cell array, the
 * highlight pools, Turnos, Combate and the HUD objects that every later method reads. Grid cells
 * live in one flat casillas array indexed through Coord2Num. personajes links each character's
 * identificador to its GameObject, so visual methods look up the model from the logical Personaje.
 * Selection state such as casillaSelInicio, casillaSelDestino and the arrayAE lists is set here or
 * from outside, then read by the highlight, stats bar and reach-count methods.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using System.Collections;
using System.Xml;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Escenario : MonoBehaviour
{
	/// <summary>
	/// Number of rows; NumeroAliadosAlcanzables uses it as the upper bound for y, and Start only
	/// logs when it or tamColumna is zero or negative.
	/// </summary>
	public int tamFila;

	/// <summary>
	/// Number of columns; it is the row stride in Coord2Num and Num2Coord and the upper bound for x
	/// in NumeroAliadosAlcanzables.
	/// </summary>
	public int tamColumna;

	/// <summary>
	/// Chooses which map subclass Start builds. Guardar and ReiniciarMapa use it again to name the
	/// saved map element and to reload the same map.
	/// </summary>
	public int numeroMapa;

	public GUISkin guiMenuAcciones;

	public GameObject graficoEscenario;

	public Type estadoEscenarioUltimo;

	/// <summary>
	/// Maps each character's identificador to its spawned GameObject. NuevoPJ and NuevoPNJ fill it,
	/// and every visual method (health bars, borders, shaders, camera focus) resolves models
	/// through it.
	/// </summary>
	public Hashtable personajes;

	private HUD hud;

	/// <summary>
	/// Logical player characters in spawn order. SiguienteUnidad, ExistePJ and GetPJ treat
	/// positions in this array as unit indices.
	/// </summary>
	public UnityScript.Lang.Array PJs;

	public UnityScript.Lang.Array PNJs;

	/// <summary>
	/// Flat grid of cells indexed by x + y * tamColumna, obtained from the map after mapa.Init.
	/// Character cells are stored as Personaje instances, which is why several methods cast entries
	/// to Personaje.
	/// </summary>
	public Casilla[] casillas;

	/// <summary>
	/// Highlight pools filled in CargarCasillasResaltadas: yellow and orange show movement for PJ
	/// and PNJ, the two blinking pools mark attackable enemies and healable allies, and red marks
	/// cells reachable only by attacking.
	/// </summary>
	private PoolCasillas poolCasillasAmarillas;

	private PoolCasillas poolCasillasNaranjas;

	private PoolCasillas poolCasillasParpadeoAtaque;

	private PoolCasillas poolCasillasParpadeoSanar;

	private PoolCasillas poolCasillasRojas;

	private UnityScript.Lang.Array barrasDeVida;

	/// <summary>
	/// Flat index of the selected character's cell. DibujarBarraEstadisticas,
	/// NumeroEnemigosAlcanzables and SiguienteUnidad read or set it.
	/// </summary>
	public int casillaSelInicio;

	/// <summary>
	/// Flat index of the cell the selected character would move to. Enemy and ally reach counts are
	/// measured from this cell, not from the character's current one.
	/// </summary>
	public int casillaSelDestino;

	public int casillaSelAtaque;

	public Personaje personajeAtacante;

	public Personaje personajeDefensor;

	public Vector2 coordenadasMenuAccion;

	public EAccionesCurso accionEnCurso;

	public EEstadoCombate estadoCombate;

	public EEstadoMoviendo estadoMoviendo;

	public EPasandoTurno estadoPasandoTurno;

	/// <summary>
	/// Grid coordinates (as Vector2) found by NumeroEnemigosAlcanzables; resaltarEnemigos draws
	/// exactly these, so the count must be computed first.
	/// </summary>
	public UnityScript.Lang.Array arrayAEEnemigos;

	/// <summary>
	/// Grid coordinates of adjacent allies found by NumeroAliadosAlcanzables and drawn by
	/// resaltarAliados.
	/// </summary>
	public UnityScript.Lang.Array arrayAEAliados;

	/// <summary>
	/// Movement cells of the last character passed to ResaltarCasillas, in grid coordinates.
	/// </summary>
	public UnityScript.Lang.Array arrayAEPersonaje;

	public Mapa mapa;

	public Turnos turnos;

	public Combate combate;

	private GestorGameObjects gestorGameObjects;

	/// <summary>
	/// Index into PJs of the last unit picked by SiguienteUnidad; the next search starts just after
	/// it.
	/// </summary>
	public int pjSel;

	private GameObject barraEstadisticas;

	private GameObject pasoTurno;

	/// <summary>
	/// Material whose outline colour was last changed, remembered so ResetearBordePersonaje can
	/// turn it back to black.
	/// </summary>
	private Material materialBordeSeleccionado;

	public Escenario()
	{
		// Created here instead of in Start so the lookup table exists before any other code runs
		// on this component.
		personajes = new Hashtable();
	}

	/// <summary>
	/// Disables the camera, dead-handling and AI managers that Start enabled. Unity's bool
	/// conversion is false for destroyed objects, so a manager torn down first only produces a log
	/// line instead of an exception.
	/// </summary>
	public virtual void OnDestroy()
	{
		if ((bool)Managers.Camera())
		{
			Managers.Camera().enabled = false;
		}
		else
		{
			Debug.Log("Camara estaba destruida");
		}
		if ((bool)Managers.Muertos())
		{
			Managers.Muertos().enabled = false;
		}
		else
		{
			Debug.Log("Muertos estaba destruida");
		}
		if ((bool)Managers.IA())
		{
			Managers.IA().enabled = false;
		}
		else
		{
			Debug.Log("IA estaba destruida");
		}
	}

	/// <summary>
	/// Scene setup. The order matters: managers are enabled, the PJ and PNJ lists are created, and
	/// only then is the map built. NuevoPJ and NuevoPNJ push into those lists, so they can be
	/// called while the map sets itself up. Highlight pools, turns, combat and the object manager
	/// come next, then per-character effects and defence stances. Saved temporary data is applied
	/// before mapa.InitAfterLoad.
	/// </summary>
	public virtual void Start()
	{
		Managers.Camera().enabled = true;
		Managers.Muertos().enabled = true;
		Managers.IA().enabled = true;
		// This is only logged; execution continues with whatever sizes were set.
		if (tamFila <= 0 || tamColumna <= 0)
		{
			Debug.Log("Tamanno de fila o columna menor o igual a 0.");
		}
		PJs = new UnityScript.Lang.Array();
		PNJs = new UnityScript.Lang.Array();
		// Picks the concrete map type from numeroMapa. With a value not listed, mapa is not
		// assigned here and mapa.Init below runs on whatever the field already held.
		switch (numeroMapa)
		{
			case 0:
				mapa = (Mapa0)ScriptableObject.CreateInstance(typeof(Mapa0));
				break;
			case 1:
				mapa = (Mapa1)ScriptableObject.CreateInstance(typeof(Mapa1));
				break;
			case 2:
				mapa = (Mapa2)ScriptableObject.CreateInstance(typeof(Mapa2));
				break;
			case 3:
				mapa = (Mapa3)ScriptableObject.CreateInstance(typeof(Mapa3));
				break;
			case 4:
				mapa = (Mapa4)ScriptableObject.CreateInstance(typeof(Mapa4));
				break;
			case 5:
				mapa = (Mapa5)ScriptableObject.CreateInstance(typeof(Mapa5));
				break;
			case 6:
				mapa = (Mapa6)ScriptableObject.CreateInstance(typeof(Mapa6));
				break;
			case 7:
				mapa = (Mapa7)ScriptableObject.CreateInstance(typeof(Mapa7));
				break;
			case 8:
				mapa = (Mapa8)ScriptableObject.CreateInstance(typeof(Mapa8));
				break;
			case 9:
				mapa = (Mapa9)ScriptableObject.CreateInstance(typeof(Mapa9));
				break;
			case 10:
				mapa = (Mapa10)ScriptableObject.CreateInstance(typeof(Mapa10));
				break;
			case 11:
				mapa = (Mapa11)ScriptableObject.CreateInstance(typeof(Mapa11));
				break;
			case 12:
				mapa = (Mapa12)ScriptableObject.CreateInstance(typeof(Mapa12));
				break;
			case 13:
				mapa = (Mapa13)ScriptableObject.CreateInstance(typeof(Mapa13));
				break;
			case 14:
				mapa = (Mapa14)ScriptableObject.CreateInstance(typeof(Mapa14));
				break;
			case 15:
				mapa = (Mapa15)ScriptableObject.CreateInstance(typeof(Mapa15));
				break;
			case 69:
				mapa = (Mapa69)ScriptableObject.CreateInstance(typeof(Mapa69));
				break;
			case 98:
				mapa = (MapaPruebas2)ScriptableObject.CreateInstance(typeof(MapaPruebas2));
				break;
			case 97:
				mapa = (MapaPruebas3)ScriptableObject.CreateInstance(typeof(MapaPruebas3));
				break;
			case 101:
				mapa = (Mapa101)ScriptableObject.CreateInstance(typeof(Mapa101));
				break;
			case 102:
				mapa = (Mapa102)ScriptableObject.CreateInstance(typeof(Mapa102));
				break;
			case 103:
				mapa = (Mapa103)ScriptableObject.CreateInstance(typeof(Mapa103));
				break;
			case 104:
				mapa = (Mapa104)ScriptableObject.CreateInstance(typeof(Mapa104));
				break;
		}
		mapa.Init(this);
		// The cell array comes from the map after its Init, so everything grid-based depends on
		// the map having filled it.
		casillas = mapa.GetCasillas();
		GameObject hudGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/HUD"));
		hud = (HUD)hudGO.GetComponent("HUD");
		CargarCasillasResaltadas();
		turnos = (Turnos)ScriptableObject.CreateInstance(typeof(Turnos));
		combate = (Combate)ScriptableObject.CreateInstance(typeof(Combate));
		combate.Init(this);
		gestorGameObjects = (GestorGameObjects)ScriptableObject.CreateInstance(typeof(GestorGameObjects));
		gestorGameObjects.Init(this);
		// Effects are started for every character before defence stances are applied below.
		int i = 0;
		while (i < PJs.length)
		{
			Managers.Efectos().IniciarEscenario((Personaje)PJs[i]);
			i++;
		}
		i = 0;
		while (i < PNJs.length)
		{
			Managers.Efectos().IniciarEscenario((Personaje)PNJs[i]);
			i++;
		}
		Personaje personaje = null;
		i = 0;
		while (i < PJs.length)
		{
			personaje = (Personaje)PJs[i];
			// PJs whose defence type is CONTRAATAQUE are left out of SetPosicionDefensa at scene
			// start. PNJs are not handled in this loop at all.
			if (personaje.tipoDefensa != ETipoDefensa.CONTRAATAQUE)
			{
				SetPosicionDefensa((Personaje)PJs[i]);
			}
			i++;
		}
		// Centres the camera on the first PJ's model without animation. At least one PJ must exist
		// after map setup, or indexing PJs[0] fails.
		Managers.Camera().SetPosicionCamaraInstantea((personajes[(PJs[0] as Personaje).identificador] as GameObject).transform.position);
		barraEstadisticas = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/BarraEstadisticas"));
		pasoTurno = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/PasoTurno"));
		// A GuardadoTemp object left by a previous scene carries the turn number and extra map
		// data. Both the plain name and the "(Clone)" name given to instantiated copies are tried.
		GameObject guardadoTempGO = GameObject.Find("GuardadoTemp") ?? GameObject.Find("GuardadoTemp(Clone)");
		if (guardadoTempGO!=null)
		{
			GuardadoTemp gt = (GuardadoTemp)guardadoTempGO.GetComponent("GuardadoTemp");
			turnos.turnoActual = gt.turnoActual;
			mapa.CargarDatosExtras(gt);
			// Destroyed at once so a later scene start in the same session does not find it and
			// apply the same data again.
			DestroyImmediate(guardadoTempGO);
		}
		mapa.InitAfterLoad();
		// The objective screen state is set only when no game state is active yet, so a state
		// chosen before the scene loaded is kept.
		if (Managers.Game().State() == null)
		{
			Managers.Game().SetState(typeof(MostrandoObjetivoState));
		}
		Resources.UnloadUnusedAssets();
	}

	public virtual void ColocarEnCasilla(GameObject obj, int x, int y)
	{
		ColocarEnCasilla(obj, x, y, 0f);
	}

	/// <summary>
	/// Places the object at the centre of cell (x, y) at the given height. For example, with a cell
	/// size of 2, cell (3, 1) lands at world X 7, Z 3. Grid y becomes world Z.
	/// </summary>
	public virtual void ColocarEnCasilla(GameObject obj, int x, int y, float height)
	{
		Vector3 position = new Vector3(x * Constantes.tamannoCasilla + Constantes.tamannoCasilla / 2, height, y * Constantes.tamannoCasilla + Constantes.tamannoCasilla / 2);
		obj.transform.position = position;
	}

	/// <summary>
	/// The Personaje itself is not changed. Only the condition icon on the model's BarraDeVida is
	/// added, and RemoverCondicionVisual is its inverse.
	/// </summary>
	public virtual void AgregarCondicionVisual(Personaje personaje, E_CONDICION condicion)
	{
		GameObject gameObject = (GameObject)personajes[personaje.identificador];
		BarraDeVida barraDeVida = (BarraDeVida)gameObject.GetComponent("BarraDeVida");
		barraDeVida.AgregarCondicionVisual(condicion);
	}

	public virtual void RemoverCondicionVisual(Personaje personaje, E_CONDICION condicion)
	{
		GameObject gameObject = (GameObject)personajes[personaje.identificador];
		BarraDeVida barraDeVida = (BarraDeVida)gameObject.GetComponent("BarraDeVida");
		barraDeVida.RemoverCondicionVisual(condicion);
	}

	/// <summary>
	/// Spawns the prefab named by nombreRecurso, registers it under pj.identificador and sets its Y
	/// rotation from orientacion in degrees. Hashtable.Add throws on a duplicate identificador, so
	/// each character must have a unique id.
	/// </summary>
	public virtual bool NuevoPJ(int x, int y, PJ pj, string nombreRecurso, int orientacion)
	{
		GameObject gameObject = (GameObject)Instantiate(Resources.Load(nombreRecurso));
		personajes.Add(pj.identificador, gameObject);
		BarraDeVida barraDeVida = default(BarraDeVida);
		Vector3 eulerAngles = gameObject.transform.eulerAngles;
		eulerAngles.y = orientacion;
		gameObject.transform.eulerAngles = eulerAngles;
		barraDeVida = (BarraDeVida)gameObject.AddComponent(typeof(BarraDeVida));
		barraDeVida.establecerPersonaje(pj);
		ColocarEnCasilla(gameObject, x, y);
		PJs.push(pj);
		// A PJ that was already marked as moved, for example one restored from a save, is greyed
		// out right away. Otherwise the next-unit control is re-enabled because there is at least
		// one PJ that can still act. The method returns true in both cases.
		if (pj.aMovido)
		{
			MarcarPersonajeMovido(pj);
		}
		else
		{
			Managers.Notification().PostNotification(this, "ActivarNextUnit");
		}
		return true;
	}

	/// <summary>
	/// Same spawning steps as NuevoPJ, but the character goes into PNJs and no moved or next-unit
	/// handling is done.
	/// </summary>
	public virtual bool NuevoPNJ(int x, int y, PNJ pnj, string nombreRecurso, int orientacion)
	{
		GameObject gameObject = (GameObject)Instantiate(Resources.Load(nombreRecurso));
		personajes.Add(pnj.identificador, gameObject);
		BarraDeVida barraDeVida = default(BarraDeVida);
		Vector3 eulerAngles = gameObject.transform.eulerAngles;
		eulerAngles.y = orientacion;
		gameObject.transform.eulerAngles = eulerAngles;
		barraDeVida = (BarraDeVida)gameObject.AddComponent(typeof(BarraDeVida));
		barraDeVida.establecerPersonaje(pnj);
		ColocarEnCasilla(gameObject, x, y);
		PNJs.push(pnj);
		return true;
	}

	/// <summary>
	/// Creates the five highlight pools from their prefabs. The second argument of each Init call
	/// is passed straight to PoolCasillas.
	/// </summary>
	public virtual void CargarCasillasResaltadas()
	{
		poolCasillasAmarillas = (PoolCasillas)ScriptableObject.CreateInstance(typeof(PoolCasillas));
		poolCasillasAmarillas.Init(Resources.Load("GameObjects/GOEscenario/GOGraficos/CasillaAmarilla"), 60);
		poolCasillasNaranjas = (PoolCasillas)ScriptableObject.CreateInstance(typeof(PoolCasillas));
		poolCasillasNaranjas.Init(Resources.Load("GameObjects/GOEscenario/GOGraficos/CasillaNaranja"), 60);
		poolCasillasParpadeoAtaque = (PoolCasillas)ScriptableObject.CreateInstance(typeof(PoolCasillas));
		poolCasillasParpadeoAtaque.Init(Resources.Load("GameObjects/GOEscenario/GOGraficos/CasillaNaranjaParpadeo"), 5);
		poolCasillasParpadeoSanar = (PoolCasillas)ScriptableObject.CreateInstance(typeof(PoolCasillas));
		poolCasillasParpadeoSanar.Init(Resources.Load("GameObjects/GOEscenario/GOGraficos/CasillaVerdeParpadeo"), 5);
		poolCasillasRojas = (PoolCasillas)ScriptableObject.CreateInstance(typeof(PoolCasillas));
		poolCasillasRojas.Init(Resources.Load("GameObjects/GOEscenario/GOGraficos/CasillaRoja"), 1);
	}

	/// <summary>
	/// Returns every pooled highlight in all five pools. The calls run when any one pool reference
	/// is valid.
	/// </summary>
	public virtual void LimpiarCasillasResaltadas()
	{
		if ((bool)poolCasillasAmarillas || (bool)poolCasillasNaranjas || (bool)poolCasillasParpadeoAtaque || (bool)poolCasillasParpadeoSanar || (bool)poolCasillasRojas)
		{
			poolCasillasAmarillas.UnspawnAll();
			poolCasillasNaranjas.UnspawnAll();
			poolCasillasParpadeoAtaque.UnspawnAll();
			poolCasillasParpadeoSanar.UnspawnAll();
			poolCasillasRojas.UnspawnAll();
		}
	}

	/// <summary>
	/// Clears only the red attack-range cells and leaves movement and blinking highlights in place.
	/// </summary>
	public virtual void LimpiarCasillasAlcance()
	{
		if ((bool)poolCasillasRojas)
		{
			poolCasillasRojas.UnspawnAll();
		}
	}

	/// <summary>
	/// Shows where the character in cell casillaPers can go and what it can hit. Earlier highlights
	/// are cleared first. A* then gives the movement cells, and each one is drawn in yellow for a
	/// PJ or orange for a PNJ. For every movement cell the attack range is collected, duplicates
	/// are removed, cells already drawn as movement are dropped, and what is left is drawn in red.
	/// The cell must hold a Personaje, or the cast fails.
	/// </summary>
	public virtual void ResaltarCasillas(int casillaPers)
	{
		LimpiarCasillasResaltadas();
		Personaje personaje = (Personaje)casillas[casillaPers];
		AEstrella aEstrella = new AEstrella();
		aEstrella.setColumnas(tamColumna);
		aEstrella.setFilas(tamFila);
		aEstrella.setTurno(turnos.quienJuega);
		aEstrella.setCasillas(casillas);
		aEstrella.setTipoCasillaSeleccionada(personaje.tipoCasilla);
		// PNJs call the A* search with the extra true argument; PJs use the two-argument form.
		arrayAEPersonaje = ((personaje.tipoCasilla == ETipoCasilla.PNJ) ? aEstrella.BuscarCasillasDeCosteX(personaje.x, personaje.y, personaje.movimiento, true) : aEstrella.BuscarCasillasDeCosteX(personaje.x, personaje.y, personaje.movimiento));
		Vector2 vector;
		for (int i = 0; i < arrayAEPersonaje.Count; i++)
		{
			vector = (Vector2)arrayAEPersonaje[i];
			vector = CuadriculaToWorldSpace(vector);
			if (personaje.tipoCasilla == ETipoCasilla.PJ)
			{
				poolCasillasAmarillas.MostrarCasilla(vector);
			}
			else if (personaje.tipoCasilla == ETipoCasilla.PNJ)
			{
				poolCasillasNaranjas.MostrarCasilla(vector);
			}
		}
		int rangoDesde = personaje.rangoDesde;
		int rangoHasta = personaje.rangoHasta;
		UnityScript.Lang.Array casillasAtaque = new UnityScript.Lang.Array();
		UnityScript.Lang.Array casillasRango = null;
		IEnumerator enumerator;
		// Attack cells are gathered from every reachable cell, not just the current one, so the
		// red area is what the unit could hit after moving. Overlapping ranges produce duplicates
		// here.
		for (int i = 0; i < arrayAEPersonaje.Count; i++)
		{
			Vector2 casillaMovimiento = (Vector2)arrayAEPersonaje[i];
			casillasRango = casillasRangoAtaque(casillaMovimiento, rangoDesde, rangoHasta);
			enumerator = UnityRuntimeServices.GetEnumerator(casillasRango);
			while (enumerator.MoveNext())
			{
				Vector2 value = (Vector2)enumerator.Current;
				casillasAtaque.Add(value);
				UnityRuntimeServices.Update(enumerator, value);
			}
		}
		// Removes duplicates by linear search. If two movement cells both reach (5, 5), only the
		// first copy is kept. The cost grows with the square of the number of cells.
		UnityScript.Lang.Array casillasAtaqueSinRepetir = new UnityScript.Lang.Array();
		enumerator = UnityRuntimeServices.GetEnumerator(casillasAtaque);
		while (enumerator.MoveNext())
		{
			Vector2 casilla = (Vector2)enumerator.Current;
			bool encontrada = false;
			IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(casillasAtaqueSinRepetir);
			while (enumerator2.MoveNext())
			{
				vector = (Vector2)enumerator2.Current;
				if (vector == casilla)
				{
					encontrada = true;
					break;
				}
			}
			if (!encontrada)
			{
				casillasAtaqueSinRepetir.Add(casilla);
				UnityRuntimeServices.Update(enumerator, casilla);
			}
		}
		// Drops any attack cell that is also a movement cell, so a cell appears in red only when
		// it can be hit but not walked to.
		UnityScript.Lang.Array casillasSoloAtaque = new UnityScript.Lang.Array();
		IEnumerator enumerator3;
		enumerator = UnityRuntimeServices.GetEnumerator(casillasAtaqueSinRepetir);
		while (enumerator.MoveNext())
		{
			object casilla = enumerator.Current;
			bool encontrada = false;
			enumerator3 = UnityRuntimeServices.GetEnumerator(arrayAEPersonaje);
			while (enumerator3.MoveNext())
			{
				vector = (Vector2)enumerator3.Current;
				if (RuntimeServices.EqualityOperator(vector, casilla))
				{
					encontrada = true;
					break;
				}
			}
			if (!encontrada)
			{
				casillasSoloAtaque.Add(casilla);
				UnityRuntimeServices.Update(enumerator, casilla);
			}
		}
		enumerator3 = UnityRuntimeServices.GetEnumerator(casillasSoloAtaque);
		while (enumerator3.MoveNext())
		{
			Vector2 vector4 = (Vector2)enumerator3.Current;
			// For a PJ, cells holding another PJ get no red marker. PNJs have no such filter.
			if (personaje.tipoCasilla == ETipoCasilla.PJ && casillas[Coord2Num((int)vector4.x, (int)vector4.y)].tipoCasilla == ETipoCasilla.PJ)
			{
				continue;
			}
			Vector2 vec = vector4 = CuadriculaToWorldSpace(vector4);
			UnityRuntimeServices.Update(enumerator3, vector4);
			poolCasillasRojas.MostrarCasilla(vec);
			UnityRuntimeServices.Update(enumerator3, vector4);
		}
	}

	/// <summary>
	/// Returns the grid cells that a unit standing at origen can attack. A* with the turn set to
	/// PNJ gives cells within rangoHasta. A cell is kept only when the line from origen is not
	/// blocked, its Utils.Distancia is at least rangoDesde, and it is not of type
	/// CASILLA_INTRANSITABLE_ATACAR. For example, with rangoDesde 2 and rangoHasta 3, cells at
	/// distance 1 are left out even when reachable.
	/// </summary>
	public virtual UnityScript.Lang.Array casillasRangoAtaque(Vector2 origen, int rangoDesde, int rangoHasta)
	{
		UnityScript.Lang.Array casillasEnRango = new UnityScript.Lang.Array();
		UnityScript.Lang.Array casillasAlcance = null;
		AEstrella aEstrella = new AEstrella();
		aEstrella.setColumnas(tamColumna);
		aEstrella.setFilas(tamFila);
		aEstrella.setTurno(ETurno.PNJ);
		aEstrella.setCasillas(casillas);
		casillasAlcance = aEstrella.BuscarCasillasDeCosteX2((int)origen.x, (int)origen.y, rangoHasta);
		for (int i = 0; i < casillasAlcance.Count; i++)
		{
			Vector2 vector = (Vector2)casillasAlcance[i];
			if (PuedeAtacarACasilla(origen, vector) && rangoDesde <= Utils.Distancia(origen, vector) && casillas[Coord2Num((int)vector.x, (int)vector.y)].tipoCasilla != ETipoCasilla.CASILLA_INTRANSITABLE_ATACAR)
			{
				casillasEnRango.push(casillasAlcance[i]);
			}
		}
		return casillasEnRango;
	}

	/// <summary>
	/// Draws blinking attack markers on the cells that NumeroEnemigosAlcanzables last stored, after
	/// clearing the red range cells. It must be called after that count, or it uses stale or null
	/// data.
	/// </summary>
	public virtual void resaltarEnemigos()
	{
		LimpiarCasillasAlcance();
		for (int i = 0; i < arrayAEEnemigos.Count; i++)
		{
			Vector2 vector = (Vector2)arrayAEEnemigos[i];
			vector = CuadriculaToWorldSpace(vector);
			poolCasillasParpadeoAtaque.MostrarCasilla(vector);
		}
	}

	/// <summary>
	/// Draws blinking heal markers on the cells that NumeroAliadosAlcanzables last stored. Other
	/// highlights are not cleared first.
	/// </summary>
	public virtual void resaltarAliados()
	{
		for (int i = 0; i < arrayAEAliados.Count; i++)
		{
			Vector2 vector = (Vector2)arrayAEAliados[i];
			vector = CuadriculaToWorldSpace(vector);
			poolCasillasParpadeoSanar.MostrarCasilla(vector);
		}
	}

	/// <summary>
	/// Draws the path arrow from casillaOrigen to (x, y). A* returns flat cell numbers. The first
	/// cell gets no piece, middle cells get a straight or corner piece from their two neighbours,
	/// and the last cell gets a tip pointing the way the path moved. For example, the path
	/// (0,0)→(1,0)→(2,0)→(2,1) gives a straight piece at 90° on (1,0), a corner at 90° on (2,0) and
	/// a tip at 180° on (2,1). A path with fewer than two cells draws nothing.
	/// </summary>
	public virtual void DibujarFlechaRecorrido(Casilla casillaOrigen, int x, int y)
	{
		DestruirFlechasResaltadas();
		AEstrella aEstrella = new AEstrella();
		aEstrella.setColumnas(tamColumna);
		aEstrella.setFilas(tamFila);
		aEstrella.setTurno(turnos.quienJuega);
		aEstrella.setCasillas(casillas);
		aEstrella.generarCamino(casillaOrigen.x, casillaOrigen.y, x, y);
		UnityScript.Lang.Array camino = aEstrella.DevolverCamino();
		for (int i = 1; i < camino.Count; i++)
		{
			Vector2 casillaAnterior = Num2Coord(RuntimeServices.UnboxInt32(camino[i - 1]));
			Vector2 casillaActual = Num2Coord(RuntimeServices.UnboxInt32(camino[i]));
			// The last cell returns early, so camino[i + 1] below is only read while a next cell
			// exists.
			if (i == camino.Count - 1)
			{
				if (casillaActual.x > casillaAnterior.x)
				{
					CrearFlechaPunta((int)casillaActual.x, (int)casillaActual.y, 270f);
				}
				else if (casillaActual.x < casillaAnterior.x)
				{
					CrearFlechaPunta((int)casillaActual.x, (int)casillaActual.y, 90f);
				}
				else if (casillaActual.y > casillaAnterior.y)
				{
					CrearFlechaPunta((int)casillaActual.x, (int)casillaActual.y, 180f);
				}
				else if (casillaActual.y < casillaAnterior.y)
				{
					CrearFlechaPunta((int)casillaActual.x, (int)casillaActual.y, 0f);
				}
				break;
			}
			Vector2 casillaSiguiente = Num2Coord(RuntimeServices.UnboxInt32(camino[i + 1]));
			// Equal x before and after means a vertical run (0°), and equal y means a horizontal
			// run (90°). Otherwise the path turns, and the corner angle depends on which side it
			// came from and which way it leaves.
			if (casillaAnterior.x == casillaSiguiente.x)
			{
				CrearFlechaLinea((int)casillaActual.x, (int)casillaActual.y, 0f);
			}
			else if (casillaAnterior.y == casillaSiguiente.y)
			{
				CrearFlechaLinea((int)casillaActual.x, (int)casillaActual.y, 90f);
			}
			else if (casillaAnterior.x < casillaActual.x)
			{
				if (casillaAnterior.y < casillaSiguiente.y)
				{
					CrearFlechaEsquina((int)casillaActual.x, (int)casillaActual.y, 90f);
				}
				else
				{
					CrearFlechaEsquina((int)casillaActual.x, (int)casillaActual.y, 0f);
				}
			}
			else if (casillaAnterior.x > casillaActual.x)
			{
				if (casillaAnterior.y < casillaSiguiente.y)
				{
					CrearFlechaEsquina((int)casillaActual.x, (int)casillaActual.y, 180f);
				}
				else
				{
					CrearFlechaEsquina((int)casillaActual.x, (int)casillaActual.y, 270f);
				}
			}
			else if (casillaAnterior.y < casillaActual.y)
			{
				if (casillaAnterior.x < casillaSiguiente.x)
				{
					CrearFlechaEsquina((int)casillaActual.x, (int)casillaActual.y, 270f);
				}
				else
				{
					CrearFlechaEsquina((int)casillaActual.x, (int)casillaActual.y, 0f);
				}
			}
			else if (casillaAnterior.y > casillaActual.y)
			{
				if (casillaAnterior.x < casillaSiguiente.x)
				{
					CrearFlechaEsquina((int)casillaActual.x, (int)casillaActual.y, 180f);
				}
				else
				{
					CrearFlechaEsquina((int)casillaActual.x, (int)casillaActual.y, 90f);
				}
			}
		}
	}

	/// <summary>
	/// Arrow tip at the centre of cell (x, y), raised 0.02 units and turned to rotacion degrees
	/// around Y. CrearFlechaLinea and CrearFlechaEsquina place their pieces the same way.
	/// </summary>
	public virtual void CrearFlechaPunta(int x, int y, float rotacion)
	{
		GameObject gameObject = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/GOGraficos/FlechaPunta"));
		ColocarEnCasilla(gameObject, x, y);
		Vector3 position = gameObject.transform.position;
		position.y = gameObject.transform.position.y + 0.02f;
		gameObject.transform.position = position;
		Vector3 eulerAngles = gameObject.transform.eulerAngles;
		eulerAngles.y = rotacion;
		gameObject.transform.eulerAngles = eulerAngles;
	}

	public virtual void CrearFlechaLinea(int x, int y, float rotacion)
	{
		GameObject gameObject = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/GOGraficos/FlechaLinea"));
		ColocarEnCasilla(gameObject, x, y);
		Vector3 position = gameObject.transform.position;
		position.y = gameObject.transform.position.y + 0.02f;
		gameObject.transform.position = position;
		Vector3 eulerAngles = gameObject.transform.eulerAngles;
		eulerAngles.y = rotacion;
		gameObject.transform.eulerAngles = eulerAngles;
	}

	public virtual void CrearFlechaEsquina(int x, int y, float rotacion)
	{
		GameObject gameObject = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/GOGraficos/FlechaEsquina"));
		ColocarEnCasilla(gameObject, x, y);
		Vector3 position = gameObject.transform.position;
		position.y = gameObject.transform.position.y + 0.02f;
		gameObject.transform.position = position;
		Vector3 eulerAngles = gameObject.transform.eulerAngles;
		eulerAngles.y = rotacion;
		gameObject.transform.eulerAngles = eulerAngles;
	}

	/// <summary>
	/// Finds arrow pieces by the "(Clone)" names Unity gives to instantiated copies and destroys
	/// them one at a time until none of that name remain. Arrows made by the three Crear methods
	/// are found this way because their prefab names stay unchanged.
	/// </summary>
	public virtual void DestruirFlechasResaltadas()
	{
		GameObject gameObject = GameObject.Find("FlechaPunta(Clone)");
		while (gameObject != null)
		{
			DestroyImmediate(gameObject);
			gameObject = GameObject.Find("FlechaPunta(Clone)");
		}
		gameObject = GameObject.Find("FlechaLinea(Clone)");
		while (gameObject != null)
		{
			DestroyImmediate(gameObject);
			gameObject = GameObject.Find("FlechaLinea(Clone)");
		}
		gameObject = GameObject.Find("FlechaEsquina(Clone)");
		while (gameObject != null)
		{
			DestroyImmediate(gameObject);
			gameObject = GameObject.Find("FlechaEsquina(Clone)");
		}
	}

	/// <summary>
	/// Only one outline is tinted at a time, because the previously tinted material is reset first.
	/// PJ outlines turn green and PNJ outlines red. Any other tipoCasilla gets the all-zero default
	/// Color. Reading renderer.material gives that renderer its own material instance, so other
	/// models sharing the prefab are not affected.
	/// </summary>
	public virtual void CambiarBordePersonaje(Personaje pers, ETipoCasilla tipoCasilla)
	{
		ResetearBordePersonaje();
		GameObject gameObject = (GameObject)personajes[pers.identificador];
		SkinnedMeshRenderer skinnedMeshRenderer = (SkinnedMeshRenderer)gameObject.GetComponentInChildren(typeof(SkinnedMeshRenderer));
		materialBordeSeleccionado = skinnedMeshRenderer.material;
		Color value = default(Color);
		if (tipoCasilla == ETipoCasilla.PJ)
		{
			value = Constantes.colorVerde;
		}
		else if (tipoCasilla == ETipoCasilla.PNJ)
		{
			value = Constantes.colorRojo;
		}
		materialBordeSeleccionado.SetColor("_OutlineColor", value);
	}

	public virtual void ResetearBordePersonaje()
	{
		if ((bool)materialBordeSeleccionado)
		{
			materialBordeSeleccionado.SetColor("_OutlineColor", Color.black);
			materialBordeSeleccionado = null;
		}
	}

	/// <summary>
	/// Sets the moved flag. For a PJ it also switches the model to the grey shader, and when no PJ
	/// is left unmoved it posts DesactivarNextUnit. For a PNJ only the flag changes.
	/// </summary>
	public virtual void MarcarPersonajeMovido(Personaje pers)
	{
		pers.aMovido = true;
		if (pers.tipoCasilla == ETipoCasilla.PJ)
		{
			GameObject gameObject = (GameObject)personajes[pers.identificador];
			// The model may already be gone, so the shader swap is skipped when the lookup gives
			// null. The unmoved check still runs.
			if (gameObject != null)
			{
				SkinnedMeshRenderer skinnedMeshRenderer = (SkinnedMeshRenderer)gameObject.GetComponentInChildren(typeof(SkinnedMeshRenderer));
				Material material = skinnedMeshRenderer.material;
				material.shader = Shader.Find("Bordeado/BordeadoES2Gray");
			}
			bool hayPJSinMover = false;
			for (int i = 0; i < PJs.Count; i++)
			{
				if (!(PJs[i] as Personaje).aMovido)
				{
					hayPJSinMover = true;
					break;
				}
			}
			if (!hayPJSinMover)
			{
				Managers.Notification().PostNotification(this, "DesactivarNextUnit");
			}
		}
	}

	/// <summary>
	/// True when every PJ has aMovido set, including when there are no PJs at all.
	/// </summary>
	public virtual bool TodasUnidadesMovidas()
	{
		for (int i = 0; i < PJs.Count; i++)
		{
			if (!(PJs[i] as Personaje).aMovido)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Undoes MarcarPersonajeMovido: restores the normal outline shader, clears the flag and
	/// re-enables the next-unit control. Unlike marking, it does not check whether the character is
	/// a PJ.
	/// </summary>
	public virtual void DesmarcarPersonajeMovido(Personaje pers)
	{
		GameObject gameObject = (GameObject)personajes[pers.identificador];
		SkinnedMeshRenderer skinnedMeshRenderer = (SkinnedMeshRenderer)gameObject.GetComponentInChildren(typeof(SkinnedMeshRenderer));
		Material material = skinnedMeshRenderer.material;
		material.shader = Shader.Find("Bordeado/BordeadoES2");
		pers.aMovido = false;
		Managers.Notification().PostNotification(this, "ActivarNextUnit");
	}

	/// <summary>
	/// Keeps logic and visuals in step: the Personaje changes its defence state, then its health
	/// bar is updated to match. ResetPosicionDefensa does the reverse in the same order.
	/// </summary>
	public virtual void SetPosicionDefensa(Personaje personaje)
	{
		personaje.SetPosicionDefensa();
		GameObject gameObject = (GameObject)personajes[personaje.identificador];
		BarraDeVida barraDeVida = (BarraDeVida)gameObject.GetComponent("BarraDeVida");
		barraDeVida.SetPosicionDefensa();
	}

	public virtual void ResetPosicionDefensa(Personaje personaje)
	{
		personaje.ResetPosicionDefensa();
		GameObject gameObject = (GameObject)personajes[personaje.identificador];
		BarraDeVida barraDeVida = (BarraDeVida)gameObject.GetComponent("BarraDeVida");
		barraDeVida.ResetPosicionDefensa();
	}

	public virtual void DesbloquearAnima(Personaje personaje)
	{
		DesbloquearAnima(personaje, false);
	}

	/// <summary>
	/// Casts to PJ, so it must only be given player characters. vieneDeCargado is passed on to
	/// ProgresoHabilidades unchanged, and the health bar is then switched to show the gift.
	/// </summary>
	public virtual void DesbloquearAnima(Personaje personaje, bool vieneDeCargado)
	{
		ProgresoHabilidades.DesbloquearAnima((PJ)personaje, vieneDeCargado);
		GameObject gameObject = (GameObject)personajes[personaje.identificador];
		BarraDeVida barraDeVida = (BarraDeVida)gameObject.GetComponent("BarraDeVida");
		barraDeVida.SetDonAnima();
	}

	/// <summary>
	/// Shows the stats bar for the character in casillaSelInicio and loads its combat portrait.
	/// That cell must hold a Personaje, because the as-cast yields null otherwise and the portrait
	/// lookup fails.
	/// </summary>
	public virtual void DibujarBarraEstadisticas()
	{
		BorrarBarraEstadisticas();
		BarraEstadisticas barraEstadisticas = (BarraEstadisticas)this.barraEstadisticas.GetComponent("BarraEstadisticas");
		barraEstadisticas.enabled = true;
		Personaje personaje = casillas[casillaSelInicio] as Personaje;
		barraEstadisticas.SetPersonaje(personaje);
		barraEstadisticas.retrato = ImageManager.LoadImage("TexEscenario/RetratosCombate/" + personaje.retratoCombate);
	}

	public virtual void BorrarBarraEstadisticas()
	{
		if ((bool)barraEstadisticas)
		{
			BarraEstadisticas barraEstadisticas = (BarraEstadisticas)this.barraEstadisticas.GetComponent("BarraEstadisticas");
			barraEstadisticas.enabled = false;
		}
	}

	/// <summary>
	/// Enables the health bar of every spawned model in personajes, PJ and PNJ alike.
	/// OcultarBarrasVida disables them the same way.
	/// </summary>
	public virtual void MostrarBarrasVida()
	{
		foreach (DictionaryEntry item in personajes)
		{
			GameObject gameObject = (GameObject)item.Value;
			BarraDeVida barraDeVida = (BarraDeVida)gameObject.GetComponent("BarraDeVida");
			barraDeVida.enabled = true;
		}
	}

	public virtual void OcultarBarrasVida()
	{
		foreach (DictionaryEntry item in personajes)
		{
			GameObject gameObject = (GameObject)item.Value;
			BarraDeVida barraDeVida = (BarraDeVida)gameObject.GetComponent("BarraDeVida");
			barraDeVida.enabled = false;
		}
	}

	/// <summary>
	/// Coroutine that enables the turn banner for the player, starts its fade and yields once per
	/// frame until the banner reports haTerminado, then hides it. A caller that needs to wait must
	/// yield on this coroutine.
	/// </summary>
	public virtual IEnumerator MostrarTurnoJugador()
	{
		PasoTurno scriptPasoTurno = (PasoTurno)pasoTurno.GetComponent("PasoTurno");
		scriptPasoTurno.enabled = true;
		scriptPasoTurno.esTurnoJugador = true;
		scriptPasoTurno.numTurno = turnos.turnoActual;
		StartCoroutine_Auto(scriptPasoTurno.StartFade());
		while (!scriptPasoTurno.haTerminado)
		{
			yield return null;
		}
		scriptPasoTurno.enabled = false;
	}

	/// <summary>
	/// Same sequence as MostrarTurnoJugador but flags the enemy turn. esTurnoJugador is not cleared
	/// here.
	/// </summary>
	public virtual IEnumerator MostrarTurnoEnemigo()
	{
		PasoTurno scriptPasoTurno = (PasoTurno)pasoTurno.GetComponent("PasoTurno");
		scriptPasoTurno.enabled = true;
		scriptPasoTurno.esTurnoEnemigo = true;
		scriptPasoTurno.numTurno = turnos.turnoActual;
		StartCoroutine_Auto(scriptPasoTurno.StartFade());
		while (!scriptPasoTurno.haTerminado)
		{
			yield return null;
		}
		scriptPasoTurno.enabled = false;
	}

	/// <summary>
	/// Counts enemies the selected character could attack after moving to casillaSelDestino, and
	/// stores their coordinates in arrayAEEnemigos for resaltarEnemigos. A target must be an
	/// occupied PNJ cell within rangoHasta (by A* cost from the destination), with a clear line and
	/// distance at least rangoDesde.
	/// </summary>
	public virtual int NumeroEnemigosAlcanzables()
	{
		UnityScript.Lang.Array casillasAlcance = null;
		arrayAEEnemigos = new UnityScript.Lang.Array();
		int numEnemigos = 0;
		Casilla casilla = casillas[casillaSelDestino];
		Personaje personaje = (Personaje)casillas[casillaSelInicio];
		AEstrella aEstrella = new AEstrella();
		aEstrella.setColumnas(tamColumna);
		aEstrella.setFilas(tamFila);
		aEstrella.setTurno(turnos.quienJuega);
		aEstrella.setCasillas(casillas);
		casillasAlcance = aEstrella.BuscarCasillasDeCosteX2(casilla.x, casilla.y, personaje.rangoHasta);
		for (int i = 0; i < casillasAlcance.Count; i++)
		{
			Vector2 vector = (Vector2)casillasAlcance[i];
			Vector2 origen = new Vector2(casilla.x, casilla.y);
			if (casillas[Coord2Num((int)vector.x, (int)vector.y)].tipoCasilla == ETipoCasilla.PNJ && casillas[Coord2Num((int)vector.x, (int)vector.y)].ocupada && PuedeAtacarACasilla(origen, vector) && personaje.rangoDesde <= Utils.Distancia(origen, vector))
			{
				numEnemigos++;
				arrayAEEnemigos.push(vector);
			}
		}
		return numEnemigos;
	}

	/// <summary>
	/// Counts occupied PJ cells directly next to casillaSelDestino, in the four orthogonal
	/// directions only, and stores them in arrayAEAliados. Each neighbour is bounds-checked against
	/// tamColumna and tamFila. The character's own start cell is skipped because it still stands
	/// there before moving. For example, moving from (3,4) to (4,4) does not count (3,4) as an
	/// ally.
	/// </summary>
	public virtual int NumeroAliadosAlcanzables()
	{
		int numAliados = 0;
		Casilla casilla = casillas[casillaSelDestino];
		arrayAEAliados = new UnityScript.Lang.Array();
		if (casilla.x - 1 >= 0 && casillas[Coord2Num(casilla.x - 1, casilla.y)].tipoCasilla == ETipoCasilla.PJ && casillas[Coord2Num(casilla.x - 1, casilla.y)].ocupada && Coord2Num(casilla.x - 1, casilla.y) != casillaSelInicio)
		{
			numAliados++;
			arrayAEAliados.push(new Vector2(casilla.x - 1, casilla.y));
		}
		if (casilla.x + 1 < tamColumna && casillas[Coord2Num(casilla.x + 1, casilla.y)].tipoCasilla == ETipoCasilla.PJ && casillas[Coord2Num(casilla.x + 1, casilla.y)].ocupada && Coord2Num(casilla.x + 1, casilla.y) != casillaSelInicio)
		{
			numAliados++;
			arrayAEAliados.push(new Vector2(casilla.x + 1, casilla.y));
		}
		if (casilla.y - 1 >= 0 && casillas[Coord2Num(casilla.x, casilla.y - 1)].tipoCasilla == ETipoCasilla.PJ && casillas[Coord2Num(casilla.x, casilla.y - 1)].ocupada && Coord2Num(casilla.x, casilla.y - 1) != casillaSelInicio)
		{
			numAliados++;
			arrayAEAliados.push(new Vector2(casilla.x, casilla.y - 1));
		}
		if (casilla.y + 1 < tamFila && casillas[Coord2Num(casilla.x, casilla.y + 1)].tipoCasilla == ETipoCasilla.PJ && casillas[Coord2Num(casilla.x, casilla.y + 1)].ocupada && Coord2Num(casilla.x, casilla.y + 1) != casillaSelInicio)
		{
			numAliados++;
			arrayAEAliados.push(new Vector2(casilla.x, casilla.y + 1));
		}
		return numAliados;
	}

	/// <summary>
	/// True only for a valid index into PJs, from 0 to length − 1.
	/// </summary>
	public virtual bool ExistePJ(int i)
	{
		return i < PJs.length && i >= 0;
	}

	/// <summary>
	/// Records one PJ as dead in the persistent EstadoPartida after removing its effects. The
	/// EstadoPartida object is looked up by plain or clone name, and one is instantiated when
	/// neither exists. Guardar and the other overload find it the same way.
	/// </summary>
	public virtual void ActualizarEstadoPartida(PJ pj)
	{
		GameObject gameObject = GameObject.Find("EstadoPartida");
		if (gameObject == null)
		{
			gameObject = GameObject.Find("EstadoPartida(Clone)");
		}
		if (gameObject == null)
		{
			gameObject = (GameObject)Instantiate(Resources.Load("GameObjects/GOOtros/EstadoPartida"));
		}
		EstadoPartida estadoPartida = (EstadoPartida)gameObject.GetComponent("EstadoPartida");
		Managers.Efectos().RemoverEfectos(pj);
		estadoPartida.AddPersonajeMuerto(pj);
	}

	/// <summary>
	/// End-of-map update: applies the recorded deaths, strips effects from each surviving PJ and
	/// stores it, then adds the victory rewards.
	/// </summary>
	public virtual void ActualizarEstadoPartida()
	{
		GameObject gameObject = GameObject.Find("EstadoPartida");
		if (gameObject == null)
		{
			gameObject = GameObject.Find("EstadoPartida(Clone)");
		}
		if (gameObject == null)
		{
			gameObject = (GameObject)Instantiate(Resources.Load("GameObjects/GOOtros/EstadoPartida"));
		}
		EstadoPartida estadoPartida = (EstadoPartida)gameObject.GetComponent("EstadoPartida");
		estadoPartida.ActualizarConPersonajesMuertos();
		for (int i = 0; i < PJs.length; i++)
		{
			PJ pj = (PJ)PJs[i];
			Managers.Efectos().RemoverEfectos(pj);
			estadoPartida.AddPersonaje(pj);
		}
		ActualizarConVictoria(estadoPartida);
	}

	/// <summary>
	/// Adds forge points for clearing the map, plus the challenge bonus when desafioCompletado is
	/// set. Then, for each available character name, it builds a fresh PJ, grants map-completion
	/// experience (and challenge experience if earned) and stores it back.
	/// </summary>
	private void ActualizarConVictoria(EstadoPartida estadoPartida)
	{
		if (mapa.desafioCompletado)
		{
			estadoPartida.puntosForja += DataForja.GetPuntosForjaDesafioCompletado(numeroMapa);
		}
		estadoPartida.puntosForja += DataForja.GetPuntosForjaMapaSuperado(numeroMapa);
		UnityScript.Lang.Array nombresPJs = new UnityScript.Lang.Array(estadoPartida.personajesDisponibles.Keys);
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(nombresPJs);
		while (enumerator.MoveNext())
		{
			string nombrePrefab = (string)enumerator.Current;
			PJ pJ = PersonajesBuilder.BuildPJ(nombrePrefab);
			UnityRuntimeServices.Update(enumerator, nombrePrefab);
			if (mapa.desafioCompletado)
			{
				ProgresoExperiencia.GanarExperiencia(pJ, ETipoExperiencia.DESAFIO_CUMPLIDO, 0);
			}
			ProgresoExperiencia.GanarExperiencia(pJ, ETipoExperiencia.MAPA_COMPLETADO, 0);
			estadoPartida.AddPersonaje(pJ);
		}
	}

	/// <summary>
	/// Line-of-sight test on the grid. A line stepping algorithm runs from origen to destino and
	/// then from destino back to origen, and either pass hitting a CASILLA_INAMOVIBLE cell blocks
	/// the attack. When x and y both step in one iteration, the in-between cell is checked too, so
	/// diagonals cannot slip past a corner. For (0,0)→(2,1) the forward pass checks (1,0), (2,0),
	/// (2,1) and the reverse pass checks (1,1), (0,1), (0,0). Both passes run because these sets
	/// differ.
	/// </summary>
	public virtual bool PuedeAtacarACasilla(Vector2 origen, Vector2 destino)
	{
		float difX = Mathf.Abs(destino.x - origen.x);
		float difY = Mathf.Abs(destino.y - origen.y);
		float error = difX - difY;
		int x = (int)origen.x;
		int y = (int)origen.y;
		int pasoX = ((origen.x < destino.x) ? 1 : (-1));
		int pasoY = ((origen.y < destino.y) ? 1 : (-1));
		float error2;
		while (x != destino.x || y != destino.y)
		{
			error2 = 2f * error;
			if (error2 > 0f - difY)
			{
				error -= difY;
				x += pasoX;
				if (casillas[Coord2Num(x, y)].tipoCasilla == ETipoCasilla.CASILLA_INAMOVIBLE)
				{
					return false;
				}
			}
			if (error2 < difX)
			{
				error += difX;
				y += pasoY;
				if (casillas[Coord2Num(x, y)].tipoCasilla == ETipoCasilla.CASILLA_INAMOVIBLE)
				{
					return false;
				}
			}
		}
		// The reverse pass starts from the same error value, with steps pointing back toward
		// origen. It also checks the origin cell itself as its final step.
		error = difX - difY;
		x = (int)destino.x;
		y = (int)destino.y;
		pasoX = ((destino.x < origen.x) ? 1 : (-1));
		pasoY = ((destino.y < origen.y) ? 1 : (-1));
		while (x != origen.x || y != origen.y)
		{
			error2 = 2f * error;
			if (error2 > 0f - difY)
			{
				error -= difY;
				x += pasoX;
				if (casillas[Coord2Num(x, y)].tipoCasilla == ETipoCasilla.CASILLA_INAMOVIBLE)
				{
					return false;
				}
			}
			if (error2 < difX)
			{
				error += difX;
				y += pasoY;
				if (casillas[Coord2Num(x, y)].tipoCasilla == ETipoCasilla.CASILLA_INAMOVIBLE)
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// At the start of the player turn, PNJ effects are closed for the turn that ended and PJ
	/// effects advance to the new one. ComprobarEfectosPNJ is the mirror for the enemy turn.
	/// </summary>
	public virtual void ComprobarEfectosPJ()
	{
		for (int i = 0; i < PNJs.length; i++)
		{
			Managers.Efectos().FinTurno((Personaje)PNJs[i]);
		}
		for (int j = 0; j < PJs.length; j++)
		{
			Managers.Efectos().NuevoTurno((Personaje)PJs[j]);
		}
	}

	public virtual void ComprobarEfectosPNJ()
	{
		for (int i = 0; i < PJs.length; i++)
		{
			Managers.Efectos().FinTurno((Personaje)PJs[i]);
		}
		for (int j = 0; j < PNJs.length; j++)
		{
			Managers.Efectos().NuevoTurno((Personaje)PNJs[j]);
		}
	}

	/// <summary>
	/// Removes all effects from every character on both sides.
	/// </summary>
	public virtual void FinalizarEscenario()
	{
		for (int i = 0; i < PJs.length; i++)
		{
			Managers.Efectos().RemoverEfectos((Personaje)PJs[i]);
		}
		for (int j = 0; j < PNJs.length; j++)
		{
			Managers.Efectos().RemoverEfectos((Personaje)PNJs[j]);
		}
	}

	/// <summary>
	/// Moves to the next PJ that has not acted, searching round the list starting after pjSel. At
	/// most PJs.Count steps are tried. For example, with 3 PJs, pjSel 1 and PJ 2 already moved, it
	/// checks 2, then selects 0. On a hit it selects the cell, moves the camera and enters
	/// PJSeleccionadoState. When all have moved, pjSel ends where it began and nothing is selected,
	/// though the sound still plays.
	/// </summary>
	public virtual void SiguienteUnidad()
	{
		Managers.Audio().PlaySound("hojaDesplegada");
		for (int i = 0; i < PJs.Count; i++)
		{
			pjSel++;
			if (pjSel >= PJs.Count)
			{
				pjSel = 0;
			}
			if (!(PJs[pjSel] as Personaje).aMovido)
			{
				casillaSelInicio = Coord2Num((PJs[pjSel] as Personaje).x, (PJs[pjSel] as Personaje).y);
				Managers.Camera().SetPosicionCamara((personajes[(PJs[pjSel] as Personaje).identificador] as GameObject).transform.position);
				Managers.Game().SetState(typeof(PJSeleccionadoState));
				break;
			}
		}
	}

	/// <summary>
	/// Casts without checking, so the index must pass ExistePJ.
	/// </summary>
	public virtual PJ GetPJ(int i)
	{
		return (PJ)PJs[i];
	}

	/// <summary>
	/// Index of the last PJ, which is −1 when the list is empty.
	/// </summary>
	public virtual int GetPJUltimo()
	{
		return PJs.length - 1;
	}

	public virtual int GetNumeroPJs()
	{
		return PJs.Count;
	}

	public virtual int GetNumeroPNJs()
	{
		return PNJs.Count;
	}

	public virtual int GetNumTurnoActual()
	{
		return turnos.turnoActual;
	}

	/// <summary>
	/// Gives null when the cell holds a plain Casilla rather than a Personaje. Coordinates are not
	/// bounds-checked.
	/// </summary>
	public virtual Personaje GetPersonaje(int x, int y)
	{
		return casillas[Coord2Num(x, y)] as Personaje;
	}

	public virtual Casilla GetCasilla(int x, int y)
	{
		return casillas[Coord2Num(x, y)];
	}

	public virtual Combate GetCombate()
	{
		return combate;
	}

	public virtual UnityScript.Lang.Array GetPJs()
	{
		return PJs;
	}

	public virtual UnityScript.Lang.Array GetPNJs()
	{
		return PNJs;
	}

	public virtual Casilla[] GetCasillas()
	{
		return casillas;
	}

	public virtual Hashtable GetPersonajes()
	{
		return personajes;
	}

	public virtual GestorGameObjects GetGestorGameObjects()
	{
		return gestorGameObjects;
	}

	public virtual void OcultarEscenario()
	{
	}

	/// <summary>
	/// Row-major flat index. With tamColumna 10, (3, 2) gives 23.
	/// </summary>
	public virtual int Coord2Num(int x, int y)
	{
		return x + y * tamColumna;
	}

	/// <summary>
	/// Inverse of Coord2Num. With tamColumna 10, 23 gives column 3 and row 2.
	/// </summary>
	public virtual Vector2 Num2Coord(int numCasilla)
	{
		int columna = numCasilla % tamColumna;
		int fila = numCasilla / tamColumna;
		return new Vector2(columna, fila);
	}

	/// <summary>
	/// Grid cell to the world-space centre of that cell, using the same formula as
	/// ColocarEnCasilla. Vector2.y holds world Z.
	/// </summary>
	public virtual Vector2 CuadriculaToWorldSpace(Vector2 vec)
	{
		return new Vector2(vec.x * Constantes.tamannoCasilla + Constantes.tamannoCasilla / 2, vec.y * Constantes.tamannoCasilla + Constantes.tamannoCasilla / 2);
	}

	/// <summary>
	/// Writes the whole battle to persistentDataPath/saved{slot}.xml, for example saved2.xml for
	/// slot 2. It stores game-wide flags, persistent character progress, dead and selected
	/// characters, the turn, every PJ and PNJ with stats, position and non-aura conditions, and the
	/// map's own data. An existing file at that path is overwritten.
	/// </summary>
	public virtual void Guardar(int slot)
	{
		XmlDocument xmlDocument = new XmlDocument();
		XmlDeclaration xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
		xmlDocument.InsertBefore(xmlDeclaration, xmlDocument.DocumentElement);
		XmlElement xmlElement = xmlDocument.CreateElement("Mapa");
		xmlDocument.AppendChild(xmlElement);
		XmlElement misionElement = xmlDocument.CreateElement("Mision");
		misionElement.InnerText = numeroMapa.ToString();
		xmlElement.AppendChild(misionElement);
		// The persistent EstadoPartida is found or created here, so saving works even when no such
		// object exists yet.
		GameObject gameObject = GameObject.Find("EstadoPartida");
		if (gameObject == null)
		{
			gameObject = GameObject.Find("EstadoPartida(Clone)");
		}
		if (gameObject == null)
		{
			gameObject = (GameObject)Instantiate(Resources.Load("GameObjects/GOOtros/EstadoPartida"));
		}
		EstadoPartida estadoPartida = (EstadoPartida)gameObject.GetComponent("EstadoPartida");
		XmlElement dificultadElement = xmlDocument.CreateElement("Difficulty");
		dificultadElement.InnerText = Managers.Loader().IsHardDifficult().ToString();
		xmlElement.AppendChild(dificultadElement);
		XmlElement tiempoElement = xmlDocument.CreateElement("Tiempo");
		tiempoElement.InnerText = Managers.Game().GetTiempoJuego().ToString();
		xmlElement.AppendChild(tiempoElement);
		XmlElement forjaElement = xmlDocument.CreateElement("Forja");
		forjaElement.InnerText = estadoPartida.puntosForja.ToString();
		xmlElement.AppendChild(forjaElement);
		XmlElement rahalRecElement = xmlDocument.CreateElement("RahalRec");
		rahalRecElement.InnerText = estadoPartida.rahalReclutado.ToString();
		xmlElement.AppendChild(rahalRecElement);
		XmlElement schneiderRecElement = xmlDocument.CreateElement("SchneiderRec");
		schneiderRecElement.InnerText = estadoPartida.schneiderReclutado.ToString();
		xmlElement.AppendChild(schneiderRecElement);
		XmlElement endingSecElement = xmlDocument.CreateElement("EndingSec");
		endingSecElement.InnerText = estadoPartida.endingSecretoDesbloqueado.ToString();
		xmlElement.AppendChild(endingSecElement);
		XmlElement trueAlexElement = xmlDocument.CreateElement("TrueAlex");
		trueAlexElement.InnerText = estadoPartida.desbloqueadoTrueAlexander.ToString();
		xmlElement.AppendChild(trueAlexElement);
		XmlElement subioRahalElement = xmlDocument.CreateElement("SubioRahal");
		subioRahalElement.InnerText = estadoPartida.rahalAumentoNivel.ToString();
		xmlElement.AppendChild(subioRahalElement);
		XmlElement personajesElement = xmlDocument.CreateElement("Personajes");
		xmlElement.AppendChild(personajesElement);
		// Each available character is prepended, so the saved order is the reverse of the
		// enumeration order. PersonajesMuertos, PJs and PNJs are written the same way, while
		// PersonajesSel keeps its order.
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(estadoPartida.personajesDisponibles.Keys);
		while (enumerator.MoveNext())
		{
			string key = (string)enumerator.Current;
			EstadoPJ estadoPJ = (EstadoPJ)estadoPartida.personajesDisponibles[key];
			UnityRuntimeServices.Update(enumerator, key);
			XmlElement personajeElement = xmlDocument.CreateElement("Personaje");
			personajeElement.SetAttribute("Nombre", key);
			UnityRuntimeServices.Update(enumerator, key);
			personajeElement.SetAttribute("Nivel", estadoPJ.nivel.ToString());
			personajeElement.SetAttribute("Experiencia", estadoPJ.experiencia.ToString());
			personajeElement.SetAttribute("NivelArma", estadoPJ.nivelArma.ToString());
			personajeElement.SetAttribute("NivelArmadura", estadoPJ.nivelArmadura.ToString());
			personajeElement.SetAttribute("VitalidadB", estadoPJ.vitalidadBase.ToString());
			personajeElement.SetAttribute("MaestriaB", estadoPJ.maestriaCombateBase.ToString());
			personajeElement.SetAttribute("DestrezaB", estadoPJ.destrezaBase.ToString());
			personajeElement.SetAttribute("ResistenciaB", estadoPJ.resistenciaBase.ToString());
			personajeElement.SetAttribute("VelocidadB", estadoPJ.velocidadBase.ToString());
			personajeElement.SetAttribute("ParangonB", estadoPJ.parangonBase.ToString());
			personajeElement.SetAttribute("VitalidadM", estadoPJ.vitalidadMejora.ToString());
			personajeElement.SetAttribute("MaestriaM", estadoPJ.maestriaCombateMejora.ToString());
			personajeElement.SetAttribute("DestrezaM", estadoPJ.destrezaMejora.ToString());
			personajeElement.SetAttribute("ResistenciaM", estadoPJ.resistenciaMejora.ToString());
			personajeElement.SetAttribute("VelocidadM", estadoPJ.velocidadMejora.ToString());
			personajeElement.SetAttribute("ParangonM", estadoPJ.parangonMejora.ToString());
			personajesElement.PrependChild(personajeElement);
		}
		XmlElement personajesMuertosElement = xmlDocument.CreateElement("PersonajesMuertos");
		xmlElement.AppendChild(personajesMuertosElement);
		enumerator = UnityRuntimeServices.GetEnumerator(estadoPartida.personajesMuertos.Keys);
		while (enumerator.MoveNext())
		{
			object item = enumerator.Current;
			EstadoPJ estadoPJ = (EstadoPJ)estadoPartida.personajesMuertos[item];
			UnityRuntimeServices.Update(enumerator, item);
			XmlElement personajeMElement = xmlDocument.CreateElement("PersonajeM");
			personajeMElement.SetAttribute("Nombre", (string)item);
			UnityRuntimeServices.Update(enumerator, item);
			personajeMElement.SetAttribute("Nivel", estadoPJ.nivel.ToString());
			personajeMElement.SetAttribute("Experiencia", estadoPJ.experiencia.ToString());
			personajeMElement.SetAttribute("NivelArma", estadoPJ.nivelArma.ToString());
			personajeMElement.SetAttribute("NivelArmadura", estadoPJ.nivelArmadura.ToString());
			personajeMElement.SetAttribute("VitalidadB", estadoPJ.vitalidadBase.ToString());
			personajeMElement.SetAttribute("MaestriaB", estadoPJ.maestriaCombateBase.ToString());
			personajeMElement.SetAttribute("DestrezaB", estadoPJ.destrezaBase.ToString());
			personajeMElement.SetAttribute("ResistenciaB", estadoPJ.resistenciaBase.ToString());
			personajeMElement.SetAttribute("VelocidadB", estadoPJ.velocidadBase.ToString());
			personajeMElement.SetAttribute("ParangonB", estadoPJ.parangonBase.ToString());
			personajeMElement.SetAttribute("VitalidadM", estadoPJ.vitalidadMejora.ToString());
			personajeMElement.SetAttribute("MaestriaM", estadoPJ.maestriaCombateMejora.ToString());
			personajeMElement.SetAttribute("DestrezaM", estadoPJ.destrezaMejora.ToString());
			personajeMElement.SetAttribute("ResistenciaM", estadoPJ.resistenciaMejora.ToString());
			personajeMElement.SetAttribute("VelocidadM", estadoPJ.velocidadMejora.ToString());
			personajeMElement.SetAttribute("ParangonM", estadoPJ.parangonMejora.ToString());
			personajesMuertosElement.PrependChild(personajeMElement);
		}
		XmlElement personajesSelElement = xmlDocument.CreateElement("PersonajesSel");
		xmlElement.AppendChild(personajesSelElement);
		for (int i = 0; i < estadoPartida.personajesSeleccionados.Count; i++)
		{
			string value = (string)estadoPartida.personajesSeleccionados[i];
			XmlElement personajeSelElement = xmlDocument.CreateElement("PersonajeSel");
			personajeSelElement.SetAttribute("Nombre", value);
			personajesSelElement.AppendChild(personajeSelElement);
		}
		XmlElement desafioElement = xmlDocument.CreateElement("Desafio");
		desafioElement.InnerText = mapa.desafioCompletado.ToString();
		xmlElement.AppendChild(desafioElement);
		XmlElement turnoElement = xmlDocument.CreateElement("Turno");
		turnoElement.InnerText = turnos.turnoActual.ToString();
		xmlElement.AppendChild(turnoElement);
		XmlElement pjsElement = xmlDocument.CreateElement("PJs");
		xmlElement.AppendChild(pjsElement);
		for (int j = 0; j < PJs.Count; j++)
		{
			PJ pJ = (PJ)PJs[j];
			XmlElement pjElement = xmlDocument.CreateElement("PJ");
			pjElement.SetAttribute("NombrePrefab", pJ.nombrePrefab);
			pjElement.SetAttribute("Nivel", pJ.nivel.ToString());
			pjElement.SetAttribute("Experiencia", pJ.experiencia.ToString());
			pjElement.SetAttribute("VitalidadActual", pJ.vitalidadActual.ToString());
			pjElement.SetAttribute("VitalidadBase", pJ.vitalidadBase.ToString());
			pjElement.SetAttribute("MaestriaBase", pJ.maestriaCombateBase.ToString());
			pjElement.SetAttribute("DestrezaBase", pJ.destrezaBase.ToString());
			pjElement.SetAttribute("ResistenciaBase", pJ.resistenciaBase.ToString());
			pjElement.SetAttribute("VelocidadBase", pJ.velocidadBase.ToString());
			pjElement.SetAttribute("ParangonBase", pJ.parangonBase.ToString());
			pjElement.SetAttribute("VitalidadMejora", pJ.vitalidadMejora.ToString());
			pjElement.SetAttribute("MaestriaMejora", pJ.maestriaCombateMejora.ToString());
			pjElement.SetAttribute("DestrezaMejora", pJ.destrezaMejora.ToString());
			pjElement.SetAttribute("ResistenciaMejora", pJ.resistenciaMejora.ToString());
			pjElement.SetAttribute("VelocidadMejora", pJ.velocidadMejora.ToString());
			pjElement.SetAttribute("ParangonMejora", pJ.parangonMejora.ToString());
			pjElement.SetAttribute("NArma", pJ.nivelArma.ToString());
			pjElement.SetAttribute("NArmadura", pJ.nivelArmadura.ToString());
			pjElement.SetAttribute("PosicionX", pJ.x.ToString());
			pjElement.SetAttribute("PosicionY", pJ.y.ToString());
			pjElement.SetAttribute("TipoDefensa", pJ.tipoDefensa.ToString());
			pjElement.SetAttribute("AMovido", pJ.aMovido.ToString());
			GameObject pers3D = (GameObject)personajes[pJ.identificador];
			// The model's Y rotation, rounded to whole degrees, is saved as orientation. On
			// loading it can go back into NuevoPJ's orientacion.
			pjElement.SetAttribute("Orientacion", Mathf.Round(pers3D.transform.eulerAngles.y).ToString());
			pjElement.SetAttribute("PremonicionActivo", pJ.premonicionActivo.ToString());
			pjElement.SetAttribute("CasillaOriX", pJ.casillaOrigen.x.ToString());
			pjElement.SetAttribute("CasillaOriY", pJ.casillaOrigen.y.ToString());
			pjElement.SetAttribute("AnimaDisponible", pJ.donAnimaDisponible.ToString());
			pjElement.SetAttribute("NumCondiciones", pJ.GetCondicionesNoAuras().ToString());
			int numCondicion = 0;
			// Only non-aura conditions are written, numbered without gaps. For example, with
			// conditions [aura A, B, C], B becomes Condicion0/DuracionCon0 and C becomes
			// Condicion1/DuracionCon1.
			for (int k = 0; k < pJ.condicionesEstado.Count; k++)
			{
				Condicion condicion = (Condicion)pJ.condicionesEstado[k];
				XmlAttribute xmlAttribute;
				if (!condicion.isAura)
				{
					xmlAttribute = xmlDocument.CreateAttribute("Condicion" + numCondicion);
					xmlAttribute.Value = condicion.condicionEstado.ToString();
					pjElement.SetAttributeNode(xmlAttribute);
					xmlAttribute = xmlDocument.CreateAttribute("DuracionCon" + numCondicion);
					xmlAttribute.Value = condicion.duracion.ToString();
					pjElement.SetAttributeNode(xmlAttribute);
					numCondicion++;
				}
			}
			pjsElement.PrependChild(pjElement);
		}
		XmlElement pnjsElement = xmlDocument.CreateElement("PNJs");
		xmlElement.AppendChild(pnjsElement);
		for (int l = 0; l < PNJs.Count; l++)
		{
			PNJ pNJ = (PNJ)PNJs[l];
			XmlElement pnjElement = xmlDocument.CreateElement("PNJ");
			pnjElement.SetAttribute("NombrePrefab", pNJ.nombrePrefab);
			pnjElement.SetAttribute("Nivel", pNJ.nivel.ToString());
			pnjElement.SetAttribute("Experiencia", pNJ.experiencia.ToString());
			pnjElement.SetAttribute("VitalidadActual", pNJ.vitalidadActual.ToString());
			pnjElement.SetAttribute("VitalidadBase", pNJ.vitalidadBase.ToString());
			pnjElement.SetAttribute("MaestriaBase", pNJ.maestriaCombateBase.ToString());
			pnjElement.SetAttribute("DestrezaBase", pNJ.destrezaBase.ToString());
			pnjElement.SetAttribute("ResistenciaBase", pNJ.resistenciaBase.ToString());
			pnjElement.SetAttribute("VelocidadBase", pNJ.velocidadBase.ToString());
			pnjElement.SetAttribute("ParangonBase", pNJ.parangonBase.ToString());
			pnjElement.SetAttribute("VitalidadMejora", pNJ.vitalidadMejora.ToString());
			pnjElement.SetAttribute("MaestriaMejora", pNJ.maestriaCombateMejora.ToString());
			pnjElement.SetAttribute("DestrezaMejora", pNJ.destrezaMejora.ToString());
			pnjElement.SetAttribute("ResistenciaMejora", pNJ.resistenciaMejora.ToString());
			pnjElement.SetAttribute("VelocidadMejora", pNJ.velocidadMejora.ToString());
			pnjElement.SetAttribute("ParangonMejora", pNJ.parangonMejora.ToString());
			pnjElement.SetAttribute("NArma", pNJ.nivelArma.ToString());
			pnjElement.SetAttribute("NArmadura", pNJ.nivelArmadura.ToString());
			pnjElement.SetAttribute("PosicionX", pNJ.x.ToString());
			pnjElement.SetAttribute("PosicionY", pNJ.y.ToString());
			pnjElement.SetAttribute("TipoDefensa", pNJ.tipoDefensa.ToString());
			pnjElement.SetAttribute("AMovido", pNJ.aMovido.ToString());
			GameObject pers3D = (GameObject)personajes[pNJ.identificador];
			pnjElement.SetAttribute("Orientacion", Mathf.Round(pers3D.transform.eulerAngles.y).ToString());
			pnjElement.SetAttribute("PremonicionActivo", pNJ.premonicionActivo.ToString());
			pnjElement.SetAttribute("CasillaOriX", pNJ.casillaOrigen.x.ToString());
			pnjElement.SetAttribute("CasillaOriY", pNJ.casillaOrigen.y.ToString());
			// PNJs also store their AI settings, which PJs do not have.
			pnjElement.SetAttribute("IABase", pNJ.iaBase.ToString());
			pnjElement.SetAttribute("IASubtipo", pNJ.iaSubtipo.ToString());
			pnjElement.SetAttribute("IACantidad1", pNJ.iaCantidad1.ToString());
			pnjElement.SetAttribute("IACantidad2", pNJ.iaCantidad2.ToString());
			pnjElement.SetAttribute("IAPJEnArea", pNJ.iaPJEnArea.ToString());
			pnjElement.SetAttribute("NumCondiciones", pNJ.GetCondicionesNoAuras().ToString());
			int numCondicion = 0;
			for (int m = 0; m < pNJ.condicionesEstado.Count; m++)
			{
				Condicion condicion = (Condicion)pNJ.condicionesEstado[m];
				XmlAttribute xmlAttribute;
				if (!condicion.isAura)
				{
					xmlAttribute = xmlDocument.CreateAttribute("Condicion" + numCondicion);
					xmlAttribute.Value = condicion.condicionEstado.ToString();
					pnjElement.SetAttributeNode(xmlAttribute);
					xmlAttribute = xmlDocument.CreateAttribute("DuracionCon" + numCondicion);
					xmlAttribute.Value = condicion.duracion.ToString();
					pnjElement.SetAttributeNode(xmlAttribute);
					numCondicion++;
				}
			}
			pnjsElement.PrependChild(pnjElement);
		}
		// The map writes its own data under an element named after its number, for example Mapa3,
		// so a loader can tell which map the data belongs to.
		XmlElement mapaNumeroElement = xmlDocument.CreateElement("Mapa" + numeroMapa);
		mapa.Guardar(mapaNumeroElement, xmlDocument);
		xmlElement.AppendChild(mapaNumeroElement);
		string ruta = Application.persistentDataPath + "/saved" + slot + ".xml";
		xmlDocument.Save(ruta);
		Debug.Log("Guardado! " + ruta);
	}

	/// <summary>
	/// Restarts the current map. When EstadoPartida exists, its deaths are cleared and the selected
	/// character names are copied into a new PersonajesSeleccionados object before the selection is
	/// reset. The map with the same numeroMapa is then loaded again. Without EstadoPartida it only
	/// reloads.
	/// </summary>
	public virtual void ReiniciarMapa()
	{
		GameObject gameObject = GameObject.Find("EstadoPartida");
		if (gameObject == null)
		{
			gameObject = GameObject.Find("EstadoPartida(Clone)");
		}
		if (gameObject != null)
		{
			EstadoPartida estadoPartida = (EstadoPartida)gameObject.GetComponent("EstadoPartida");
			estadoPartida.ResetearPersonajesMuertos();
			GameObject personajesSeleccionadosGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOOtros/PersonajesSeleccionados"));
			PersonajesSeleccionados personajesSeleccionados = (PersonajesSeleccionados)personajesSeleccionadosGO.GetComponent("PersonajesSeleccionados");
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(estadoPartida.GetPersonajesSeleccionados());
			while (enumerator.MoveNext())
			{
				string nombrePrefab = (string)enumerator.Current;
				Debug.Log(nombrePrefab);
				UnityRuntimeServices.Update(enumerator, nombrePrefab);
				personajesSeleccionados.AgregarPersonajeDisponible(nombrePrefab);
				UnityRuntimeServices.Update(enumerator, nombrePrefab);
			}
			estadoPartida.ResetearPersonajesSeleccionados();
		}
		Debug.Log("Mapa reiniciado!");
		Managers.Loader().LoadMap(numeroMapa);
	}
}
