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
		int danno2 = (int) (danno * PORCENTAJE);
		escenario.StartCoroutine(escenario.GetGestorGameObjects().ImprimirDanno(danno2, atacante));
		
		escenario.GetGestorGameObjects().CrearRencor(atacante);
		
		atacante.vitalidadActual = atacante.vitalidadActual - danno2;
		
		if(atacante.vitalidadActual <= 0){
			
			Managers.Muertos().AgregarPersonajeMuerto(atacante);
			return true;
			
		} else {			
			
			Managers.Efectos().RecibeDanno(atacante, danno2);
			
		}
		
		return false;
	}
}
