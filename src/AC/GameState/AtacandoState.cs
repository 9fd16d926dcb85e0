/*
 * Runs the player's attack. On enable it picks the attacker and defender from the selected cells.
 * On first entry it also resets the combat phase and tells the map that combat is starting.
 * "ContinuarCombate" notifications then step the shared _escenario.estadoCombate from SinEmpezar,
 * to Atacando (attack coroutine), to ComprobandoMuertos (dead-character check). When the check
 * reports back, the map is told that combat finished. "CombateTerminado" then cleans up and
 * chooses the next state by whether all units have moved.
 */
using UnityEngine;

public class AtacandoState : GameplayState {

    private Movimiento _movimiento;

    private Personaje _personajeAtacante;
    private Personaje _personajeDefensor;

    public override void Start(){
        _allowMoveCamera = false;
    }

    public override void OnEnable()
    {
        // base.OnEnable assigns _escenario, so it must run before any use of it below.
        base.OnEnable();

        _escenario.OcultarBarrasVida();

        Managers.Notification().AddObserver(this, "ContinuarCombate"); //success
        Managers.Notification().AddObserver(this, "CombateTerminado"); //success
        Managers.Notification().AddObserver(this, "FinishComprobarMuertos"); //success

        Managers.Notification().PostNotification(this, "OcultarHUD"); 

        //main
        GameObject mainGO = GameObject.Find("Escenario");

        _movimiento = (Movimiento)mainGO.GetComponent(typeof(Movimiento));

        Casilla seleccionado = _escenario.casillas[_escenario.casillaSelDestino];
        Casilla enemigo = _escenario.casillas[_escenario.casillaSelAtaque];

        // An empty cell falls back to the attacker stored on _escenario, which outlives this
        // state. If both are missing, the field keeps the value from the last enable.
        if (seleccionado.tipoCasilla != ETipoCasilla.VACIA)
        {
            _personajeAtacante = (Personaje)seleccionado;
            _escenario.personajeAtacante = _personajeAtacante;
        }
        else if (_escenario.personajeAtacante != null){
            _personajeAtacante = _escenario.personajeAtacante;
        }

        if (enemigo.tipoCasilla != ETipoCasilla.VACIA)
        {
            _personajeDefensor = (Personaje)enemigo;
            _escenario.personajeDefensor = _personajeDefensor;
        }
        else if (_escenario.personajeDefensor != null){
            _personajeDefensor = _escenario.personajeDefensor;
        }   

        // estadoEscenarioUltimo is written by GameplayState.OnDisable. When the last state was
        // this same type, the running combat phase is kept instead of restarted.
        if (_escenario.estadoEscenarioUltimo != typeof(AtacandoState)){
            _escenario.estadoCombate = EEstadoCombate.SinEmpezar;
            _escenario.mapa.WillStartCombat(_personajeAtacante, _personajeDefensor);
        } 
    }

    public override void OnDisable(){
        _movimiento = null;
      
        // Each name added in OnEnable is removed here; keep the two lists in step.
        Managers.Notification().RemoveObserver(this, "ContinuarCombate"); //success
        Managers.Notification().RemoveObserver(this, "CombateTerminado"); //success
        Managers.Notification().RemoveObserver(this, "FinishComprobarMuertos"); //success

        // base.OnDisable records this type as the last state and clears _escenario, so it runs
        // last.
        base.OnDisable();
    }

    public override void ContinuarCombate(){
        EEstadoCombate estado = _escenario.estadoCombate;

        // Example: the first notification starts the attack coroutine, and the second moves to
        // ComprobandoMuertos and checks for deaths. Any later ones only repeat the check.
        switch (estado){
            case EEstadoCombate.SinEmpezar:
                _escenario.estadoCombate = EEstadoCombate.Atacando;
                StartCoroutine(_movimiento.Atacar(_personajeAtacante, _personajeDefensor));
                break;
            case EEstadoCombate.Atacando:
                _escenario.estadoCombate = EEstadoCombate.ComprobandoMuertos;
                Managers.Muertos().ComprobarPersonajesMuertos();
                break;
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

        //estado de pp
        Casilla seleccionado = _escenario.casillas[_escenario.casillaSelDestino];
        // A destination index of 0 skips marking the attacker as moved.
        if (_escenario.casillaSelDestino != 0){
            _escenario.MarcarPersonajeMovido(_personajeAtacante);   
        }
        // Cleared so the next combat's OnEnable does not fall back to these characters.
        _escenario.personajeAtacante = null;
        _escenario.personajeDefensor = null;

        if (_escenario.TodasUnidadesMovidas()){
            ((FSM)Managers.Game()).SetState(typeof(PasandoTurnoPJState));
        }
        else {
            ((FSM)Managers.Game()).SetState(typeof(NadaSeleccionadoState));
        }
    }
}
