/*
 * One-turn condition that zeroes damage taken in both the real and the Resumen calculation, and
 * removes itself the first time its holder receives damage, showing its name flash.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class ConPremonicion : Condicion
{	
	[System.NonSerialized]
	private static int TURNOS = 1;
	
	public ConPremonicion() : base(TextManager.GetText("PremonicionNombre"), E_CONDICION.Premonicion, TURNOS)
	{
		descripcion = TextManager.GetText("AuraPremonicionDesc");
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor) 
	{
		return 0;
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor) 
	{
		return 0;
	}

	public override void RecibeDanno(Personaje pers, int danno)
	{
		// Removing on the first hit makes the shield single-use even within its one turn.
		CrearDestelloHabilidad(pers, nombre);
		Condiciones.RemoverCondicion(pers, E_CONDICION.Premonicion);
	}

}
