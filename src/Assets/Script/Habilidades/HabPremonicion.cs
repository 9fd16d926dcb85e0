/*
 * Ability that gives +40 hit chance when attacking, answers true to Iniciativa and
 * AntiCastigoCapital, and grants the one-turn Premonicion condition at each FinTurno of its
 * holder.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabPremonicion : Habilidad
{	
	private int PORCENTAJE_PRECISION=40;
	
	public HabPremonicion() : base(TextManager.GetText("PremonicionNombre"),E_HABILIDAD.Premonicion)
	{
		descripcion = TextManager.GetText("PremonicionDesc");
	}

	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque)
	{
		return probabilidad + PORCENTAJE_PRECISION;
	}

	public override bool Iniciativa(Personaje pers, Personaje rival)
	{
		return true;
	}

	public override void FinTurno(Personaje pers)
	{
		// Reapplied at every turn end, so the single-hit shield returns after ConPremonicion
		// removes itself on a hit.
		Condiciones.AgregarCondicion(pers, E_CONDICION.Premonicion);
	}

	public override bool AntiCastigoCapital(Personaje pers)
	{
		return true;
	}
}
