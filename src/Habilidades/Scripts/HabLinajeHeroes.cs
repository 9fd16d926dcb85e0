/*
 * Makes LinajeHeroes return true for its holder. On counterattacks only, it raises the hit chance
 * by 20 points; normal attacks keep the chance passed in.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabLinajeHeroes : Habilidad
{
	private int PROBABILIDAD;
	
	//CONSTRUCTOR SIMPLE
	public HabLinajeHeroes() : base(TextManager.GetText("LinajeHeroesNombre"), E_HABILIDAD.LinajeHeroes)
	{
		PROBABILIDAD = 20;
		descripcion = TextManager.GetText("LinajeHeroesDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override bool LinajeHeroes(Personaje pers){
		return true;
	}

	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque) {
		
		if(esContraAtaque) {
			return probabilidad + PROBABILIDAD;
		}
		
		return probabilidad;
	}
}
