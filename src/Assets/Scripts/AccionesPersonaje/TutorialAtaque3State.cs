/*
 * Tutorial action menu built on ElegirAccionState. Move and defence are turned off, board clicks
 * are ignored, and choosing attack leads to TutorialAtaque4State.
 */
using UnityEngine;

[System.Serializable]
public class TutorialAtaque3State : ElegirAccionState
{
	public TutorialAtaque3State() : base()
	{
	}

	public override void OnEnable()
	{
		base.OnEnable();

		_menuAc.puedeMover = false;
		_menuAc.puedeDefensa = false;
		_menuAc.enabled= false;
		_menuAc.enabled = true;
		Managers.Notification().PostNotification(this, "OcultarHUD");
	}

	protected override void ComprobarPosicionDelClic(int x, int y)
	{
		//No comprobamos posicion de clic
	}

	/// <summary>
	/// Accions the atacar.
	/// </summary>
	public override void AccionAtacar()
	{
        Managers.Audio().PlaySound("boton");
		Managers.Game().SetState(typeof(TutorialAtaque4State));
	}

}
