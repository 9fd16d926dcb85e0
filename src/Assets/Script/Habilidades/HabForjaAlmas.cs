/*
 * Ability whose holder emits the ForjaAlmas aura to allies within 1 square and is also
 * strengthened itself. It gives +30 hit chance attacking, -30 to hit chance against it, +30%
 * damage dealt and -30% damage taken, each with a matching Resumen version. Adding it raises
 * parangon and parangonMejora by 10 and refreshes auras at the holder's square; removing it takes
 * the 10 back.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class HabForjaAlmas : Habilidad
{	
	private int PORCENTAJE = 30;
	private float PORCENTAJE_DANNO = 0.3f;
	
	public HabForjaAlmas() : base(TextManager.GetText("ForjaAlmasNombre"),E_HABILIDAD.ForjaAlmas)
	{
		descripcion = TextManager.GetText("ForjaAlmasDesc");
		causaAura = true;
	}

	public override E_CONDICION CondicionCausada() 
	{
		return E_CONDICION.ForjaAlmas;
	}
	
	public override int AlcanceAura() 
	{
		return 1;
	}
	
	public override bool IsAuraParaAliados() 
	{
		return true;
	}

	 
	public override void Agregar(Personaje pers, bool vieneDeCargado)
	{
		// Remover subtracts 10 unconditionally, so this +10 and that -10 must stay paired; with
		// vieneDeCargado true, neither stat changes here.
		if(!vieneDeCargado)
		{
			pers.parangonMejora+=10;
			pers.parangon+=10;
			Vector2 casilla = new Vector2(pers.x, pers.y);
			// The square passed is the current one, and the true flag asks for a refresh despite
			// no move, so the new aura reaches nearby allies at once.
			Managers.Efectos().MovidoANuevaCasilla(pers, casilla, true);
		}
	}

	public override void Remover(Personaje pers)
	{
		pers.parangonMejora-=10;
		pers.parangon-=10;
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
		// 30% more, truncated: 37 becomes (int)48.1 = 48.
		return (int)(danno + danno*PORCENTAJE_DANNO);
	}

	public override int DannoAtacandoResumen(Personaje atacante, int danno, Personaje defensor)
	{
		return (int)(danno + danno*PORCENTAJE_DANNO);
	}

	public override int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor)
	{	
		// 30% less, truncated toward zero: 37 becomes (int)25.9 = 25.
		return (int)(danno - danno*PORCENTAJE_DANNO);
	}

	public override int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor)
	{	
		return (int)(danno - danno*PORCENTAJE_DANNO);
	}
}
