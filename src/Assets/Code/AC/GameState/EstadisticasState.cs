/*
 * Shows the statistics menu while this state is active, with the HUD hidden.
 */
using UnityEngine;

public class EstadisticasState : GameState {

    private GameObject menuEstadisticasGO;
    private MenuEstadisticas menuEstadisticas;

    public override void Start(){
	}

    public override void OnEnable()
    {
    	Managers.Notification().PostNotification(this, "OcultarHUD"); 

        // An existing object named "MenuEstadisticas" is reused, and the prefab is instantiated
        // only when none is found. Either way it is destroyed on disable.
        menuEstadisticasGO = GameObject.Find("MenuEstadisticas");
        if (!menuEstadisticasGO){
        	menuEstadisticasGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOOtros/MenuEstadisticas"));
        }
        menuEstadisticas = (MenuEstadisticas)menuEstadisticasGO.GetComponent(typeof(MenuEstadisticas));
    }

    public override void OnDisable(){
        Destroy(menuEstadisticasGO);
        menuEstadisticasGO = null;
        menuEstadisticas = null;
    }
}
