/*
 * Base for board states. On enable it finds the "Escenario" object, caches its Escenario component
 * and plays that map's music. On disable it records its own type in estadoEscenarioUltimo and
 * drops the reference. ProcesarEntradaUsuario drains queued input events. Clicks go to
 * ComprobarPosicionDelClic, which subclasses override, and camera gestures act only while
 * _allowMoveCamera is true.
 */
using UnityEngine;

public class GameplayState : GameState {

    protected bool _allowMoveCamera;
    protected Escenario _escenario;

    /// <summary>
    /// Camera moves are allowed by default; the derived states shown turn them off in Start.
    /// </summary>
    public GameplayState (){
        _allowMoveCamera = true;
    }

    public override void OnEnable(){
        GameObject mainGO = GameObject.Find("Escenario");
        _escenario = (Escenario)mainGO.GetComponent(typeof(Escenario));

        Managers.Audio().PlayMap( _escenario.numeroMapa  );
    }

    public override void OnDisable(){
        //ALERTA
        //en principio el único que puede hacer esto ya no es opcional, es coordenas todo, porque siempre debe ver el anterior,
        //en todos los demás no tiene q guardarlo, pero no pasa nada
        _escenario.estadoEscenarioUltimo = this.GetType();



        _escenario = null;
    }

    //ALERTA: llamada por GameState.NotifyGameState()
    protected override void ProcesarEntradaUsuario(){
        // Example: a queue of Click then PinchIn calls ComprobarPosicionDelClic at the input
        // position, then LessZoom if camera moves are allowed.
        foreach (EInput ev in Managers.Input().GetColaEventos())
        {
            switch (ev)
            {
                case EInput.Click:
                    ComprobarPosicionDelClic( Managers.Input().positionX, Managers.Input().positionY);
                    break;
                case EInput.DoubleClickMouse:
                    if (_allowMoveCamera){
                        Managers.Camera().ChangeZoom();
                    }
                    break;
                case EInput.RightClickMouse:
                    if (_allowMoveCamera){
                        Managers.Camera().RotateRight();
                    }
                    break;
                case EInput.Pan:
                    if (_allowMoveCamera){
                         Managers.Camera().MoverCamara(Managers.Input().panVector.x, Managers.Input().panVector.y);
                    }
                    break;
                case EInput.PinchIn:
                    if (_allowMoveCamera){
                        Managers.Camera().LessZoom();
                    }
                    break;
                case EInput.PinchOut:
                    if (_allowMoveCamera){
                        Managers.Camera().MoreZoom();
                    }
                    break;
                case EInput.RotateRight:
                    if (_allowMoveCamera){
                        Managers.Camera().RotateRight();
                    }
                    break;
                case EInput.RotateLeft:
                    if (_allowMoveCamera){
                        Managers.Camera().RotateLeft();
                    }
                    break;
            }
       }
    }

    /// <summary>
    /// Clicks are ignored unless a subclass overrides this.
    /// </summary>
    protected override void ComprobarPosicionDelClic(int x, int y)   {
       
    }

  
}
