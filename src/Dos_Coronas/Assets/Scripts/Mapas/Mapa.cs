/*
 * Holds the square grid of one battle map and builds it, either from a map file read through
 * LectorMapas or from the characters stored in a GuardadoTemp save object. It places terrain cells
 * and characters into the flat casillas array and asks Escenario to create their scene objects.
 * Subclasses set numFilas and numColumnas, call Init, load the map file into lectorMapas and then
 * call ConstructorEscenario, which destroys lectorMapas when it is done. During play the public
 * hooks (WillDie, DidDie, WillStartCombat and the rest) by default just post the matching
 * notification, while subclasses may open a conversation or end the battle first. When a
 * conversation ends, DidFinishConversation chooses what follows: a queued victory or defeat, or
 * resuming the state that was interrupted.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Mapa : ScriptableObject 
{
	
	/// <summary>
	/// Outcome queued to run when the current conversation ends. No member has the value 0, so the
	/// field's default matches neither member and DidFinishConversation treats it as nothing
	/// queued.
	/// </summary>
	[System.Serializable]
	public enum EEventoDespuesConversacion
	{
		Victoria = 1,
		Derrota = 2
	}
	/// <summary>
	/// Read only by DidFinishConversation and set only by the two DespuesDeConversacion methods.
	/// Nothing in this class clears it, so once it is set it applies to every later conversation
	/// end as well.
	/// </summary>
	protected EEventoDespuesConversacion	_eventoDespuesConversacion;
	
	public string[] condicionesVictoriaString;
	public string[] condicionesDerrotaString;
	public string[] condicionesDesafioString;
	public string personajesDisponiblesString;
	public string clasesEnemigasString;
	
	/// <summary>
	/// Grid size. casillas stores the grid row by row with numColumnas cells per row, so a map must
	/// set both values before Init sizes the array.
	/// </summary>
	public int numFilas;
	public int numColumnas;
	public string eventosEspeciales;
	
	
	/// <summary>
	/// Holds one entry per cell, indexed by Coord2Num. Terrain types and characters replace the
	/// plain Casilla that Init puts in each slot.
	/// </summary>
	protected Casilla[] casillas;
	protected 	Escenario	escenario;
	
	/// <summary>
	/// Set by LanzarDesafioCompletado, by subclasses in their own rules, or from the save in
	/// ConstruirEscenarioDePartidaGuardada.
	/// </summary>
	public bool			desafioCompletado;
	protected LectorMapas lectorMapas;
	public int subParte = 1;
	
	/// <summary>
	/// Only sizes and fills the grid and creates an empty reader. Loading the map file and building
	/// the scene are left to the caller, which must do both after this returns.
	/// </summary>
	public virtual void Init(Escenario escenario)
	{
		// A size of zero or less only logs a message, and execution continues.
		if(numFilas <=0 || numColumnas <=0)
			Debug.Log("Tamanno de fila o columna menor o igual a 0.");
			
		this.escenario = escenario;
		
		//
		// Inicio los valores de todas las casillas a Normal
		//
		casillas = new Casilla[numFilas*numColumnas];
		// i is the column and j the row, so each cell lands at i + j*numColumnas, which is the
		// same index that Coord2Num(i, j) returns.
		for(int i=0; i < numColumnas; ++i)
		{
			for(int j=0; j < numFilas; ++j)
				casillas[i+j*numColumnas] = new Casilla(i,j);
		}
		
		//
		// Cargo los datos del mapa
		//
		lectorMapas = (LectorMapas)ScriptableObject.CreateInstance(typeof(LectorMapas));
		Managers.Loader().SetOva(false);
		
	}

	public virtual void InitAfterLoad()
	{
	}
	
	public virtual
	Casilla[] GetCasillas()
	{
		// Returns the array itself rather than a copy, so callers change the grid directly.
		return casillas;
	}
	
	public virtual
	int Coord2Num(int x, int y)
	{
		// Row-major index in which x is the column and y the row. On a 12-column map, (3, 2) gives
		// 3 + 2*12 = 27.
		return x + y*this.numColumnas;
	}
	public virtual
	Vector2 Num2Coord(int x)
	{
		// Inverse of Coord2Num, returning (column, row). With 12 columns, 27 gives 27 % 12 = 3 and
		// 27 / 12 = 2, so (3, 2). The index is not checked against the grid size.
		int xcoord = x % this.numColumnas;
		int ycoord = x / this.numColumnas;
		
		return new Vector2(xcoord, ycoord);
	}
	
	/// <summary>
	/// Fills a Random PJ slot with the next character offered by the PersonajesSeleccionados
	/// object. When none is available, the cell keeps what it already had. orientacion arrives
	/// boxed from the reader's list and is unboxed to int.
	/// </summary>
	protected virtual void	CargarPJSeleccionadoAleatorio(int x, int y, object orientacion)
	{
		GameObject personajesSeleccionadosObj = GameObject.Find("PersonajesSeleccionados(Clone)");
		if(personajesSeleccionadosObj == null)
			personajesSeleccionadosObj = GameObject.Find("PersonajesSeleccionados");
		
		PersonajesSeleccionados		personajesSeleccionados;
		personajesSeleccionados		= (PersonajesSeleccionados)personajesSeleccionadosObj.GetComponent("PersonajesSeleccionados");
		
		if(personajesSeleccionados.HayPersonajesDisponibles())
		{	
			string nombrePrefab = personajesSeleccionados.GetPersonajeDisponible();
			casillas[Coord2Num(x, y)] = CargarPJ(x, y, nombrePrefab, 0, (int)orientacion);
		}
	}
	
	/// <summary>
	/// Builds a player character of the given level, asks Escenario for its scene object and
	/// returns it. The caller stores the result in casillas.
	/// </summary>
	protected virtual
	PJ CargarPJ(int x, int y, string nombrePrefab, int nivel, int orientacion = 0)
	{
		Debug.Log("CargarPJ: " + nombrePrefab);
		
		PJ personaje = PersonajesBuilder.BuildPJ( nombrePrefab, nivel );
		
		personaje.x = x;
		personaje.y = y;
		
		// The data prefab is instantiated only to read nombreRecurso, which names the 3D prefab,
		// and the copy is destroyed right after.
		GameObject personajesObj	= (GameObject)Instantiate (Resources.Load("GameObjects/GODatosPersonajes/PJ/" + nombrePrefab ) );
		DatosPersonaje				personajesDatos = (DatosPersonaje)personajesObj.GetComponent("DatosPersonaje");
		string						go3DPrefab		= "GameObjects/GO3DPersonajes/" + personajesDatos.nombreRecurso;
		Destroy(personajesObj);

		
		//
		// Creacion del objeto Escenario
		//
		escenario.NuevoPJ(x, y, personaje, go3DPrefab, orientacion);
		
		return personaje;
	}
	
	/// <summary>
	/// Builds an enemy from its data prefab under GODatosPersonajes/PNJ, converts the AI strings
	/// from the map file into enums, registers the enemy with Escenario and returns it for the
	/// caller to store in casillas.
	/// </summary>
	protected virtual	
	PNJ CargarPNJ(int x, int y, string nombrePrefab, int nivel, int orientacion, string iaBaseString, string iaSubtipoString = "",
	              int iaCantidad1 = 0, int iaCantidad2 = 0)
	{
		Debug.Log("CargarPNJ: " + nombrePrefab);
		
		GameObject personajesObj	= (GameObject)Instantiate (Resources.Load("GameObjects/GODatosPersonajes/PNJ/" + nombrePrefab ) );
		
		DatosPersonaje personajesDatos = (DatosPersonaje)personajesObj.GetComponent("DatosPersonaje");
		

		string go3DPrefab		= "GameObjects/GO3DPersonajes/" + personajesDatos.nombreRecurso;

		string tipoPersonaje	= personajesDatos.tipoPersonaje;
	
		string nombre			= personajesDatos.nombre;
		string retratoCombate	= personajesDatos.retratoCombate;
		string retratoIntermision = personajesDatos.retratoIntermision;
		
		int vitalidad			= personajesDatos.vitalidadBase;
		int maestriaCombate		= personajesDatos.maestriaCombateBase;
		int destreza			= personajesDatos.destrezaBase;
		int resistencia			= personajesDatos.resistenciaBase;
		int	velocidad			= personajesDatos.velocidadBase;
		int parangon			= personajesDatos.parangonBase;
		int vitalidadMejora		= personajesDatos.vitalidadMejora; 
		int maestriaCombateMejora =personajesDatos.maestriaCombateMejora;
		int destrezaMejora		= personajesDatos.destrezaMejora;
		int resistenciaMejora	= personajesDatos.resistenciaMejora;
		int velocidadMejora		= personajesDatos.velocidadMejora;
		int parangonMejora		= personajesDatos.parangonMejora;
	
		int movimiento			= personajesDatos.movimiento;
	
		string clase			= personajesDatos.clase;
		int PJnivel				= personajesDatos.nivel;
		int experiencia			= personajesDatos.experiencia;
		EGradoMilitar grado		= personajesDatos.grado;
		int PJrangoDesde		= personajesDatos.rangoDesde;
		int PJrangoHasta		= personajesDatos.rangoHasta;

		//
		// Estos datos de armadura deberian ser tomados de Datos Personajes, pero por ahora
		// no importan y dan lo mismo para todos los PNJ genericos.
		//
		int nivelArma			= 1;
		int nivelArmadura		= 1;

		bool esMagoFuego		= personajesDatos.esMagoFuego;
		bool esMagoHielo		= personajesDatos.esMagoHielo;

		EIABase 	iaBase		= StringIABaseToEnum(iaBaseString);
		EIASubtipo	iaSubtipo	= StringIASubtipoToEnum(iaSubtipoString);

		// Above level 1, the six base stats come from a separate per-level prefab whose name is
		// the level number followed directly by the prefab name; for example, level 3 loads
		// AtributosPNJGenericos/3 followed by nombrePrefab. The Mejora values still come from
		// DatosPersonaje. At level 1 or below, the nivel argument is ignored and the prefab's own
		// level is kept.
		if(nivel > 1)
		{
			GameObject personajeAtributosObj	= (GameObject)Instantiate (Resources.Load(
							"GameObjects/GODatosPersonajes/AtributosPNJGenericos/" + nivel + nombrePrefab));
			AtributosPersonaje personajeAtributosDatos =
							(AtributosPersonaje)personajeAtributosObj.GetComponent("AtributosPersonaje");
			vitalidad			= personajeAtributosDatos.vitalidad;
			maestriaCombate		= personajeAtributosDatos.maestriaCombate;
			destreza			= personajeAtributosDatos.destreza;
			resistencia			= personajeAtributosDatos.resistencia;
			velocidad			= personajeAtributosDatos.velocidad;
			parangon			= personajeAtributosDatos.parangon;
			
			PJnivel = nivel; // Para parangon
			Destroy(personajeAtributosObj);
		}
		
		PNJ pnj = new PNJ(
			nombrePrefab,
			nombre,
			x, y,
			tipoPersonaje,
			movimiento,
			vitalidad,
			maestriaCombate,
			destreza,
			resistencia,
			velocidad,
			parangon,
			vitalidadMejora,
			maestriaCombateMejora,
			destrezaMejora,
			resistenciaMejora,
			velocidadMejora,
			parangonMejora,
			clase,
			PJnivel,
			experiencia,
			retratoCombate,
			retratoIntermision,
			grado,
			nivelArma,
			nivelArmadura,
			PJrangoDesde,
			PJrangoHasta,
			esMagoFuego,
			esMagoHielo,
			iaBase,
			iaSubtipo,
			iaCantidad1,
			iaCantidad2
		);
		
		// Remembers the spawn cell. Skills are created before Escenario receives the character.
		pnj.casillaOrigen = new Vector2(x,y); 
		ProgresoHabilidades.CrearHabilidades(pnj);
		escenario.NuevoPNJ(x, y, pnj, go3DPrefab, orientacion);
		// The data object is destroyed only after every value has been copied out of
		// personajesDatos.
		Destroy(personajesObj);
		
		return pnj;
	}
	
	/// <summary>
	/// Rebuilds one saved character from a GameObject named nombrePrefab followed by (Clone), which
	/// must already exist in the scene, then destroys that object at the end. Both base data and
	/// in-battle state come from it, and the position comes from the saved data rather than the map
	/// file. condiciones and condicionesTurnos are read as parallel lists with the same index.
	/// </summary>
	protected virtual	
	void CargarPersonaje(string nombrePrefab)
	{
		Debug.Log("Cargar: " + nombrePrefab);
		
		GameObject personajesObj	= GameObject.Find( nombrePrefab + "(Clone)" );

		DatosPersonaje personajesDatos 	= (DatosPersonaje)personajesObj.GetComponent("DatosPersonaje");
	
		string nombrePrefab_SinPSO = nombrePrefab;

		string go3DPrefab			= "GameObjects/GO3DPersonajes/" + personajesDatos.nombreRecurso;
		string tipoPersonaje		= personajesDatos.tipoPersonaje;
	
		string nombre				= personajesDatos.nombre;
		string retratoCombate		= personajesDatos.retratoCombate;
		string retratoIntermision	= personajesDatos.retratoIntermision;
		
		int vitalidadBase			= personajesDatos.vitalidadBase;
		int maestriaCombateBase		= personajesDatos.maestriaCombateBase;
		int destrezaBase			= personajesDatos.destrezaBase;
		int resistenciaBase			= personajesDatos.resistenciaBase;
		int velocidadBase			= personajesDatos.velocidadBase;
		int parangonBase			= personajesDatos.parangonBase;
		int vitalidadMejora			= personajesDatos.vitalidadMejora; 
		int maestriaCombateMejora	= personajesDatos.maestriaCombateMejora;
		int destrezaMejora			= personajesDatos.destrezaMejora;
		int resistenciaMejora		= personajesDatos.resistenciaMejora;
		int velocidadMejora			= personajesDatos.velocidadMejora;
		int parangonMejora			= personajesDatos.parangonMejora;
	
		int movimiento				= personajesDatos.movimiento;
	
		string clase				= personajesDatos.clase;
		int nivel					= personajesDatos.nivel;
		int experiencia				= personajesDatos.experiencia;
		EGradoMilitar grado			= personajesDatos.grado;
		int rangoDesde				= personajesDatos.rangoDesde;
		int rangoHasta				= personajesDatos.rangoHasta;
		int nivelArma				= personajesDatos.nivelArma;
		int nivelArmadura			= personajesDatos.nivelArmadura;

		bool esMagoFuego			= personajesDatos.esMagoFuego;
		bool esMagoHielo			= personajesDatos.esMagoHielo;

		EIABase 	iaBase			= personajesDatos.iaBase;
		EIASubtipo	iaSubtipo		= personajesDatos.iaSubtipo;
		int			iaCantidad1		= personajesDatos.iaCantidad1;
		int			iaCantidad2		= personajesDatos.iaCantidad2;

		ETipoCasilla	tipoCasilla	= personajesDatos.tipoCasilla;
		int				posicionX	= personajesDatos.posicionX;
		int				posicionY	= personajesDatos.posicionY;
		
		Personaje personaje = null;
		
		//
		// Creo el Personaje generico
		//
		if(tipoCasilla == ETipoCasilla.PJ)
		{
			
			// PJ and PNJ take the same constructor arguments, except that only PNJ also takes the
			// four AI values. A tipoCasilla that is neither leaves personaje null.
			personaje = new PJ(
				nombrePrefab_SinPSO,
				nombre,
				posicionX, posicionY,
				tipoPersonaje,
				movimiento,
				vitalidadBase,
				maestriaCombateBase,
				destrezaBase,
				resistenciaBase,
				velocidadBase,
				parangonBase,
				vitalidadMejora,
				maestriaCombateMejora,
				destrezaMejora,
				resistenciaMejora,
				velocidadMejora,
				parangonMejora,
				clase,
				nivel,
				experiencia,
				retratoCombate,
				retratoIntermision,
				grado,
				nivelArma,
				nivelArmadura,
				rangoDesde,
				rangoHasta,
				esMagoFuego,
				esMagoHielo
			);
		}
		else if(tipoCasilla == ETipoCasilla.PNJ)
		{
			personaje = new PNJ(
				nombrePrefab_SinPSO,
				nombre,
				posicionX, posicionY,
				tipoPersonaje,
				movimiento,
				vitalidadBase,
				maestriaCombateBase,
				destrezaBase,
				resistenciaBase,
				velocidadBase,
				parangonBase,
				vitalidadMejora,
				maestriaCombateMejora,
				destrezaMejora,
				resistenciaMejora,
				velocidadMejora,
				parangonMejora,
				clase,
				nivel,
				experiencia,
				retratoCombate,
				retratoIntermision,
				grado,
				nivelArma,
				nivelArmadura,
				rangoDesde,
				rangoHasta,
				esMagoFuego,
				esMagoHielo,
				iaBase,
				iaSubtipo,
				iaCantidad1,
				iaCantidad2
			);
		}
		// Called with true here, unlike the one-argument call in CargarPNJ.
		ProgresoHabilidades.CrearHabilidades(personaje, true);

		// Saved battle state is applied after construction, so it overrides whatever the
		// constructor or CrearHabilidades set for these fields.
		personaje.vitalidadActual = personajesDatos.vitalidadActual;
		personaje.tipoDefensa = personajesDatos.tipoDefensa;
		personaje.aMovido = personajesDatos.aMovido;
		personaje.premonicionActivo = personajesDatos.premonicionActivo;
		personaje.casillaOrigen = new Vector2(personajesDatos.casillaOrigenX,personajesDatos.casillaOrigenY);
		if(tipoCasilla == ETipoCasilla.PNJ)
			((PNJ)personaje).iaPJEnArea = personajesDatos.iaPJEnArea;
		

		//
		// Une el objeto Personaje a la casilla
		//
		casillas[Coord2Num(posicionX, posicionY)] = personaje;

		//
		// Creacion del objeto Escenario
		//
		
		if(personaje.tipoCasilla == ETipoCasilla.PJ)
			escenario.NuevoPJ(posicionX, posicionY, (PJ)personaje, go3DPrefab, personajesDatos.orientacion);
		else if(personaje.tipoCasilla == ETipoCasilla.PNJ)
			escenario.NuevoPNJ(posicionX, posicionY, (PNJ)personaje, go3DPrefab, personajesDatos.orientacion);
			
		
		//
		// Condiciones
		//
		
		for( int i = 0; i < personajesDatos.condiciones.Count; ++i )
			Condiciones.AgregarCondicion( personaje, (E_CONDICION)(personajesDatos.condiciones[i]),
			                              (int)(personajesDatos.condicionesTurnos[i]) );
		
																
		// Only player characters get their anima gift unlocked again from the save.
		if(tipoCasilla == ETipoCasilla.PJ && personajesDatos.donAnimaDisponible)
			escenario.DesbloquearAnima( personaje, true );

		
		// DestroyImmediate removes the object at once rather than at the end of the frame, so a
		// later Find during this same load cannot return it.
		DestroyImmediate(personajesObj);
	}
	
	/// <summary>
	/// Builds a fresh battle from the map file. Terrain is placed first, then each character listed
	/// for a cell, which overwrites that cell's terrain entry. The reader's lists (posicion,
	/// terreno, personaje, clase, nivel, orientacion and the AI fields) are parallel and read with
	/// the same index i. The reader is destroyed at the end, so this can run only once per Init.
	/// </summary>
	public
	virtual
	void ConstruirEscenarioDeMapa()
	{

		Debug.Log("ConstruirEscenarioDeMapa");
		
		GameObject personajesSeleccionadosObj = GameObject.Find("PersonajesSeleccionados(Clone)");
		if(personajesSeleccionadosObj == null)
			personajesSeleccionadosObj = GameObject.Find("PersonajesSeleccionados");
		
		if(personajesSeleccionadosObj)	// Si estoy entrando a la aventura personalizada, no tengo PersonajesSeleccionados
		{
			// Usamos un truco feo para guardar los personajespersonalizados hasta la batalla sin gameobjects
			GameObject			estadoPartidaObj;
			estadoPartidaObj = GameObject.Find("EstadoPartida");
			if(estadoPartidaObj == null)
				estadoPartidaObj = GameObject.Find("EstadoPartida(Clone)");
			
			if(estadoPartidaObj != null)
			{
				EstadoPartida				estadoPartida;
				estadoPartida = (EstadoPartida) estadoPartidaObj.GetComponent("EstadoPartida");
			
			
				PersonajesSeleccionados				personajesSeleccionados;
				personajesSeleccionados = (PersonajesSeleccionados) personajesSeleccionadosObj.GetComponent("PersonajesSeleccionados");
				
				// The selection is copied into EstadoPartida before the placement loop below calls
				// GetPersonajeDisponible on it, and before the selection object is destroyed at
				// the end.
				estadoPartida.personajesSeleccionados = new UnityScript.Lang.Array(personajesSeleccionados.personajesDisponibles);
			}
		}
		
		//
		// Asigno cada terreno de la casilla
		//
		for(int i=0;  i< lectorMapas.posicion.Count; ++i)
		{
			//
			// Cargo el terreno
			//
			if((string)lectorMapas.terreno[i] != string.Empty)
				SelectorTerreno((string)lectorMapas.terreno[i], (Vector2)lectorMapas.posicion[i]);

			//
			// Cargo los personajes de la casilla
			//
			if((string)lectorMapas.personaje[i] != string.Empty)
			{
				Vector2				posicion;
				
				// The reader's vector holds the row in x and the column in y, so y is passed as
				// the column argument in every call below, as in SelectorTerreno.
				posicion = (Vector2) lectorMapas.posicion[i];
				// For Random PJ, the personaje field only has to be non-empty, because the
				// character actually placed comes from the selection. Any clase other than the
				// three listed leaves the cell unchanged.
				if((string)lectorMapas.clase[i] == "Random PJ")
				{
					CargarPJSeleccionadoAleatorio((int)posicion.y, (int)posicion.x, lectorMapas.orientacion[i]);
				}
				else if((string)lectorMapas.clase[i] == "PJ")
					casillas[Coord2Num((int)posicion.y, (int)posicion.x)] = CargarPJ(
																	(int) posicion.y, (int)posicion.x,
																	(string) lectorMapas.personaje[i],
																	(int) lectorMapas.nivel[i],
																	(int) lectorMapas.orientacion[i]
				);	
				else if ((string)lectorMapas.clase[i] == "PNJ")
					casillas[Coord2Num((int)posicion.y, (int)posicion.x)] = CargarPNJ(
																	(int) posicion.y, (int)posicion.x,
																	(string) lectorMapas.personaje[i],
																	(int) lectorMapas.nivel[i],
																	(int) lectorMapas.orientacion[i],
																	(string) lectorMapas.iaBase[i],
																	(string) lectorMapas.iaSubtipo[i],
																	(int) lectorMapas.iaCantidad1[i],
																	(int) lectorMapas.iaCantidad2[i]
				);
				
			}
			
		}
		
		//
		// Le destruyo al juego PersonajesSeleccionados y LectorMapas
		//
		if(personajesSeleccionadosObj)
			Destroy(personajesSeleccionadosObj);
		// lectorMapas cannot be used after this point; only a new Init creates another one.
		Destroy(lectorMapas);
	}
	
	
	/// <summary>
	/// Restores a saved battle. Terrain still comes from the map file, but characters come only
	/// from the names stored in GuardadoTemp, each one rebuilt by CargarPersonaje. If no
	/// GuardadoTemp is found, only terrain is placed and desafioCompletado keeps its current value.
	/// </summary>
	public
	virtual
	void ConstruirEscenarioDePartidaGuardada()
	{

		Debug.Log("ConstruirEscenarioDePartidaGuardada");
		
		//
		// Asigno cada terreno de la casilla
		//
		for(int i=0;  i< lectorMapas.posicion.Count; ++i)
		{
			//
			// Cargo el terreno
			//
			if((string)lectorMapas.terreno[i] != string.Empty)
				SelectorTerreno((string)lectorMapas.terreno[i], (Vector2)lectorMapas.posicion[i]);
		}
		
		GameObject	guardadoTemp = GameObject.Find("GuardadoTemp");
		if(guardadoTemp == null)
			guardadoTemp = GameObject.Find("GuardadoTemp(Clone)");
			
		if(guardadoTemp != null)
		{
			//
			// Cargo cada personaje guardado en "GuardadoTemp"
			//
			GuardadoTemp personajes =  (GuardadoTemp)guardadoTemp.GetComponent("GuardadoTemp");
			foreach(string personaje in personajes.personajes)
			{
				CargarPersonaje(personaje);
			}
			
			desafioCompletado = personajes.desafioCompletado;
		}
			
		//
		// Le destruyo al juego LectorMapas
		//
		Destroy(lectorMapas);
		
		//
		// Destruyo el personaje elegido como sustituto de Rogar.
		//
		GameObject	personajesSeleccionadosObj = GameObject.Find("PersonajesSeleccionados(Clone)");
		if(personajesSeleccionadosObj == null)
			personajesSeleccionadosObj = GameObject.Find("PersonajesSeleccionados");
		
		if(personajesSeleccionadosObj)
			Destroy(personajesSeleccionadosObj);
	}

	public
	virtual
	void ConstructorEscenario()
	{

		// The presence of a GuardadoTemp object, under either name, decides between restoring a
		// save and building from the map file. Both paths destroy lectorMapas, so this must be
		// called once, after the map file has been loaded.
		GameObject	guardadoTemp = GameObject.Find("GuardadoTemp");
		if(guardadoTemp == null)
			guardadoTemp = GameObject.Find("GuardadoTemp(Clone)");
			
		if(guardadoTemp != null)
			ConstruirEscenarioDePartidaGuardada();
		else
			ConstruirEscenarioDeMapa();
	}
	
	
	public virtual void SelectorTerreno(string terreno, Vector2 pos)
	{
		// Only the two listed terrain names change the cell, and any other string leaves the plain
		// Casilla from Init. pos holds the row in x and the column in y, which is why the
		// arguments are swapped.
		switch (terreno)
		{
			case "intransitable":
				casillas[Coord2Num((int)pos.y,(int)pos.x)] = new CasillaInamovible((int)pos.y,(int)pos.x);
				break;
			case "intransitable-atacar":
				casillas[Coord2Num((int)pos.y,(int)pos.x)] = new CasillaIntransitableAtacar((int)pos.y,(int)pos.x);
				break;
		}
	}

	private
	EIABase		StringIABaseToEnum(string iaBaseString)
	{
		// Maps the map file's AI labels to EIABase. An unknown label, including an empty one,
		// returns default(EIABase), which is the enum's zero value.
		EIABase iaBase = new EIABase();
		switch(iaBaseString)
		{
			case "No mover":
				iaBase = EIABase.NO_MOVER;
				break;
			case "Perseguir":
				iaBase = EIABase.PERSEGUIR;
				break;
			case "Esperar Cerca-Perseguir":
				iaBase = EIABase.ESPERAR_CERCA_PERSEGUIR;
				break;
			case "Esperar Cerca-Rango":
				iaBase = EIABase.ESPERAR_CERCA_RANGO;
				break;
			case "Esperar Turnos":
				iaBase = EIABase.ESPERAR_TURNOS;
				break;
			case "Mover a casilla":
				iaBase = EIABase.MOVER_CASILLA;
				break;
			case "Perseguir PJ":
				iaBase = EIABase.PERSEGUIR_PJ;
				break;
		}
		return iaBase;
	}
	
	private
	EIASubtipo	StringIASubtipoToEnum(string iaSubtipoString)
	{
		// Follows the same rule for subtypes, so CargarPNJ's default of an empty string yields
		// default(EIASubtipo).
		EIASubtipo iaSubtipo = new EIASubtipo();
		switch(iaSubtipoString)
		{
			case "Random":
					iaSubtipo = EIASubtipo.RANDOM;
					break;
			case "Laocorn":
					iaSubtipo = EIASubtipo.LAOCORN;
					break;
			case "Zanaah":
					iaSubtipo = EIASubtipo.ZANAAH;
					break;
			case "Lunamaria":
					iaSubtipo = EIASubtipo.LUNAMARIA;
					break;
		}
		return iaSubtipo;
	}
	
	protected
	virtual
	void CargarConversacion(string escena)
	{
		// Hands the scene name to the loader before instantiating the conversation prefab, then
		// switches the game state machine to ConversacionState. What happens afterwards is chosen
		// in DidFinishConversation.
		Managers.Loader().SetEscenaConversacion(escena);
		GameObject conversacionGO = (GameObject) Instantiate(Resources.Load("GameObjects/GOOtros/Conversacion"));
		Gestor_Conversacion conversacion;
		conversacion = (Gestor_Conversacion)conversacionGO.GetComponent(typeof(Gestor_Conversacion));
		((FSM)Managers.Game()).SetState(typeof(ConversacionState));
	}
	
	protected
	virtual
	void LanzarVictoria()
	{
		((FSM)Managers.Game()).SetState(typeof(VictoriaState));
	}
	protected
	virtual
	void LanzarDerrota()
	{
		((FSM)Managers.Game()).SetState(typeof(DerrotaState));
	}
	
	protected
	virtual
	void LanzarDesafioCompletado()
	{
		// The challenge is recorded before the state changes.
		desafioCompletado = true;
		((FSM)Managers.Game()).SetState(typeof(DesafioCompletadoState));
	}
	
	protected
	virtual
	void LanzarVictoriaDespuesDeConversacion()
	{
		// Does not change state now. The outcome is applied in DidFinishConversation when the
		// current conversation ends.
		_eventoDespuesConversacion = EEventoDespuesConversacion.Victoria;
	}
	protected
	virtual
	void LanzarDerrotaDespuesDeConversacion()
	{
		_eventoDespuesConversacion = EEventoDespuesConversacion.Derrota;
	}
	
	/// <summary>
	/// Returns true when it opened a defeat conversation for an ALIADO character, named after
	/// tipoPersonaje followed by _derrota. WillDie then leaves the ContinueWillDie notification to
	/// that conversation's end.
	/// </summary>
	protected virtual
	bool		IdentificarPJMuerto(Personaje persMuerto)
	{
	
		//
		// Estados de Derrota de personajes
		//
		if(persMuerto.grado == EGradoMilitar.ALIADO)
		{
			CargarConversacion(persMuerto.tipoPersonaje + "_derrota");
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// Resumes a death that was paused for an ally's defeat scene. For any scene name not listed,
	/// this method posts nothing and changes no state.
	/// </summary>
	protected
	virtual
	void FinishPJConversation ( string escenaTerminada  )
	{
	
		//
		// Continue Will die de la derrota de personajes
		//
		if(escenaTerminada == "Laocorn_derrota" ||
		   escenaTerminada == "Dolian_derrota" ||
		   escenaTerminada == "Lunamaria_derrota" ||
		   escenaTerminada == "Asakim_derrota" ||
		   escenaTerminada == "Zanaah_derrota" ||
		   escenaTerminada == "Guilliam_derrota" ||
		   escenaTerminada == "Heinkel_derrota" ||
		   escenaTerminada == "Rahal_derrota" ||
		   escenaTerminada == "Sarik_derrota" ||
		   escenaTerminada == "Rogarn_derrota" ||
		   escenaTerminada == "Helena_derrota" ||
		   escenaTerminada == "Olympia_derrota" ||
		   escenaTerminada == "Aslan_derrota" ||
		   escenaTerminada == "Zeiss_derrota" ||
		   escenaTerminada == "Tor_derrota" ||
		   escenaTerminada == "Schneider_derrota" 
		 )
		{
			ContinueWillDieDespuesConversacion();
		}
	}
	
	
	protected
	virtual
	void ContinuarCombateDespuesConversacion()
	{
		// Verifico que tipo de turno es
	
		if(escenario.turnos.quienJuega == ETurno.PJ)
				((FSM)Managers.Game()).SetState(typeof(AtacandoState));
		else
				((FSM)Managers.Game()).SetState(typeof(IAPNJAtacandoState));
				
		Managers.Notification().PostNotification(this, "ContinuarCombate");
	}
	
	protected
	virtual
	void TerminarCombateDespuesConversacion()
	{
		// Verifico que tipo de turno es
		
		if(escenario.turnos.quienJuega == ETurno.PJ)
				((FSM)Managers.Game()).SetState(typeof(AtacandoState));
		else
				((FSM)Managers.Game()).SetState(typeof(IAPNJAtacandoState));

		// Works like ContinuarCombateDespuesConversacion, but posts CombateTerminado instead.
		Managers.Notification().PostNotification(this, "CombateTerminado");
	}
	
	protected
	virtual
	void ContinueWillDieDespuesConversacion()
	{
		((FSM)Managers.Game()).SetState(escenario.estadoEscenarioUltimo);

		Managers.Notification().PostNotification(this, "ContinueWillDie");
	}
	
	protected
	virtual
	void ContinueDidDieDespuesConversacion()
	{
		((FSM)Managers.Game()).SetState(escenario.estadoEscenarioUltimo);

		Managers.Notification().PostNotification(this, "ContinueDidDie");
	}
	
	protected
	virtual
	void ContinueDespuesNuevoTurno()
	{
		// Falls back to NadaSeleccionadoState when no previous state was stored.
		if(escenario.estadoEscenarioUltimo != null)
			((FSM)Managers.Game()).SetState(escenario.estadoEscenarioUltimo);
		else
			((FSM)Managers.Game()).SetState(typeof(NadaSeleccionadoState));
			
		Managers.Notification().PostNotification(this, "ContinuarPasandoTurno");
	}
	
	protected
	virtual
	void ContinueDespuesLlegadoACasilla()
	{
		if(escenario.estadoEscenarioUltimo != null)
			((FSM)Managers.Game()).SetState(escenario.estadoEscenarioUltimo);
		else
			((FSM)Managers.Game()).SetState(typeof(NadaSeleccionadoState));
		
		Managers.Notification().PostNotification(this, "PersonajeLlegoACasilla");
	}

	/// <summary>
	/// The default hooks from here on only post their notification so the game keeps going. An
	/// override that opens a conversation instead must have the notification posted when the
	/// conversation ends, as the DespuesConversacion methods do.
	/// </summary>
	public
	virtual
	void WillDie(Personaje pers)
	{
		//
		// Si no se activo ninguna conversacion, enviar notificacion
		//
		if(!IdentificarPJMuerto(pers) )
			Managers.Notification().PostNotification(this, "ContinueWillDie");
	}
	
	public
	virtual
	void DidDie(Personaje pers)
	{
		Managers.Notification().PostNotification(this, "ContinueDidDie");
	}
	
	public
	virtual
	void LlegadoACasilla(Personaje pers, int numCasilla)
	{
		Managers.Notification().PostNotification(this, "PersonajeLlegoACasilla");
	}
	
	public
	virtual
	void WillStartCombat(Personaje atacante, Personaje defensor)
	{
		Managers.Notification().PostNotification(this, "ContinuarCombate");
	}
	
	public
	virtual
	void DidFinishCombat(Personaje atacante, Personaje defensor)
	{
		Managers.Notification().PostNotification(this, "CombateTerminado");
	}
	
	public
	virtual
	void WillStartSanar(Personaje sanador, Personaje sanado)
	{
		Managers.Notification().PostNotification(this, "ContinuarSanar");
	}
	
	public
	virtual
	void DidFinishSanar(Personaje sanador, Personaje sanado)
	{
		Managers.Notification().PostNotification(this, "SanarTerminado");
	}
	
	public
	virtual
	void DidFinishConversation(string escenaTerminada)
	{

		// With nothing queued, which is the field's default, the ended scene is passed to
		// FinishPJConversation.
		if(_eventoDespuesConversacion == EEventoDespuesConversacion.Victoria)
			LanzarVictoria();
		else if(_eventoDespuesConversacion == EEventoDespuesConversacion.Derrota)
			LanzarDerrota();
		else
			FinishPJConversation( escenaTerminada );
	}
	
	public
	virtual
	void NuevoTurnoNumero(int numTurno)
	{
		// Both the start and the end of a turn post ContinuarPasandoTurno.
		Managers.Notification().PostNotification(this, "ContinuarPasandoTurno");
	}

	public
	virtual
	void FinTurnoNumero(int numTurno)
	{
		Managers.Notification().PostNotification(this, "ContinuarPasandoTurno");
	}
	
	public virtual void ContinuarDesafioCompletado() { }

	/// <summary>
	/// Holds per-map extra state. Subclasses write it in Guardar and, through CargarDatosExtras,
	/// read back the values that their static Precargar copied into GuardadoTemp.
	/// </summary>
	public virtual void Guardar(System.Xml.XmlElement mapaNode, System.Xml.XmlDocument xmlDoc) { }

	public virtual void CargarDatosExtras(GuardadoTemp guardadoTemp) { }
}
