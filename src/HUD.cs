/*
 * Draws the in-game buttons for options, ending the turn and jumping to the next unit, and
 * switches them on or off through notifications. OnEnable registers six notification names and
 * OnDisable removes the same six. The matching public methods set drawHUD and the show flags.
 * OnGUI draws nothing unless drawHUD is true. Each pressed button first consumes the input state,
 * then either changes the game state or asks the Escenario found in Start for the next unit.
 */
using UnityEngine;

[System.Serializable]
public class HUD : MonoBehaviour
{	
	/// <summary>
	/// Starts false, so nothing shows until MostrarHUD or MostrarTurno runs.
	/// </summary>
	private bool drawHUD;
    
    private bool showMenu;
    private bool showTurn;    
	private bool showNextUnit;
    private Texture2D menuTex;
    private Texture2D turnoTex;
    private Texture2D nextTex;
    
    public GUISkin skin;

	private Escenario _escenario;
    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;
	
	public HUD() 
	{
		showMenu = true;
		showTurn = true;
		showNextUnit = true;		
	}
		   
    public virtual void Start () 
    {		
		// Needs a GameObject named Escenario in the scene; if none exists, go is null and the
		// GetComponent call throws.
		GameObject go = GameObject.Find("Escenario");
		_escenario = (Escenario)go.GetComponent("Escenario");
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();

        menuTex = ImageManager.LoadImage ("TexEscenario/hud/options");
        turnoTex = ImageManager.LoadImage ("TexEscenario/hud/newTurn");
        nextTex = ImageManager.LoadImage ("TexEscenario/hud/nextUnit");
    }		    
    
    public virtual void OnEnable()
	{
		// Each name added here has a matching RemoveObserver in OnDisable, and the two lists must
		// stay in step.
		Managers.Notification().AddObserver(this, "MostrarHUD");
		Managers.Notification().AddObserver(this, "OcultarHUD");
		Managers.Notification().AddObserver(this, "MostrarTurno");
		Managers.Notification().AddObserver(this, "OcultarTurno");
		Managers.Notification().AddObserver(this, "ActivarNextUnit");
		Managers.Notification().AddObserver(this, "DesactivarNextUnit");			
	}
	
	public virtual void OnDisable()
	{			
		Managers.Notification().RemoveObserver(this, "MostrarHUD");
		Managers.Notification().RemoveObserver(this, "OcultarHUD");
		Managers.Notification().RemoveObserver(this, "MostrarTurno");
		Managers.Notification().RemoveObserver(this, "OcultarTurno");
		Managers.Notification().RemoveObserver(this, "ActivarNextUnit");
		Managers.Notification().RemoveObserver(this, "DesactivarNextUnit");	
	}

	public virtual void OnGUI()
    {
        GUI.matrix = _aspectMatrix;
        GUI.depth = 1;
        GUI.skin = skin;

		if (drawHUD)
		{
			if (showMenu){
		  		if (GUI.Button (new Rect (_aspectRatioMenus.hudMenuPosition.x, _aspectRatioMenus.hudMenuPosition.y,
					_aspectRatioMenus.hudMenuSize.x, _aspectRatioMenus.hudMenuSize.y), menuTex)) {
					Managers.Input().ConsumirEstado();
			        Managers.Game().SetState(typeof(OpcionesState));
		  		}
			}
				  
			if (showTurn){
		  		if (GUI.Button (new Rect (_aspectRatioMenus.hudTurnPosition.x, _aspectRatioMenus.hudTurnPosition.y, 
					_aspectRatioMenus.hudTurnSize.x, _aspectRatioMenus.hudTurnSize.y), turnoTex)) {
					Managers.Input().ConsumirEstado();
			        Managers.Game().SetState(typeof(PasandoTurnoPJState));
		  		}
			}
				  
			if (showNextUnit){
				// Unlike the other two buttons, this one goes through a helper that applies
				// hudNextUnitMargin.
				if (Utils.DibujarBotonConMargen(
					new Rect (_aspectRatioMenus.hudNextUnitPosition.x, _aspectRatioMenus.hudNextUnitPosition.y,
					_aspectRatioMenus.hudNextUnitSize.x, _aspectRatioMenus.hudNextUnitSize.y), nextTex,
					_aspectRatioMenus.hudNextUnitMargin)) {
					Managers.Input().ConsumirEstado();
					_escenario.SiguienteUnidad();
				}
			}
		}
		
	}                   
	
	public virtual void OcultarHUD()
	{
		drawHUD = false;
	}
	
	public virtual void MostrarHUD()
	{
		drawHUD = true;
	}
	
	/// <summary>
	/// Hides the HUD and restores all three buttons for the next time it is shown.
	/// </summary>
	public virtual void OcultarTurno()
	{
		drawHUD = false;
		showTurn = true; 
		showNextUnit = true;
		showMenu = true;
	}
	
	/// <summary>
	/// Shows only the turn button and hides the menu and next-unit buttons.
	/// </summary>
	public virtual void MostrarTurno()
	{
		drawHUD = true;

        showTurn = true;
        showNextUnit = false;
        showMenu = false;
    }
	
	public virtual void DesactivarNextUnit()
	{
		showNextUnit = false;
    }
	
	public virtual void ActivarNextUnit()
	{
		showNextUnit = true;
    }
}
