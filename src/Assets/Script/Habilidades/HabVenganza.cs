/*
 * Ability that answers every Venganza query with true and shows its name flash each time it is
 * asked.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabVenganza : Habilidad
{	
	public HabVenganza() : base(TextManager.GetText("VenganzaNombre"),E_HABILIDAD.Venganza)
	{
		descripcion = TextManager.GetText("VenganzaDesc");
	}
	
	public override bool Venganza(Personaje pers)
	{
		CrearDestelloHabilidad(pers, nombre);
		return true;
	}
}
