/*
 * Moves an AI character to the IA manager's posicionDestino with a Movimiento coroutine. When
 * "PersonajeLlegoACasilla" arrives, it acts on the IA manager's accionEnCurso. A plain move marks
 * the character as moved and posts "IAPNJTerminada"; move-and-attack switches to
 * IAPNJAtacandoState.
 */
using UnityEngine;

public class IAPNJMoviendoState : GameplayState {

    private Movimiento _movimiento;

    private Personaje _personaje;

    public override void Start(){
        _allowMoveCamera = false;
    }

    public override void OnEnable()
    {
        base.OnEnable();

        Managers.Notification().AddObserver(this, "PersonajeLlegoACasilla"); //success
        Managers.Notification().PostNotification(this, "OcultarHUD"); 

        //main
        GameObject mainGO = GameObject.Find("Escenario");
        _movimiento = (Movimiento)mainGO.GetComponent(typeof(Movimiento));

        // The mover is the IA manager's personajeAtacante, the same character the attack state
        // uses later.
        _personaje = Managers.IA().personajeAtacante;

        StartCoroutine(_movimiento.Mover(_personaje, Managers.IA().posicionDestino));
    }

    public override void OnDisable(){
        _movimiento = null;

        // Removes the observer added in OnEnable before base.OnDisable clears _escenario.
        Managers.Notification().RemoveObserver(this, "PersonajeLlegoACasilla");
        
        base.OnDisable();
    }

    public override void PersonajeLlegoACasilla(){

        EAccionesCurso accion = Managers.IA().accionEnCurso;

        switch (accion)
        {
            case EAccionesCurso.Mover:
                _escenario.MarcarPersonajeMovido(_personaje);
                Managers.Notification().PostNotification(this, "IAPNJTerminada"); 
                break;
            case EAccionesCurso.MoverYAtacar:
                ((FSM)Managers.Game()).SetState(typeof(IAPNJAtacandoState));
                break;
            case EAccionesCurso.MoverYSanar:
                break;
        }
    }
}
