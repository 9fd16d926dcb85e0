/*
 * Aura condition tied to E_CONDICION.ForjaAlmas, the condition HabForjaAlmas casts on allies. It
 * raises the holder's hit chance and damage dealt, and lowers the hit chance and damage of attacks
 * against it. Each Resumen hook returns exactly what its non-Resumen twin returns.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class ConForjaAlmas : Condicion
{	
	/// <summary>
	/// Flat points on hit probability: 60 becomes 80 when attacking and 40 when defended against.
	/// </summary>
	private int PORCENTAJE=20;
	private float PORCENTAJE_DANNO = 0.2f;

	public ConForjaAlmas() : base(TextManager.GetText("ForjaAlmasNombre"), E_CONDICION.ForjaAlmas)
	{
		descripcion = TextManager.GetText("AuraForjaAlmasDesc");
		isAura = true;
	}

	public override int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque)
	{
		return probabilidad + PORCENTAJE;
	}

	public override int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return probabilidad + PORCENTAJE;
	}
	
	public override int ProbabilidadDefendiendo(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return probabilidad - PORCENTAJE;
	}

	public override int ProbabilidadDefendiendoResumen(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return probabilidad - PORCENTAJE;
	}

	public override int DannoAtacando(Personaje atacante, int danno, Personaje defensor)
	{
		// Adds 20% and truncates: 37 becomes (int)44.4 = 44.
		return (int)(danno + danno*PORCENTAJE_DANNO);
	}

	public override int DannoAtacandoResumen(Personaje atacante, int danno, Personaje defensor)
	{
		return (int)(danno + danno*PORCENTAJE_DANNO);
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor)
	{	
		// Removes 20% and truncates toward zero: 37 becomes (int)29.6 = 29.
		return (int)(danno - danno*PORCENTAJE_DANNO);
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor)
	{	
		return (int)(danno - danno*PORCENTAJE_DANNO);
	}
}
