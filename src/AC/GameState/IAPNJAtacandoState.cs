/*
 * Runs an AI character's attack with the same phased combat loop as the player's attack state, but
 * takes attacker and defender from the IA manager. "ContinuarCombate" moves estadoCombate from
 * SinEmpezar (start the attack coroutine), to Atacando, to ComprobandoMuertos.
 * "FinishComprobarMuertos" tells the map that combat finished. "CombateTerminado" resets the
 * camera, clears the dead-character manager and posts "IAPNJTerminada" instead of choosing a state
 * itself.
 */
using UnityEngine;

public class IAPNJAtacandoState : GameplayState {

    private Movimiento _movimiento;

    private Personaje _personajeAtacante;
    private Personaje _personajeDefensor;

    public override void Start(){
        _allowMoveCamera = false;
    }

    public override void OnEnable()
    {
        base.OnEnable();

        Managers.Notification().AddObserver(this, "ContinuarCombate"); //success
        Managers.Notification().AddObserver(this, "CombateTerminado"); //success
        Managers.Notification().AddObserver(this, "FinishComprobarMuertos"); //success

        Managers.Notification().PostNotification(this, "OcultarHUD"); 

        //main
        GameObject mainGO = GameObject.Find("Escenario");
        _movimiento = (Movimiento)mainGO.GetComponent(typeof(Movimiento));

        // The participants are read once per enable, so the IA manager has to set them before this
        // state is entered.
        _personajeAtacante = Managers.IA().personajeAtacante;
        _personajeDefensor = Managers.IA().personajeDefensor;

        // Re-entering right after this same state keeps the running combat phase instead of
        // restarting it and notifying the map again.
        if (_escenario.estadoEscenarioUltimo != typeof(IAPNJAtacandoState)){
            _escenario.estadoCombate = EEstadoCombate.SinEmpezar;
            _escenario.mapa.WillStartCombat(_personajeAtacante, _personajeDefensor);
        } 
    }

    public override void OnDisable(){
        _movimiento = null;
      
        Managers.Notification().RemoveObserver(this, "ContinuarCombate"); //success
        Managers.Notification().RemoveObserver(this, "CombateTerminado"); //success
        Managers.Notification().RemoveObserver(this, "FinishComprobarMuertos"); //success

        base.OnDisable();
    }

    public override void ContinuarCombate(){
        EEstadoCombate estado = _escenario.estadoCombate;

        switch (estado){
            case EEstadoCombate.SinEmpezar:
                _escenario.estadoCombate = EEstadoCombate.Atacando;
                StartCoroutine(_movimiento.Atacar(_personajeAtacante, _personajeDefensor));
                break;
            case EEstadoCombate.Atacando:
                _escenario.estadoCombate = EEstadoCombate.ComprobandoMuertos;
                Managers.Muertos().ComprobarPersonajesMuertos();
                break;
            // Repeated notifications in this phase only rerun the dead-character check.
            case EEstadoCombate.ComprobandoMuertos:
                Managers.Muertos().ComprobarPersonajesMuertos();
                break;
        }
    }


    //called by stage of Managers.Muertos()
    public override void FinishComprobarMuertos(){
        _escenario.mapa.DidFinishCombat(_personajeAtacante,_personajeDefensor);
    }

    public override void CombateTerminado()
    {
        //formatos
        Managers.Camera().SetMapaCamera();
        Managers.Muertos().Limpiar();

        // Unlike the player's state, the attacker is not marked as moved here and no state change
        // is made.
        Managers.Notification().PostNotification(this, "IAPNJTerminada"); 
    }
}
