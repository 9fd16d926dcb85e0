/*
 * Test map on layout 98 where any death, whoever dies, launches the challenge sequence, which then
 * continues the normal death flow.
 */
using System;
using UnityEngine;

[Serializable]
public class MapaPruebas2 : Mapa
{
	public MapaPruebas2 () : base ()
	{
	}

// ----------

	public override void Init (Escenario escenario)
	{
		this.numFilas = 24;
		this.numColumnas = 24;
	
		base.Init(escenario);

		this.lectorMapas.LoadXml (98);
	
		this.ConstructorEscenario ();
	}
	
	
	public override void DidDie (Personaje persMuerto)
	{
		this.LanzarDesafioCompletado ();
	}
	
	
	public override void ContinuarDesafioCompletado ()
	{
		this.ContinueDidDieDespuesConversacion ();
	}
}
