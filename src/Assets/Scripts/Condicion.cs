/*
 * Base for timed or permanent status conditions. It stores the condition type, the remaining turns
 * and the aura origin and reach, and counts the duration down.
 */
using UnityEngine;

[System.Serializable]
public class Condicion : Efecto {

	public E_CONDICION condicionEstado;
	public int duracion;
	public Vector2 casillaOrigen;
	public int alcanceAura;


	public Condicion(string nom, E_CONDICION condicionE):base(nom) {
		this.condicionEstado = condicionE;
		this.duracion = -1;
		this.alcanceAura = -1;
		Debug.Log("Condicion creada");
	}

	public Condicion(string nom, E_CONDICION condicionE, int dur):base(nom) {
		this.condicionEstado = condicionE;
		this.duracion = dur;
	}

	/// <summary>
	/// A duration of -1 never expires, 3 returns true on the third call, and 0 expires on the first
	/// call.
	/// </summary>
	public virtual bool ReducirTurno() {
		if(this.duracion >= 0) {
			this.duracion--;
			if(this.duracion <= 0) {
				return true;
			}
		}
		return false;
	}
}
