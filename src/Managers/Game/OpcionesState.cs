using UnityEngine;

/// <summary>
/// Acts as delegate for four menus. Only one menu script is enabled at a time, and each submenu
/// closes back to the options menu.
/// </summary>
[System.Serializable]
public class OpcionesState : GameState, IMenuAyuda, IGuardar, IMenuConfiguracion, IMenuOpciones 
{
	private Escenario _escenario;
	
	// Variables de control del MenuOpciones
	private GameObject _menuOpciones;
	private MenuOpciones _menuOpcionesScript;
	
	// Variables de control del menu de guardado / cargado
	private GameObject _menuCargarGuardar;
	private MenuCargarGuardar _menuCargarGuardarScript;
	
	// Variables de control del menu de ayuda
	private GameObject _menuAyuda;
	private MenuAyuda _menuAyudaScript;
	
	// Variables de control del menu de configuracion
	private GameObject _menuConfiguracion;
	private MenuConfiguracion _menuConfiguracionScript;
	
	// Fondo oscurecido
	private GameObject fondoOscurecidoGO;
	
    public OpcionesState() 
    {
    }
    
    public override void OnEnable()
    {
		// Obtenemos el escenario
		GameObject escenario = GameObject.Find("Escenario");
		_escenario = (Escenario)escenario.GetComponent(typeof(Escenario));
		
		// Cargamos el menu de opciones y le pasamos al objeto de opciones su delegado
		_menuOpciones = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuOpciones"));
		_menuOpcionesScript = (MenuOpciones)_menuOpciones.GetComponent("MenuOpciones");
		_menuOpcionesScript.@delegate = this;
		
		_menuCargarGuardar = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuCargarGuardar"));
		_menuCargarGuardarScript = (MenuCargarGuardar)_menuCargarGuardar.GetComponent("MenuCargarGuardar");
		_menuCargarGuardarScript.@delegate = this;
		
		_menuAyuda = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuAyuda"));
		_menuAyudaScript = (MenuAyuda)_menuAyuda.GetComponent("MenuAyuda");
		_menuAyudaScript.@delegate = this;
		
		_menuConfiguracion = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuConfiguracion"));
		_menuConfiguracionScript = (MenuConfiguracion)_menuConfiguracion.GetComponent("MenuConfiguracion");
		_menuConfiguracionScript.@delegate = this;
		
		// Activamos el script de las variables de control para que se mueva y no se active tambien el estadisticas state
		_menuOpcionesScript.puedeCargar = _menuCargarGuardarScript.PuedeCargar();
		_menuOpcionesScript.enabled = true;
		Managers.Notification().PostNotification(this, "OcultarHUD");
		_escenario.BorrarBarraEstadisticas();
		
		// Fondo oscurecido
		fondoOscurecidoGO = (GameObject)Object.Instantiate(Resources.Load("GameObjects/GOOtros/FondoOscurecido"));
		FondoOscurecido fondoFadeScript = (FondoOscurecido)fondoOscurecidoGO.GetComponent("FondoOscurecido");
		fondoFadeScript.depth = 1;
		
		// Frees assets loaded through Resources.Load that are no longer used.
		Resources.UnloadUnusedAssets();
    }

    public override void OnDisable()
    {
    	_escenario = null;
    	
    	// Destruimos el menu opciones
    	Object.Destroy(_menuOpciones);
    	Object.Destroy(_menuCargarGuardar);
    	Object.Destroy(_menuAyuda);
		Object.Destroy(_menuConfiguracion);
		Object.Destroy(fondoOscurecidoGO);
		
		Resources.UnloadUnusedAssets();
    }

	protected override void ProcesarEntradaUsuario() 
	{
		foreach (EInput eventoInput in Managers.Input().GetColaEventos()) {
			switch(eventoInput) {
				// Clicks are drained from the queue and ignored in this state.
				case EInput.Click:	break;
			}
		}
	}
	
	/// <summary>
	/// Changing state disables this one, and its OnDisable destroys every menu.
	/// </summary>
	public void OpcionesEstadisticas()
	{
		Managers.Audio().PlaySound("hojaDesplegada");
		((FSM)Managers.Game()).SetState(typeof(EstadisticasState));
	}
	
	public void OpcionesConfiguracion() 
	{
		_menuOpcionesScript.enabled = false;
		_menuConfiguracionScript.enabled = true;
	}
	
	public void OpcionesGuardar() 
	{
		// isCargar is set before enabling, so the menu opens in save mode. OpcionesCargar does the
		// same for load mode.
		_menuOpcionesScript.enabled = false;
		_menuCargarGuardarScript.isCargar = false;
		_menuCargarGuardarScript.enabled = true;
	}
	
	public void OpcionesCargar() 
	{
		_menuOpcionesScript.enabled = false;
		_menuCargarGuardarScript.isCargar = true;
		_menuCargarGuardarScript.enabled = true;
	}
	
	public void OpcionesReiniciarMapa() {
		_escenario.ReiniciarMapa();
	}

	public void OpcionesCancelar()
	{
		((FSM)Managers.Game()).SetState(_escenario.estadoEscenarioUltimo);
	}
	
	public void OpcionesAyuda()
	{
		_menuOpcionesScript.enabled = false;
		_menuAyudaScript.enabled = true;
	}
	
	public void OpcionesContinuar() 
	{
	}
	
	public void Guardar(int slot)
	{
		// After saving, a message is shown, slot data is refreshed and control returns to the
		// options menu. The message object is not tracked, so OnDisable does not destroy it.
		_escenario.Guardar(slot);
		
		// Se ha guardado correctamente lo indicamos
		Object.Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MensajeGuardado"));
		_menuCargarGuardarScript.ActualizarDatos();
		CargarGuardarCancelar();
	}
	
	
	//---- FUNCIONES PARA EL MENU DE GUARDADO / CARGADO / BORRADO ----------------------------------//
	public void CargarGuardarCancelar()
	{
		// Each cancel hides its submenu and re-enables the options menu, keeping one menu active.
		_menuCargarGuardarScript.enabled = false;
		_menuOpcionesScript.enabled = true;
	}
	
	
	//---- FUNCIONES PARA EL MENU DE AYUDA -----------------------------------------------------//
	public void AyudaCancelar()
	{
		_menuAyudaScript.enabled = false;
		_menuOpcionesScript.enabled = true;
	}
	
	//---- FUNCIONES PARA EL MENU DE CONFIGURACION -----------------------------------------------------//
	public void ConfiguracionCancelar()
	{
		_menuConfiguracionScript.enabled = false;
		_menuOpcionesScript.enabled = true;
	}
}
