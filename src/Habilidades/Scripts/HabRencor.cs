/*
 * When its holder is hit, sends 30% of the damage, truncated, back to the attacker. It first shows
 * the number and effect, then lowers the attacker's vitality. It returns true only if this drops
 * vitality to zero or below, after registering the attacker as dead; otherwise it runs the
 * damage-received effects and returns false.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HabRencor : Habilidad
{
	private float PORCENTAJE;
	
	//CONSTRUCTOR SIMPLE
	public HabRencor() : base(TextManager.GetText("RencorNombre"), E_HABILIDAD.Rencor)
	{
		PORCENTAJE = 0.3f;
		descripcion = TextManager.GetText("RencorDesc");
	}
	
	//ATRIBUTOS ESPECIALES
	public override bool Rencor(Personaje defensor, Personaje atacante, int danno) {
		
		Escenario escenario = GetEscenario();
		
		//ATACANTE RECIBE DAÑO
		int dannoDevuelto = (int) (danno * PORCENTAJE);
		escenario.StartCoroutine(escenario.GetGestorGameObjects().ImprimirDanno(dannoDevuelto, atacante));
		
		escenario.GetGestorGameObjects().CrearRencor(atacante);
		
		atacante.vitalidadActual = atacante.vitalidadActual - dannoDevuelto;
		
		if(atacante.vitalidadActual <= 0){
			
			Managers.Muertos().AgregarPersonajeMuerto(atacante);
			return true;
			
		} else {			
			
			Managers.Efectos().RecibeDanno(atacante, dannoDevuelto);
			
		}
		
		return false;
	}
}
