using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

/**
 * La clase que contiene todos los atributos que son generales para los personajes, ya sean pjs o pnjs.
 */
[Serializable]
public class Personaje : Casilla {
	//Esta variable contiene el nombre del Prefab que sirvió para generar el objeto original
	public string nombrePrefab;
	//El tipo de personaje, puede ser PJ o PNJ
	public string tipoPersonaje;
	//El identificador único del objeto, que lo diferenciará del resto
	public string identificador;
	//El nombre del personaje
	public string nombre;
	//El nombre del personaje en formato texto, numerado en el fichero de textos
	public string nombrePantalla;
	//Booleano para comprobar si el personaje ya se movió en el turno
	public bool aMovido;
	//Ruta de la imagen que se utilizará para este personaje en los combates
	public string retratoCombate;
	//Ruta de la imagen que se utilizará para este personaje en otros menús
	public string retratoIntermision;
	//El nivel del personaje
	public int nivel;
	//El nombre de la clase del personaje
	public string clase;
	//La experiencia del personaje
	public int experiencia;
	//El grado de este individuo
	public EGradoMilitar grado;
	//El máximo nivel al que se puede mejorar un arma
	public int nivelArma;
	//El máximo nivel al que se puede mejorar una armadura
	public int nivelArmadura;
	//La suma de vitalidadBase y vitalidadMejora
	public int vitalidad;
	//La vitalidad con las que el personaje empieza una batalla
	public int vitalidadActual;
	//La suma de maestriaCombateBase y maestriaCombateMejora
	public int maestriaCombate;
	//La suma de destrezaBase y destrezaMejora
	public int destreza;
	//La suma de resistenciaBase y resistenciaMejora
	public int resistencia;
	//La suma de velocidadBase y velocidadMejora
	public int velocidad;
	//La suma de parangonBase y parangonMejora
	public int parangon;
	//La vitalidad base
	public int vitalidadBase;
	//La maestría en combate base
	public int maestriaCombateBase;
	//La destreza base
	public int destrezaBase;
	//La resistencia base
	public int resistenciaBase;
	//La velocidad base
	public int velocidadBase;
	//El parangón base
	public int parangonBase;
	//La vitalidad mejora
	public int vitalidadMejora;
	//La maestría en combate mejora
	public int maestriaCombateMejora;
	//La destreza mejora
	public int destrezaMejora;
	//La resistencia mejora
	public int resistenciaMejora;
	//La velocidad mejora
	public int velocidadMejora;
	//El parangón mejora
	public int parangonMejora;
	//La distancia mínima a la que pueden atacar los enemigos de este personaje
	public int rangoDesde;
	//La distancia máxima a la que pueden atacar los enemigos de este personaje
	public int rangoHasta;
	//La distancia que puede recorrer el personaje
	public int movimiento;
	//El tipo de defensa que utilizará el personaje en la actual ronda
	public ETipoDefensa tipoDefensa;
	//El tipo de clase que se utilizará en el factor de combate (cada clase tiene un tipo fijo invariable)
	public ETipoClase tipoClase;
	//Lista que contendrá las habilidades especiales del personaje
	public Array habilidades;
	//Lista que contendrá las condiciones de estado del personaje
	public Array condicionesEstado;
	//Será true si el personaje puede realizar maniobras de magia de fuego
	public bool esMagoFuego;
	//Será true si el personaje puede realizar maniobras de magia de hielo
	public bool esMagoHielo;
	//Será true si este personaje puede realizar la habilidad Escaramuza
	public bool escaramuza;
	//Será true si este personaje puede realizar la habilidad Sanador
	public bool sanador;
	//Será true si este personaje puede realizar la habilidad Provocación
	public bool provocacion;
	//Será true si este personaje puede realizar la habilidad Sigilo
	public bool sigilo;
	//Será true cuando este personaje retrase su turno para darse prioridad en el siguiente ciclo
	public bool premonicionActivo;
	//Será true si el último paso - FasePostCombate - ha interrumpido las habilidades de clase del personaje
	public bool anulaHabilidadesClase;
	//Esta propiedad guarda la generada en el mapa, no en las estancias
	public Vector2 casillaOrigen;
	
	//Almacena el número total de personajes creados
	[NonSerialized]
	static int numTotalesPersonajes;

	/** Constructor vacío para serialización */
	public Personaje() { }

