/*
 * Previews a heal with accept and cancel buttons. On enable it creates the button prefab with this
 * state as delegate, plus a ResumenSanar panel showing the ally's name, life and amount to heal.
 * Accept stores MoverYSanar and goes to MoviendoState. Cancel, or any board click, returns to
 * SeleccionarAliadoState. Both objects are destroyed on disable.
 */
using UnityEngine;

public class ConfirmarSanarState : GameplayState, IAceptarCancelar {

    private GameObject _menuAceptarCancelar;
    private GameObject _resumenSanar;

	public override void Start(){
		_allowMoveCamera = false;
	}

	public override void OnEnable(){
		base.OnEnable();

        _menuAceptarCancelar = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/BotonAceptarCancelar"));
        BotonAceptarCancelar botonAceptarCancelar = (BotonAceptarCancelar)_menuAceptarCancelar.GetComponent("BotonAceptarCancelar");
        botonAceptarCancelar.@delegate = this;

        Managers.Notification().PostNotification(this, "OcultarHUD"); 

            DibujarAtributosSanar();
    }

    public override void OnDisable(){
        Destroy(_menuAceptarCancelar);
        _menuAceptarCancelar = null;

        Destroy(_resumenSanar);
        _resumenSanar = null;

        base.OnDisable();
    }

    private void DibujarAtributosSanar(){

        _resumenSanar = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/ResumenSanar"));
        ResumenSanar resumenSanar = (ResumenSanar)_resumenSanar.GetComponent("ResumenSanar");

        // The healer comes from casillaSelInicio and the ally from casillaSelAtaque.
        Personaje atacante = _escenario.casillas[_escenario.casillaSelInicio] as Personaje;
        Personaje aliado = _escenario.casillas[_escenario.casillaSelAtaque] as Personaje;

        int vidaActualAliado = aliado.vitalidadActual;
        // Heals 30% of maximum vitalidad with integer division, capped at the missing life.
        // Example: vitalidad 25 and vitalidadActual 20 give 750/100 = 7; 27 exceeds 25, so
        // vidaACurar becomes 5.
        int vidaACurar = aliado.vitalidad*30/100;
        if (vidaACurar + vidaActualAliado > aliado.vitalidad){
            vidaACurar = aliado.vitalidad - vidaActualAliado;
        }
        

        resumenSanar.nombre = aliado.nombrePantalla;
        resumenSanar.vidaTotal = aliado.vitalidad;
        resumenSanar.vidaActual = vidaActualAliado;
        resumenSanar.vidaACurar = vidaACurar;
        resumenSanar.retratoIzq = ImageManager.LoadImage("TexEscenario/RetratosCombate/"+atacante.retratoCombate);
        resumenSanar.retratoDer = ImageManager.LoadImage("TexEscenario/RetratosCombate/"+aliado.retratoCombate);

        resumenSanar.enabled = true;

        
    }













    protected override void ComprobarPosicionDelClic(int x, int y)
    {   
        // Any board click counts as cancel while the preview is open.
        Cancelar();
    }

    ////// IAceptarCancelar methods
    public override void Aceptar(){
        _escenario.accionEnCurso = EAccionesCurso.MoverYSanar;
        ((FSM)Managers.Game()).SetState(typeof(MoviendoState));
    }

    public override void Cancelar()
    {
        ((FSM)Managers.Game()).SetState(typeof(SeleccionarAliadoState));
    }

    ///////////////////////

}
