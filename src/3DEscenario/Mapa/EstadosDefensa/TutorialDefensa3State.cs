using UnityEngine;

// Estado encargado de manejar las interacciones que realiza el usuario una vez que el personaje ha sido seleccionado para defender
// Se encarga de mostrar el menu de acciones con los botones de habilidad, esperar y cancelar

[System.Serializable]
public class TutorialDefensa3State : ElegirAccionState {
	
	// Inicializadores variables
	public TutorialDefensa3State() {}
	
	public override void OnEnable()
	{
		base.OnEnable();
		// After puedeMover changes, the menu is disabled and re-enabled so its enable handling
		// runs again with the new flag.
		_menuAc.puedeMover = false;
		_menuAc.enabled = false;
		_menuAc.enabled = true;
		Managers.Notification().PostNotification(this, "OcultarHUD");
	}
	
	protected override void ComprobarPosicionDelClic(int x, int y)
	{
		
	}
}
