/*
 * Base for class abilities. It stores the ability type and adds special-trigger hooks that return
 * false by default, which subclasses such as HabOjoAterrador override to fire.
 */
using UnityEngine;

[System.Serializable]
public class Habilidad : Efecto {

	protected E_HABILIDAD habilidad;

	public Habilidad(string nom, E_HABILIDAD hab):base(nom) {
		this.habilidad = hab;
	}

	public virtual bool OjoAterrador(Personaje atacante, Personaje defensor) {
		return false;
	}

	public virtual bool CastigoCapital(Personaje pers) {
		return false;
	}

	public virtual bool AntiCastigoCapital(Personaje pers) {
		return false;
	}

	public virtual bool Venganza(Personaje pers) {
		return false;
	}

	public virtual bool Rencor(Personaje defensor, Personaje atacante, int danno) {
		return false;
	}

	public virtual bool LinajeHeroes(Personaje pers) {
		return false;
	}

}
