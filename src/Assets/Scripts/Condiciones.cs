/*
 * Static helper that builds, attaches, expires and removes status conditions on characters and
 * picks their icon textures. AgregarCondicion creates the concrete condition through
 * CrearCondicion, pushes it onto the character's condicionesEstado, runs its Agregar hook and then
 * asks the scenario to show it. ReducirCondiciones and the removal methods run each condition's
 * Remover hook and drop its visual before taking it out of the list. Every call looks the scenario
 * up again by object name.
 */
using UnityEngine;

[System.Serializable]
public class Condiciones : MonoBehaviour {

	public Condiciones() {
	}

	 /// <summary>
	 /// Searches the scene for the object named Escenario on every call and returns its Escenario
	 /// component.
	 /// </summary>
	 private static Escenario GetEscenario() { //Carga los scripts de escenario
        GameObject esce = GameObject.Find("Escenario");
        return (Escenario)esce.GetComponent(typeof(Escenario));
    }
	
	/// <summary>
	/// The overloads fill missing arguments with -1 and (-1,-1), which CrearCondicion reads as
	/// keeping the class default.
	/// </summary>
	public static void AgregarCondicion(Personaje pers, E_CONDICION condicionEnum) {
		AgregarCondicion(pers, condicionEnum, -1, new Vector2(-1,-1), -1);
	}

	public static void AgregarCondicion(Personaje pers, E_CONDICION condicionEnum, Vector2 casillaOrigen, int alcanceAura) {
		AgregarCondicion(pers, condicionEnum, -1, casillaOrigen, alcanceAura);
	}

	public static void AgregarCondicion(Personaje pers, E_CONDICION condicionEnum, int turnos) {
		AgregarCondicion(pers, condicionEnum, turnos, new Vector2(-1,-1), -1);
	}

	/// <summary>
	/// The condition is in the list before its Agregar hook runs, and the visual is added last.
	/// </summary>
	public static void AgregarCondicion(Personaje pers, E_CONDICION condicionEnum, int turnos, Vector2 casillaOrigen, int alcance) {
		Condicion cond = CrearCondicion(condicionEnum, turnos, casillaOrigen, alcance);
		pers.condicionesEstado.push(cond);
		cond.Agregar(pers);
		GetEscenario().AgregarCondicionVisual(pers, condicionEnum);
	}

	public static Condicion CrearCondicion(E_CONDICION condicionEnum) {
		return CrearCondicion(condicionEnum, -1, new Vector2(-1,-1), -1);
	}

	/// <summary>
	/// Each listed type maps to one concrete class. The optional arguments override defaults only
	/// when the turns are above zero, the origin's x is not -1, or the reach is above zero.
	/// </summary>
	public static Condicion CrearCondicion(E_CONDICION condicionEnum, int turnos, Vector2 casillaOrigen, int alcanceAura) {
		Condicion c = null;

		switch (condicionEnum) {
			case E_CONDICION.Escolta                    : c = new ConEscolta(); 
				
				break;

			case E_CONDICION.Liderazgo                  : c = new ConLiderazgo();

				break;
			case E_CONDICION.Prevalecer                  : c = new ConPrevalecer();
				

				break;
			case E_CONDICION.FuriaAsesina                   : c = new ConFuriaAsesina();

				break;
			
			case E_CONDICION.Bendicion                     : c = new ConBendicion();

				break;
			case E_CONDICION.Seduccion                       : c = new ConSeduccion();

				break;
			case E_CONDICION.AtaduraAlma                       : c = new ConAtaduraAlma();

				break;
			
			case E_CONDICION.LamentoEspectral                     : c = new ConLamentoEspectral();

				break;
			case E_CONDICION.Deflagracion                     : c = new ConDeflagracion();

				break;
			case E_CONDICION.SantuarioSagrado                  : c = new ConSantuarioSagrado();

				break;
			
			case E_CONDICION.Premonicion                 : c = new ConPremonicion();

				break;			
			case E_CONDICION.RelampagoJuicio                 : c = new ConRelampagoJuicio();

				break;
			case E_CONDICION.ForjaAlmas                  : c = new ConForjaAlmas();

				break;
		
				
				
		}

		// So passing -1 keeps ConDeflagracion at 3 turns and keeps conditions built without a
		// duration at -1, which never expires.
		if(turnos > 0) {
			c.duracion = turnos;
		}

		// Only x is checked, so an origin of (-1, 4) is ignored.
		if(casillaOrigen.x != (-1)) {
			c.casillaOrigen = casillaOrigen;
		}

		if(alcanceAura > 0) {
			c.alcanceAura = alcanceAura;
		}

		return c;
	}

