using UnityEngine;
using System;

// Estado encargado de mostrar el confirmar ataque una vez se ha elegido que se va a atacar

[System.Serializable]
public class TutorialAtaque5State : ConfirmarAtaqueState 
{
	
	public TutorialAtaque5State() {
		
	}
	
	/// <summary>
	/// Both overrides are empty, so grid clicks and Cancelar do nothing in this step.
	/// </summary>
	protected override void ComprobarPosicionDelClic(int x, int y) 
	{
	
	}
	
	public override void Cancelar() {

	}
		
}
