/*
 * Static helpers for the skill objects a character carries. One maps an E_HABILIDAD value to a new
 * instance of the matching skill class; ProgresoHabilidades uses it before pushing the skill onto
 * pers.habilidades and calling Agregar. The other strips all skills from a character in two
 * passes: first it calls Remover on each one, then it deletes them from the list.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class Habilidades : MonoBehaviour {
	
	//CREACION DE HABILIDAD POR SU ENUM
	public static Habilidad CrearHabilidad(E_HABILIDAD habilidadEnum){
		
		// This stays null for any enum value that has no case, so callers must check the result,
		// as AgregarNuevaHabilidad does.
		Habilidad habilidad = null;//a buscar
		
		// Each call returns a new object, so characters do not share skill instances created here.
		switch(habilidadEnum){
		case E_HABILIDAD.Venganza:
			habilidad = new HabVenganza();
			break;
		case E_HABILIDAD.Escolta:
			habilidad = new HabEscolta();
			break;
		case E_HABILIDAD.Acorazado:
			habilidad = new HabAcorazado();
			break;
		case E_HABILIDAD.Veterania:
			habilidad = new HabVeterania();
			break;
		case E_HABILIDAD.Precavido:
			habilidad = new HabPrecavido();
			break;
		case E_HABILIDAD.GolpeLetal:
			habilidad = new HabGolpeLetal();
			break;
		case E_HABILIDAD.ViejoZorro:
			habilidad = new HabViejoZorro();
			break;
		case E_HABILIDAD.Prevalecer:
			habilidad = new HabPrevalecer();
			break;
		case E_HABILIDAD.Iniciativa:
			habilidad = new HabIniciativa();
			break;
		case E_HABILIDAD.Liderazgo:
			habilidad = new HabLiderazgo();
			break;
		case E_HABILIDAD.Francotirador:
			habilidad = new HabFrancotirador();
			break;
		case E_HABILIDAD.Sanador:
			habilidad = new HabSanador();
			break;
		case E_HABILIDAD.OjoAterrador:
			habilidad = new HabOjoAterrador();
			break;
		case E_HABILIDAD.DanzaBatalla:
			habilidad = new HabDanzaBatalla();
			break;
		case E_HABILIDAD.SinDolor:
			habilidad = new HabSinDolor();
			break;
		case E_HABILIDAD.DiscipuloVacio:
			habilidad = new HabDiscipuloVacio();
			break;
		case E_HABILIDAD.Concentracion:
			habilidad = new HabConcentracion();
			break;
		case E_HABILIDAD.Sigilo:
			habilidad = new HabSigilo();
			break;
		case E_HABILIDAD.Resolucion:
			habilidad = new HabResolucion();
			break;
		case E_HABILIDAD.Piedad:
			habilidad = new HabPiedad();
			break;
		case E_HABILIDAD.Provocacion:
			habilidad = new HabProvocacion();
			break;
		case E_HABILIDAD.FuriaAsesina:
			habilidad = new HabFuriaAsesina();
			break;
		case E_HABILIDAD.AlLimite:
			habilidad = new HabAlLimite();
			break;
		case E_HABILIDAD.JuegoSucio:
			habilidad = new HabJuegoSucio();
			break;
		case E_HABILIDAD.LadronVida:
			habilidad = new HabLadronVida();
			break;
		case E_HABILIDAD.Bendicion:
			habilidad = new HabBendicion();
			break;
		case E_HABILIDAD.LinajeHeroes:
			habilidad = new HabLinajeHeroes();
			break;
		case E_HABILIDAD.Seduccion:
			habilidad = new HabSeduccion();
			break;
		case E_HABILIDAD.AtaduraAlma:
			habilidad = new HabAtaduraAlma();
			break;
		case E_HABILIDAD.LamentoEspectral:
			habilidad = new HabLamentoEspectral();
			break;
		case E_HABILIDAD.Rencor:
			habilidad = new HabRencor();
			break;
		case E_HABILIDAD.Deflagracion:
			habilidad = new HabDeflagracion();
			break;
		case E_HABILIDAD.ForjaAlmas:
			habilidad = new HabForjaAlmas();
			break;
		case E_HABILIDAD.EspejismoSolar:
			habilidad = new HabEspejismoSolar();
			break;
		case E_HABILIDAD.CastigoCapital:
			habilidad = new HabCastigoCapital();
			break;
		case E_HABILIDAD.SantuarioSagrado:
			habilidad = new HabSantuarioSagrado();
			break;
		case E_HABILIDAD.Premonicion:
			habilidad = new HabPremonicion();
			break;
		case E_HABILIDAD.RelampagoJuicio:
			habilidad = new HabRelampagoJuicio();
			break;
		}
		
		return habilidad;
	}
	
	public static void RemoverHabilidades(Personaje pers) {
		// The skills are gathered into a separate array, because removing items from
		// pers.habilidades while walking it by index would shift later items and skip some.
		UnityScript.Lang.Array destructor = new UnityScript.Lang.Array();
		var i = 0;
	    while(i < pers.habilidades.Count) {
	      var elemento = pers.habilidades[i];
	      var habili = (elemento as Habilidad);
	      // Elements that are not already a Habilidad are converted through Boo runtime coercion
	      // before use.
	      if( ! (elemento is Habilidad) )  { habili = (Habilidad) Boo.Lang.Runtime.RuntimeServices.Coerce(elemento, typeof(Habilidad)); }
	      destructor.Push(habili);
	      // Remover runs on each skill while the character still holds the full list; nothing is
	      // taken out until the second pass.
	      habili.Remover(pers);
	      ++i;
	    }
		i = 0;
		// The second pass deletes each collected skill from the character's list by reference;
		// with an empty list, both loops do nothing.
		while(i < destructor.Count) {
			var elemento = destructor[i];
			var habili = (elemento as Habilidad);
			if( ! (elemento is Habilidad) )  { habili = (Habilidad) Boo.Lang.Runtime.RuntimeServices.Coerce(elemento, typeof(Habilidad)); }
			pers.habilidades.Remove(habili);
			++i;
		}
	}
	
}
