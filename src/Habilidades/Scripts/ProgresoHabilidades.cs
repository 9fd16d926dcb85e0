/*
 * Decides which skills a character gets and when. Player characters (tipoCasilla PJ) get up to
 * three skills, looked up by character type and slot number, with one slot per six levels. They
 * get these either all at once through CrearHabilidades or one at a time through
 * DesbloquearHabilidad when the level is a multiple of six. Other characters get a fixed set by
 * type, and some only from level 8. Grants go through AgregarNuevaHabilidad, which builds the
 * skill from its enum, pushes it, then calls Agregar; DesbloquearAnima adds one extra skill once
 * per character.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ProgresoHabilidades : MonoBehaviour
{
	/// <summary>
	/// This is the level step between player-character skills: slot 1 below level 6, slot 2 from 6,
	/// slot 3 from 12.
	/// </summary>
	[System.NonSerialized]
	private static int NIVEL_HABILIDAD_NUEVA = 6;
	/// <summary>
	/// This is the minimum level at which the generic non-player types in CrearHabilidadesPNJ get
	/// their single skill; the named types ignore it.
	/// </summary>
	[System.NonSerialized]
	private static int NIVEL_HABILIDAD_NUEVA_PNJ = 8;
	
	
	//DESBLOQUEO DE HABILIDADES
	public static void DesbloquearHabilidad(Personaje pers) {
		
		// This is the slot reached at this level: level 6 gives 6/6+1 = 2 and level 12 gives 3,
		// since integer division drops the remainder.
		int numeroHabilidad = pers.nivel / NIVEL_HABILIDAD_NUEVA + 1;
		
		// A skill is granted only on exact multiples of 6 and only up to slot 3, so levels 6 and
		// 12 add slots 2 and 3, while level 18 (slot 4) adds nothing.
		if(pers.nivel % NIVEL_HABILIDAD_NUEVA == 0 && numeroHabilidad <= 3) {
			// This passes false for vieneDeCargado, unlike the creation paths, which forward the
			// caller's flag.
			AgregarNuevaHabilidad(pers, GetTipoHabilidad(pers.tipoPersonaje, numeroHabilidad), false);
		}
	}
	
	//DESBLOQUEO DE HABILIDADES ANIMA
	public static void DesbloquearAnima(PJ pers, bool vieneDeCargado) {
		
		// donAnimaDisponible guards the grant, so repeated calls add the anima skill only once per
		// character; the flag is set before the skill is built.
		if(!pers.donAnimaDisponible) {
			
			pers.donAnimaDisponible = true;
			
			Habilidad habAnima = Habilidades.CrearHabilidad( GetDonAnima(pers.tipoPersonaje) );
			
			//AGREGA EN LA LISTA DE HABILIDADES Y AGREGA LAS CARACTERÍSTICAS
			pers.habilidades.push(habAnima);
			// The skill is pushed before Agregar runs, the same order AgregarNuevaHabilidad uses.
			habAnima.Agregar(pers, vieneDeCargado);
			
		}
	}
	
	//AGREGA UNA HABILIDAD
	private static void AgregarNuevaHabilidad(Personaje pers, E_HABILIDAD enumHab, bool vieneDeCargado) {
		
		// This returns null for enum values CrearHabilidad has no case for, in which case nothing
		// is added.
		Habilidad habili = Habilidades.CrearHabilidad(enumHab);
		
		if(habili != null) {
			
			//AGREGA EN LA LISTA DE HABILIDADES Y AGREGA LAS CARACTERÍSTICAS
			pers.habilidades.push(habili);
			// Agregar applies the skill's effect to the character; for example, HabSigilo sets
			// pers.sigilo and HabAlLimite sets rangoDesde to 1. vieneDeCargado is passed through
			// unchanged.
			habili.Agregar(pers, vieneDeCargado);
			
		}
	}
	
	//NUMERO DE HABILIDADES DEL PERSONAJE
	private static int GetNumeroHabilidades(Personaje pers) {
		
		// The count follows the level: 0 to 5 gives 1, 6 to 11 gives 2, and 12 or more gives 3,
		// matching the slots DesbloquearHabilidad would have granted one at a time.
		int nivel = pers.nivel;
		
		if(nivel < (NIVEL_HABILIDAD_NUEVA * 2)) {
			
			if(nivel < NIVEL_HABILIDAD_NUEVA) 	return 1;
			else 								return 2;
			
		} else {
				
				return 3;
				
		}
	}
	
	//FUNCIÓN PARA GUARDAR PARTIDA
	public static void CrearHabilidades(Personaje pers) {
		// This overload forwards vieneDeCargado as false.
		CrearHabilidades(pers, false);
	}
	
	//CREACIÓN DE HABILIDADES DEL PERSONAJE
	public static void CrearHabilidades(Personaje pers, bool vieneDeCargado) {
		
		// Only tipoCasilla PJ selects the player path; every other cell type is handled as a
		// non-player character.
		if(pers.tipoCasilla == ETipoCasilla.PJ) {
			CrearHabilidadesPJ(pers, vieneDeCargado);
		} else {
			CrearHabilidadesPNJ(pers, vieneDeCargado);
		}
		
	}
	
	//HABILIDADES DE LOS PJS
	private static void CrearHabilidadesPJ(Personaje pers, bool vieneDeCargado) {
		
		// At level 7 this yields 2, so slots 1 and 2 for this type are added in that order.
		int habilidades = GetNumeroHabilidades(pers);
		
		// Slots start at 1 so they line up with the cases in GetTipoHabilidad.
		for(int i = 1; i <= habilidades; i++) {
			AgregarNuevaHabilidad(pers, GetTipoHabilidad(pers.tipoPersonaje, i), vieneDeCargado);
		}
		
	}
	
	//SACAR EL ENUM DE LA HABILIDAD CORRESPONDIENTE
	private static E_HABILIDAD GetTipoHabilidad(String tipoPersonaje, int numeroHabilidad) {
		
		// This starts at the enum's default value, which is returned unchanged for an unlisted
		// type or for a slot outside 1 to 3.
		E_HABILIDAD habilidad = new E_HABILIDAD();
		
		// Each player type has three fixed slots, and some skills recur across types; for example,
		// Iniciativa is slot 2 for both Dolian and Asakim.
		switch(tipoPersonaje) {
		case "Dolian":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.Concentracion; break;
			case 2: habilidad = E_HABILIDAD.Iniciativa; break;
			case 3: habilidad = E_HABILIDAD.Prevalecer; break;
			}
			break;
		case "Laocorn":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.Resolucion; break;
			case 2: habilidad = E_HABILIDAD.Liderazgo; break;
			case 3: habilidad = E_HABILIDAD.Veterania; break;
			}
			break;
		case "Lunamaria":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.LinajeHeroes; break;
			case 2: habilidad = E_HABILIDAD.DanzaBatalla; break;
			case 3: habilidad = E_HABILIDAD.Precavido; break;
			}
			break;
		case "Asakim":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.Sigilo; break;
			case 2: habilidad = E_HABILIDAD.Iniciativa; break;
			case 3: habilidad = E_HABILIDAD.Venganza; break;
			}
			break;
		case "Zanaah":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.AtaduraAlma; break;
			case 2: habilidad = E_HABILIDAD.DiscipuloVacio; break;
			case 3: habilidad = E_HABILIDAD.GolpeLetal; break;
			}
			break;
		case "Sarik":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.Provocacion; break;
			case 2: habilidad = E_HABILIDAD.SinDolor; break;
			case 3: habilidad = E_HABILIDAD.Acorazado; break;
			}
			break;
		case "Aslan":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.Deflagracion; break;
			case 2: habilidad = E_HABILIDAD.OjoAterrador; break;
			case 3: habilidad = E_HABILIDAD.Escolta; break;
			}
			break;
		case "Rogarn":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.FuriaAsesina; break;
			case 2: habilidad = E_HABILIDAD.SinDolor; break;
			case 3: habilidad = E_HABILIDAD.Venganza; break;
			}
			break;
		case "Olympia":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.AlLimite; break;
			case 2: habilidad = E_HABILIDAD.Francotirador; break;
			case 3: habilidad = E_HABILIDAD.Prevalecer; break;
			}
			break;
		case "Helena":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.Seduccion; break;
			case 2: habilidad = E_HABILIDAD.DanzaBatalla; break;
			case 3: habilidad = E_HABILIDAD.Escolta; break;
			}
			break;
		case "Rauko":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.Piedad; break;
			case 2: habilidad = E_HABILIDAD.Liderazgo; break;
			case 3: habilidad = E_HABILIDAD.Acorazado; break;
			}
			break;
		case "Guilliam":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.LadronVida; break;
			case 2: habilidad = E_HABILIDAD.Sanador; break;
			case 3: habilidad = E_HABILIDAD.ViejoZorro; break;
			}
			break;
		case "Zeiss":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.Bendicion; break;
			case 2: habilidad = E_HABILIDAD.Sanador; break;
			case 3: habilidad = E_HABILIDAD.Precavido; break;
			}
			break;
		case "Heinkel":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.JuegoSucio; break;
			case 2: habilidad = E_HABILIDAD.Francotirador; break;
			case 3: habilidad = E_HABILIDAD.ViejoZorro; break;
			}
			break;
		case "Rahal":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.Rencor; break;
			case 2: habilidad = E_HABILIDAD.OjoAterrador; break;
			case 3: habilidad = E_HABILIDAD.GolpeLetal; break;
			}
			break;
		case "Schneider":
			switch(numeroHabilidad) {
			case 1: habilidad = E_HABILIDAD.LamentoEspectral; break;
			case 2: habilidad = E_HABILIDAD.DiscipuloVacio; break;
			case 3: habilidad = E_HABILIDAD.Veterania; break;
			}
			break;
		}
		
		return habilidad;
	}
	
	//HABILIDADES DE LOS PNJS
	private static void CrearHabilidadesPNJ(Personaje pers, bool vieneDeCargado) {
		
		// Generic types get one skill, only at level 8 or higher. Named types get their whole set
		// at any level, and unlisted types get none.
		switch(pers.tipoPersonaje){
		case "Kensei":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.Iniciativa, vieneDeCargado);
			}
			break;
		case "Paladin":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.Liderazgo, vieneDeCargado);
			}
			break;
		case "Exploradora":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.Francotirador, vieneDeCargado);
			}
			break;
		case "Hechicero":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.Sanador, vieneDeCargado);
			}
			break;
		case "Conquistador":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.OjoAterrador, vieneDeCargado);
			}
			break;
		case "Gerspent":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.DanzaBatalla, vieneDeCargado);
			}
			break;
		case "Berserker":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.SinDolor, vieneDeCargado);
			}
			break;
		case "Custodio":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.DiscipuloVacio, vieneDeCargado);
			}
			break;
		case "Acechador":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.Venganza, vieneDeCargado);
			}
			break;
		case "Infectado":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.SinDolor, vieneDeCargado);
			}
			break;
		case "Inmolador":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.Deflagracion, vieneDeCargado);
			}
			break;
		case "Tumulario":
			if(pers.nivel >= NIVEL_HABILIDAD_NUEVA_PNJ) {
				AgregarNuevaHabilidad(pers, E_HABILIDAD.Liderazgo, vieneDeCargado);
			}
			break;
		case "Alexander":
			// A multi-skill set is added through separate calls in order, and each call builds its
			// own instance.
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Liderazgo, vieneDeCargado);
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Veterania, vieneDeCargado);
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Premonicion, vieneDeCargado);
			break;
		case "Providence":
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Liderazgo, vieneDeCargado);
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Veterania, vieneDeCargado);
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Premonicion, vieneDeCargado);
			// Providence gets the same three skills as Alexander plus RelampagoJuicio, four in
			// all.
			AgregarNuevaHabilidad(pers, E_HABILIDAD.RelampagoJuicio, vieneDeCargado);
			break;
		case "Sham":
			AgregarNuevaHabilidad(pers, E_HABILIDAD.DanzaBatalla, vieneDeCargado);
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Liderazgo, vieneDeCargado);
			AgregarNuevaHabilidad(pers, E_HABILIDAD.ViejoZorro, vieneDeCargado);
			break;
		case "AltoMaestre":
			AgregarNuevaHabilidad(pers, E_HABILIDAD.SinDolor, vieneDeCargado);
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Venganza, vieneDeCargado);
			break;
		case "Karst":
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Liderazgo, vieneDeCargado);
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Acorazado, vieneDeCargado);
			break;
		case "Lelcar":
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Liderazgo, vieneDeCargado);
			AgregarNuevaHabilidad(pers, E_HABILIDAD.Precavido, vieneDeCargado);
			break;
		}
	}
	
	//SACAR EL ENUM DE LA HABILIDAD ANIMA CORRESPONDIENTE
	private static E_HABILIDAD GetDonAnima(String tipoPersonaje){
		
		// Only Dolian, Asakim, Lunamaria and Zanaah have an anima skill; any other type gets the
		// enum's default value.
		E_HABILIDAD donAnima = new E_HABILIDAD();
		
		switch(tipoPersonaje) {
		case "Dolian": donAnima = E_HABILIDAD.ForjaAlmas; break;
		case "Asakim": donAnima = E_HABILIDAD.CastigoCapital; break;
		case "Lunamaria": donAnima = E_HABILIDAD.EspejismoSolar; break;
		case "Zanaah": donAnima = E_HABILIDAD.SantuarioSagrado; break;
		}
		
		return donAnima;
	}
}
