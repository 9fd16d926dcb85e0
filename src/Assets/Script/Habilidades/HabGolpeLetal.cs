/*
 * Ability that adds 10% to damage dealt, truncated, in both the real and the Resumen calculation:
 * 37 becomes (int)40.7 = 40, while 9 stays at (int)9.9 = 9.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabGolpeLetal : Habilidad
{	
	private float PORCENTAJE = 0.1f;
	
	public HabGolpeLetal() : base(TextManager.GetText("GolpeLetalNombre"),E_HABILIDAD.GolpeLetal)
	{
		descripcion = TextManager.GetText("GolpeLetalDesc");
	}
	
	public override int DannoAtacando(Personaje atacante, int danno, Personaje defensor)
	{
		return (int)(danno + danno*PORCENTAJE);
	}
	
	public override int DannoAtacandoResumen(Personaje atacante, int danno, Personaje defensor)
	{
		return (int)(danno + danno*PORCENTAJE);
	}
}
