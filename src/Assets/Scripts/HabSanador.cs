/*
 * Ability whose only effect is to set the character's sanador flag when added, whatever
 * vieneDeCargado is.
 */
using UnityEngine;

[System.Serializable]
public class HabSanador : Habilidad {

	public HabSanador() : base(TextManager.GetText("SanadorNombre"),E_HABILIDAD.Sanador) {
		this.descripcion = TextManager.GetText("SanadorDesc");
	}

	public override void Agregar(Personaje pers, bool vieneDeCargado) {
		pers.sanador = true;
	}
}
