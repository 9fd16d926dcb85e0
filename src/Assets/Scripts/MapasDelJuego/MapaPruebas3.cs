/*
 * Test map on layout 97 that loses when a Dolian-type character dies. At every turn start it
 * unlocks the anima of the PJ named Dolian before the base turn logic.
 */
using System;
using UnityEngine;

[Serializable]
public class MapaPruebas3 : Mapa
{
	public MapaPruebas3 () : base ()
	{
	}

// ----------

	public override void Init (Escenario escenario)
	{
		this.numFilas = 24;
		this.numColumnas = 24;
	
		base.Init(escenario);

		this.lectorMapas.LoadXml (97);
	
		this.ConstructorEscenario ();
	}
	
	
	public override void DidDie (Personaje persMuerto)
	{
		if (persMuerto.tipoPersonaje == "Dolian")
			this.LanzarDerrota ();
		
		else
			base.DidDie (persMuerto);
	}
	
	
	public override void NuevoTurnoNumero (int numTurno)
	{
		Personaje miPersonaje = null;
		
		// If no PJ is named Dolian, the last PJ is passed on, or null when there are none.
		for (int i = 0; i < this.escenario.GetPJs().Count; i++)
		{
			miPersonaje = this.escenario.GetPJs()[i] as Personaje;
			
			if (miPersonaje.nombre == "Dolian")
				break;
		}
		
		this.escenario.DesbloquearAnima (miPersonaje);
		
		base.NuevoTurnoNumero (numTurno);
	}
}
