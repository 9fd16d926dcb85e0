/*
 * One-turn condition that reduces damage taken to zero in both the real and the Resumen
 * calculation. Unlike ConPremonicion, it does not remove itself when hit.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class ConSantuarioSagrado : Condicion
{	
	[System.NonSerialized]
	private static int TURNOS = 1;
	
	public ConSantuarioSagrado() : base(TextManager.GetText("SantuarioSagradoNombre"), E_CONDICION.SantuarioSagrado, TURNOS)
	{
		descripcion = TextManager.GetText("AuraSantuarioSagradoDesc");
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor) 
	{
		return 0;
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor) 
	{
		return 0;
	}
}
