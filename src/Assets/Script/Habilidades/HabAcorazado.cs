/*
 * Passive ability that cuts damage taken to 85%, truncated, in both the real and the Resumen
 * calculation: 37 becomes (int)31.45 = 31.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabAcorazado : Habilidad
{	
	private float PORCENTAJE = 0.85f;
	
	public HabAcorazado() : base(TextManager.GetText("AcorazadoNombre"),E_HABILIDAD.Acorazado)
	{
		descripcion = TextManager.GetText("AcorazadoDesc");
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor)
	{
		return (int)(danno * PORCENTAJE);
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor)
	{
		return (int)(danno * PORCENTAJE);
	}
}