	/**
	 * Constructor usado para generar los personajes y pnjs desde el código
	 */
	public Personaje (string nomPre, string nom, int x, int y, string tipoPersonaje, int movimiento,
					int vitB, int mComB, int desB, int resB, int velB, int parB,
			  		int vitM, int mComM, int desM, int resM, int velM, int parM,
			  		string cla, int niv, int exp, string retratoC, string retratoI,
			  		EGradoMilitar gra, int nArma, int nArmadura,
			 		int ranDesde, int ranHasta, bool esMagoF, bool esMagoH) : base(x, y) {
		
		// The counter is static and shared by PJ and PNJ. Identifiers are therefore distinct among
		// characters built this run, starting at "1". The empty constructor does not touch it.
		numTotalesPersonajes++;
		identificador = string.Empty + numTotalesPersonajes;
		nombrePrefab = nomPre;
		nombre = nom;
		this.tipoPersonaje = tipoPersonaje;
		retratoCombate = retratoC;
		retratoIntermision = retratoI;
		this.movimiento = movimiento;
		// A character always occupies its cell.
		ocupada = true;
		aMovido = false;
		// Every character starts in counterattack stance. ResetPosicionDefensa returns to it.
		tipoDefensa = ETipoDefensa.CONTRAATAQUE;
		vitalidadBase = vitB;
		maestriaCombateBase = mComB;
		destrezaBase = desB;
		resistenciaBase = resB;
		velocidadBase = velB;
		parangonBase = parB;
		vitalidadMejora = vitM;
		maestriaCombateMejora = mComM;
		destrezaMejora = desM;
		resistenciaMejora = resM;
		velocidadMejora = velM;
		parangonMejora = parM;
		// Current vitality starts full. For example, base 30 plus mejora 10 gives 40 for both
		// values.
		vitalidad = vitalidadActual = (vitalidadBase + vitalidadMejora);
		maestriaCombate = (maestriaCombateBase + maestriaCombateMejora);
		destreza = (destrezaBase + destrezaMejora);
		resistencia = (resistenciaBase + resistenciaMejora);
		velocidad = (velocidadBase + velocidadMejora);
		parangon = (parangonBase + parangonMejora);
		nivel = niv;
		clase = cla;
		experiencia = exp;
		grado = gra;
		nivelArma = nArma;
		nivelArmadura = nArmadura;
		rangoDesde = ranDesde;
		rangoHasta = ranHasta;
		esMagoFuego = esMagoF;
		esMagoHielo = esMagoH;
		habilidades = new Array();
		condicionesEstado = new Array();
		// Must run after clase is assigned above.
		tipoClase = this.GetTipoClase(clase);
		// The display name is looked up with the key "Nombre" followed by nombre.
		nombrePantalla = TextManager.GetText("Nombre" + nombre);
	}

	public virtual void SetPosicionDefensa () {
		// Offensive classes dodge, and every other class protects.
		if (tipoClase == ETipoClase.OFENSIVA)
			tipoDefensa = ETipoDefensa.ESQUIVAR;
		else
			tipoDefensa = ETipoDefensa.PROTEGERSE;
	}

	public virtual void ResetPosicionDefensa () {
		tipoDefensa = ETipoDefensa.CONTRAATAQUE;
	}

	private ETipoClase GetTipoClase (string clase) {
		ETipoClase tipClase = default(ETipoClase);

		// Matching is exact and case-sensitive. Any unlisted name, or null, falls to default and
		// becomes DEFENSIVA, the same result as the explicit DEFENSIVA cases.
		switch (clase) {
			case "Aprendiz":
			case "Kensei":
			case "Exploradora":
			case "Gerspent":
			case "Custodio":
			case "Zombie":
				tipClase = ETipoClase.OFENSIVA;
				break;
			case "Paladin":
			case "Conquistador":
			case "Berserker":
			case "Hechicero":
				tipClase = ETipoClase.DEFENSIVA;
				break;
			default:
				tipClase = ETipoClase.DEFENSIVA;
				break;
		}
		
		return tipClase;
	}

	public virtual int GetCondicionesNoAuras () {
		int numCondiciones = 0;

		// Counts only conditions whose isAura is false. Every element must be a Condicion or the
		// cast throws.
		for (int i = 0; i < condicionesEstado.Count; i++) {
			Condicion cond = (Condicion)condicionesEstado[i];
			if (!cond.isAura)
				numCondiciones++;
		}

		return numCondiciones;
	}
}
