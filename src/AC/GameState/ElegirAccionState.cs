/*
 * Shows the action menu for the selected player character once a destination is chosen. On enable
 * it draws the path arrow from the start cell to casillaSelDestino and creates the MenuAcciones
 * prefab with this state as delegate. It enables attack and heal according to what is in reach,
 * then highlights enemies. Each menu choice plays a button sound and moves to the matching state.
 * A click on the board cancels back to PJSeleccionadoState.
 */
using UnityEngine;

public class ElegirAccionState : GameplayState, IMenuAcciones {

    private GameObject _menuAcciones;
    protected MenuAcciones _menuAc;

    public override void Start(){
        _allowMoveCamera = false;
    }

    public override void OnEnable()
    {
        base.OnEnable();

        _escenario.DibujarFlechaRecorrido( _escenario.casillas[_escenario.casillaSelInicio], (int)_escenario.Num2Coord(_escenario.casillaSelDestino).x,(int)_escenario.Num2Coord(_escenario.casillaSelDestino).y );

        _menuAcciones = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuAcciones"));
        _menuAc = (MenuAcciones)_menuAcciones.GetComponent("MenuAcciones");
        _menuAc.@delegate = this;

        // Direct cast: if the start cell is not a PJ, this throws InvalidCastException.
        PJ ppdelPersonaje = (PJ)_escenario.casillas[_escenario.casillaSelInicio];

        // Attack needs at least one enemy in reach. Healing also needs the character to be a
        // sanador, while move and defense are always offered.
        if (_escenario.NumeroEnemigosAlcanzables() >= 1 ){
        	_menuAc.puedeAtacar = true;
        }
        else {
            _menuAc.puedeAtacar = false;
        }

        _menuAc.puedeMover = true;
        _menuAc.puedeDefensa = true;

        if (ppdelPersonaje.sanador && _escenario.NumeroAliadosAlcanzables() >= 1){
            _menuAc.puedeSanar = true;
        }
        else {
            _menuAc.puedeSanar = false;
        }

        _menuAc.SetTouch(_escenario.coordenadasMenuAccion);

        _menuAc.enabled = true;
        _escenario.resaltarEnemigos();

        Managers.Notification().PostNotification(this, "MostrarHUD"); 
    }

    public override void OnDisable(){
        Destroy(_menuAcciones);
        _menuAcciones = null;
        _menuAc = null;

        base.OnDisable();
    }

    ///ALERTA: llamada por GameState.NotifyGameState()
    protected override void ComprobarPosicionDelClic(int x, int y)
    {
        AccionCancelar();
    }

    ////// IMenuAcciones methods
    public override void AccionMover(){
      Managers.Audio().PlaySound("boton");

      _escenario.accionEnCurso = EAccionesCurso.Mover;
      ((FSM)Managers.Game()).SetState(typeof(MoviendoState));
    }

    public override void AccionAtacar(){
       Managers.Audio().PlaySound("boton");

      ((FSM)Managers.Game()).SetState(typeof(SeleccionarEnemigoState));
    }

    public override void AccionSanar(){
       Managers.Audio().PlaySound("boton");

      ((FSM)Managers.Game()).SetState(typeof(SeleccionarAliadoState));
    }

    public override void AccionDefensa(){
        Managers.Audio().PlaySound("boton");

        // Defense sets the stance first, then carries on as a plain Mover to the destination.
        Personaje personaje = _escenario.casillas[_escenario.casillaSelInicio] as Personaje;
        _escenario.SetPosicionDefensa(personaje);

        _escenario.accionEnCurso = EAccionesCurso.Mover;
        ((FSM)Managers.Game()).SetState(typeof(MoviendoState));
    }

    public override void AccionCancelar(){
        ((FSM)Managers.Game()).SetState(typeof(PJSeleccionadoState));
    }
    //////

}
