using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/**
 * === Builders de todos los personajes del juego ===
 * Estos métodos recuperan el gameObject del personaje y lo instancian en el código
 */

[Serializable]
public class PersonajesBuilder : MonoBehaviour {
	
	public static PJ BuildPJ (string nombrePrefab) {
		// Level 0 keeps the level stored in the prefab.
		return BuildPJ(nombrePrefab, 0);
	}

	/**
	 * Este método construye un personaje PJ a partir del Prefab (nombre) pasado como parámetro, contenido en la carpeta Resources
	 */
	public static PJ BuildPJ (string nombrePrefab, int nivel) {
		// A copy of the prefab is instantiated only to read DatosPersonaje from it, and it is
		// destroyed before returning.
		GameObject charPrefab = (GameObject)Instantiate(Resources.Load("GameObjects/GODatosPersonajes/PJ/" + nombrePrefab));

		DatosPersonaje datosPersonaje = (DatosPersonaje)charPrefab.GetComponent("DatosPersonaje");
		
		string tipoPersonaje = datosPersonaje.tipoPersonaje;
		
		string nombre = datosPersonaje.nombre;
		
		string retratoCombate = datosPersonaje.retratoCombate;
		
		string retratoIntermision = datosPersonaje.retratoIntermision;
		
		int vitalidadBase = datosPersonaje.vitalidadBase;
		
		int maestriaCombateBase = datosPersonaje.maestriaCombateBase;
		
		int destrezaBase = datosPersonaje.destrezaBase;
		
		int resistenciaBase = datosPersonaje.resistenciaBase;
		
		int velocidadBase = datosPersonaje.velocidadBase;
		
		int parangonBase = datosPersonaje.parangonBase;

		int vitalidadMejora = datosPersonaje.vitalidadMejora;
		
		int maestriaCombateMejora = datosPersonaje.maestriaCombateMejora;
		
		int destrezaMejora = datosPersonaje.destrezaMejora;
		
		int resistenciaMejora = datosPersonaje.resistenciaMejora;
		
		int velocidadMejora = datosPersonaje.velocidadMejora;
		
		int parangonMejora = datosPersonaje.parangonMejora;
		
		int movimiento = datosPersonaje.movimiento;
		
		string clase = datosPersonaje.clase;
		
		int nivelPersonaje = datosPersonaje.nivel;
		
		// Only levels above 1 override; 0 or 1 keep the prefab's level.
		if (nivel > 1)//Sobreescribir el nivel, para dar más flexibilidad a los tutoriales
			nivelPersonaje = nivel;
		
		int experiencia = datosPersonaje.experiencia;
		
		EGradoMilitar grado = datosPersonaje.grado;
		
		int rangoDesde = datosPersonaje.rangoDesde;
		
		int rangoHasta = datosPersonaje.rangoHasta;
		
		// Artifact levels start at 1, and only saved data changes them.
		int artefactoArma = 1;
		
		int artefactoArmadura = 1;
		
		bool esMagoFuego = datosPersonaje.esMagoFuego;
		
		bool esMagoHielo = datosPersonaje.esMagoHielo;
		
		//Si se trata de un personaje recién creado, sobreescribir con las estadísticas de su nivel, para que tenga los actuales y no los base
		if (nivelPersonaje > 1) {
			
			//Por si sacan más de 30 expediciones...
			if (nivelPersonaje > 30) nivelPersonaje = 30;

			// The resource name is the level followed by tipoPersonaje. The level has already been
			// capped at 30.
			GameObject levelPrefab = (GameObject)Instantiate(Resources.Load("GameObjects/GODatosPersonajes/AtributosPJ/" + nivelPersonaje + tipoPersonaje));
			if (levelPrefab != null) {
				AtributosPersonaje atributosNivel = (AtributosPersonaje)levelPrefab.GetComponent("AtributosPersonaje");
			
				vitalidadBase = atributosNivel.vitalidad;
		
				maestriaCombateBase = atributosNivel.maestriaCombate;
		
				destrezaBase = atributosNivel.destreza;
		
				resistenciaBase = atributosNivel.resistencia;
		
				velocidadBase = atributosNivel.velocidad;
		
				parangonBase = atributosNivel.parangon;
				
				// Experience is set to the minimum for that level. For example, level 5 gives 4 ×
				// ExpNivel.
				experiencia = ProgresoExperiencia.ExpNivel * (nivelPersonaje - 1);
				
				Destroy(levelPrefab);
			}
		}
		
		// Accepts either the scene object or a spawned clone.
		GameObject estadoObj = GameObject.Find("EstadoPartida");
		if (estadoObj == null)
			estadoObj = GameObject.Find("EstadoPartida(Clone)");
		
		//Si ya se han cargado los datos de este personaje del slot seleccionado, sobreescribir para recuperar el estado
		if (estadoObj != null) {
			EstadoPartida estado = (EstadoPartida)estadoObj.GetComponent("EstadoPartida");
			EstadoPJ datosRecuperados = (EstadoPJ)estado.personajesDisponibles[nombrePrefab];
			// Saved data replaces level, experience, artifact levels and all base and mejora
			// stats. Movimiento, clase, ranges and magic flags always come from the prefab.
			if (datosRecuperados != null) {
				
				nivelPersonaje = datosRecuperados.nivel;
				experiencia = datosRecuperados.experiencia;
				artefactoArma = datosRecuperados.nivelArma;
				artefactoArmadura = datosRecuperados.nivelArmadura;
				
				vitalidadBase = datosRecuperados.vitalidadBase;
		
				maestriaCombateBase = datosRecuperados.maestriaCombateBase;
		
				destrezaBase = datosRecuperados.destrezaBase;
		
				resistenciaBase = datosRecuperados.resistenciaBase;
		
				velocidadBase = datosRecuperados.velocidadBase;
		
				parangonBase = datosRecuperados.parangonBase;

				vitalidadMejora = datosRecuperados.vitalidadMejora;
		
				maestriaCombateMejora = datosRecuperados.maestriaCombateMejora;
		
				destrezaMejora = datosRecuperados.destrezaMejora;
		
				resistenciaMejora = datosRecuperados.resistenciaMejora;
		
				velocidadMejora = datosRecuperados.velocidadMejora;
		
				parangonMejora = datosRecuperados.parangonMejora;
			}
		}
		
		PJ generarPersonaje = new PJ(nombrePrefab, nombre, 0, 0, tipoPersonaje, movimiento,
					vitalidadBase, maestriaCombateBase, destrezaBase, resistenciaBase, velocidadBase, parangonBase,
					vitalidadMejora, maestriaCombateMejora, destrezaMejora, resistenciaMejora, velocidadMejora, parangonMejora,
					clase, nivelPersonaje, experiencia, retratoCombate, retratoIntermision,
					grado, artefactoArma, artefactoArmadura, rangoDesde, rangoHasta, esMagoFuego, esMagoHielo);

		// Runs on the finished PJ, whose habilidades list is still the empty Array from the
		// constructor.
		ProgresoHabilidades.CrearHabilidades(generarPersonaje);
		
		// Every value has been read from the copy by this point.
		Destroy(charPrefab);
			
		return generarPersonaje;
	}
}
