/*
 * On enable, asks the IA manager for the next non-player move and hides the HUD; the camera stays
 * locked.
 */
using UnityEngine;

public class CalculandoIAState : GameplayState {

    public override void Start(){
        _allowMoveCamera = false;
    }

    public override void OnEnable()
    {
        base.OnEnable();

        Managers.IA().CalcularSiguientePNJIA();

        Managers.Notification().PostNotification(this, "OcultarHUD"); 
    }

     public override void OnDisable(){
        base.OnDisable();
    }
}
