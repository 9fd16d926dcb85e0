/*
 * Ability that rolls on each CastigoCapital query and succeeds with 30% odds, flashing its name on
 * success.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabCastigoCapital : Habilidad
{	
	private int PROBABILIDAD=30;
	
	public HabCastigoCapital() : base(TextManager.GetText("CastigoCapitalNombre"),E_HABILIDAD.CastigoCapital)
	{
		descripcion = TextManager.GetText("CastigoCapitalDesc");
	}

	public override bool CastigoCapital(Personaje pers)
	{
		// Random.Range with int arguments excludes the max, so rolls run 1..100 and 1..30 pass.
		int porcentaje = Random.Range(1, 101);
		if(porcentaje <= PROBABILIDAD)
		{
			CrearDestelloHabilidad(pers, nombre);
			return true;
		}
		return false;
	}
}
