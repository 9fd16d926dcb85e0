/*
 * Defensive ability that subtracts 10 from the attacker's hit chance and halves its critical
 * chance, in both the real and the Resumen calculation.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabPrecavido : Habilidad
{	
	/// <summary>
	/// Stored as a float, so the subtraction runs in float and is cast back: 55 becomes 45.
	/// </summary>
	private float PORCENTAJE_EVASION = 10;
	private float PORCENTAJE_CRITICO = 0.5f;
	
	public HabPrecavido() : base(TextManager.GetText("PrecavidoNombre"),E_HABILIDAD.Precavido)
	{
		descripcion = TextManager.GetText("PrecavidoDesc");
	}
	
	public override int ProbabilidadDefendiendo(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return (int)(probabilidad - PORCENTAJE_EVASION);
	}
	
	public override int ProbabilidadDefendiendoResumen(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return (int)(probabilidad - PORCENTAJE_EVASION);
	}

	public override int ProbabilidadCriticoDefendiendo(Personaje atacante, int probabilidad, Personaje defensor)
	{
		// Halving truncates: 15 becomes (int)7.5 = 7.
		return (int)(probabilidad * PORCENTAJE_CRITICO);
	}

	public override int ProbabilidadCriticoDefendiendoResumen(Personaje atacante, int probabilidad, Personaje defensor)
	{
		return (int)(probabilidad * PORCENTAJE_CRITICO);
	}
}