	/// <summary>
	/// Works in two passes: it ticks every condition and collects the expired ones, then removes
	/// them, so the list is not changed while it is being walked.
	/// </summary>
	public static void ReducirCondiciones(Personaje pers) {
		UnityScript.Lang.Array lista = new UnityScript.Lang.Array();
		int i;
		for(i=0;i<pers.condicionesEstado.Count;i++) {
			Condicion cond = (Condicion)pers.condicionesEstado[i];
			if(cond.ReducirTurno()) {
				lista.Push(cond);
			}
		}
		for(i=0;i<lista.Count;i++) {
			Condicion c = (Condicion)lista[i];
			// Removal goes by type, so the first condition of that type in the list is the one
			// removed.
			RemoverCondicion(pers, c.condicionEstado);
		}
	}


	/// <summary>
	/// Stops at the first match, so each call removes at most one condition of the given type. No
	/// match leaves the list untouched.
	/// </summary>
	public static void RemoverCondicion(Personaje pers, E_CONDICION condEnum) {
		UnityScript.Lang.Array lista = new UnityScript.Lang.Array();
		int i;
		for(i=0;i<pers.condicionesEstado.Count;i++) {
			Condicion cond = (Condicion)pers.condicionesEstado[i];
			if(cond.condicionEstado == condEnum) {
				lista.Push(cond);
				cond.Remover(pers);
				GetEscenario().RemoverCondicionVisual(pers, condEnum);
				break;
			}
		}
		for(i=0;i<lista.Count;i++) {
			Condicion c = (Condicion) lista[i];
			pers.condicionesEstado.Remove(c);
		}
	}

	/// <summary>
	/// Runs Remover and drops the visual for every condition in the first loop. The list is cleared
	/// only afterwards, so indices stay valid.
	/// </summary>
	public static void RemoverCondiciones(Personaje pers) {
		UnityScript.Lang.Array lista = new UnityScript.Lang.Array();
		int i;
		for(i=0;i<pers.condicionesEstado.Count;i++) {
			Condicion c = (Condicion) pers.condicionesEstado[i];
			lista.Push(c);
			c.Remover(pers);
			GetEscenario().RemoverCondicionVisual(pers, c.condicionEstado);
		}
		for(i=0;i<lista.Count;i++) {
			Condicion c = (Condicion) lista[i];
			pers.condicionesEstado.Remove(c);
		}
	}

	/// <summary>
	/// Returns null for any type without a case, such as SinCondicion. The last four types share
	/// one image path.
	/// </summary>
	public static Texture2D GetTextura(E_CONDICION condicionEnum) {
		Texture2D res = null;

		switch (condicionEnum) {
			case E_CONDICION.Escolta                    : res = ImageManager.LoadImage("TexEscenario/Efectos/Escolta");
				
				break;

			case E_CONDICION.Liderazgo                  : res = ImageManager.LoadImage("TexEscenario/Efectos/Liderazgo");
				
				break;
			case E_CONDICION.Prevalecer                  : res = ImageManager.LoadImage("TexEscenario/Efectos/Prevalecer");
				

				break;
			case E_CONDICION.FuriaAsesina                   : res = ImageManager.LoadImage("TexEscenario/Efectos/Furia");

				break;
			
			case E_CONDICION.Bendicion                     : res = ImageManager.LoadImage("TexEscenario/Efectos/Bendicion");
				
				break;
			case E_CONDICION.Seduccion                       : res = ImageManager.LoadImage("TexEscenario/Efectos/Seduccion");
				
				break;
			case E_CONDICION.AtaduraAlma                       : res = ImageManager.LoadImage("TexEscenario/Efectos/Atadura");
				
				break;
			
			case E_CONDICION.LamentoEspectral                     : res = ImageManager.LoadImage("TexEscenario/Efectos/Lamento");
				
				break;
			case E_CONDICION.Deflagracion                     : res = ImageManager.LoadImage("TexEscenario/Efectos/Arder");
				
				break;
			case E_CONDICION.SantuarioSagrado                  : res = ImageManager.LoadImage("TexEscenario/Efectos/Anima");
				
				break;
			
			case E_CONDICION.Premonicion                 : res = ImageManager.LoadImage("TexEscenario/Efectos/Anima");
				
				break;			
			case E_CONDICION.RelampagoJuicio                 : res = ImageManager.LoadImage("TexEscenario/Efectos/Anima");
				
				break;
			case E_CONDICION.ForjaAlmas                  : res = ImageManager.LoadImage("TexEscenario/Efectos/Anima");
				

				break;
		
				
				
		}

		return res;

	}
}
