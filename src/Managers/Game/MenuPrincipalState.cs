using System;
using UnityEngine;

[System.Serializable]
public class MenuPrincipalState : GameState 
{	
	private MenuPrincipal menuPrincipal;

	public MenuPrincipalState() 
	{
	}

	override public void OnEnable()
	{
		GameObject screenMenuPrincipal = GameObject.Find("MenuPrincipal");
		// The screen may be missing. menuPrincipal then stays null and clicks are ignored.
		if (screenMenuPrincipal)
			menuPrincipal = (MenuPrincipal)screenMenuPrincipal.GetComponent(typeof(MenuPrincipal));

		Managers.Audio().PlayMusic("menuPrincipal");
	}

	override public void OnDisable()
	{
		menuPrincipal = null;
	}
	
	// Se encarga de comprobar los eventos que hay en la cola de eventos del protector Input del ActiveBehaviour
	// Si en la cola hay un click se avisa a la pantalla del menu principal
	protected override void ProcesarEntradaUsuario() 
	{
		foreach (EInput eventoInput in Managers.Input().GetColaEventos()) {
			switch(eventoInput) {
				// Only Click events are handled; each one in the queue calls ScreenClicked.
				case EInput.Click:	if (menuPrincipal) menuPrincipal.ScreenClicked();
									break;
			}
		}
	}
}
