/*
 * Shows a combat preview with accept and cancel buttons before a move-and-attack. On enable it
 * instantiates the button prefab with this state as delegate. It also fills a ResumenCombate panel
 * from _escenario.combate, with the attacker temporarily placed on the chosen destination cell.
 * Accept stores MoverYAtacar and goes to MoviendoState. Cancel, or any click on the board, returns
 * to SeleccionarEnemigoState. Both instantiated objects are destroyed on disable.
 */
using UnityEngine;

public class ConfirmarAtaqueState : GameplayState, IAceptarCancelar {

    private GameObject _menuAceptarCancelar;
    private GameObject _resumenCombate;

	public override void Start(){
		_allowMoveCamera = false;
	}

	public override void OnEnable(){
		base.OnEnable();

        _menuAceptarCancelar = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/BotonAceptarCancelar"));
        BotonAceptarCancelar botonAceptarCancelar = (BotonAceptarCancelar)_menuAceptarCancelar.GetComponent("BotonAceptarCancelar");
        botonAceptarCancelar.@delegate = this;

        Managers.Notification().PostNotification(this, "OcultarHUD"); 

        DibujarAtributosCombate();
	}

    public override void OnDisable(){
        Destroy(_menuAceptarCancelar);
        _menuAceptarCancelar = null;

        Destroy(_resumenCombate);
        _resumenCombate = null;

        base.OnDisable();
    }

    /// <summary>
    /// The attacker comes from casillaSelInicio and the target from casillaSelAtaque. Both are cast
    /// with "as", so a cell that is not a Personaje gives null and the field reads below throw.
    /// </summary>
    private void DibujarAtributosCombate(){

        _resumenCombate = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/ResumenCombate"));
        ResumenCombate resumenCombate = (ResumenCombate)_resumenCombate.GetComponent("ResumenCombate");

        Personaje atacante = _escenario.casillas[_escenario.casillaSelInicio] as Personaje;
        Personaje enemigo = _escenario.casillas[_escenario.casillaSelAtaque] as Personaje;

        Vector2 coordenadasDestino = _escenario.Num2Coord(_escenario.casillaSelDestino);

        // Moves the attacker onto the destination before the figures are computed, so area effects
        // at that cell count. It returns the real start position for the restore below.
        Vector2 casillaDesdeDondeAtaca = ChequearAreasAntes(atacante, coordenadasDestino);

        int numeroAtaquesAtacante = _escenario.combate.CalcularNumeroAtaques(atacante, enemigo);
        // The defender's counter is always shown as one attack.
        int numeroAtaquesDefensor = 1;
        int dannoAtacante = _escenario.combate.CalcularDanno(atacante, enemigo);
        int dannoDefensor = _escenario.combate.CalcularDanno(enemigo, atacante);
        int posibilidadAcertarAtacante = _escenario.combate.CalcularPosibilidadAcertar(atacante, enemigo);
        int posibilidadAcertarDefensor = _escenario.combate.CalcularPosibilidadAcertar(enemigo, atacante);
        int posibilidadCriticoAtacante = _escenario.combate.CalcularPosibilidadCritico(atacante, enemigo);
        int posibilidadCriticoDefensor = _escenario.combate.CalcularPosibilidadCritico(enemigo, atacante);

        resumenCombate.nombreAtacante = atacante.nombrePantalla;
        resumenCombate.nombreDefensor = enemigo.nombrePantalla;
        resumenCombate.vidaActualAtacante = atacante.vitalidadActual;
        resumenCombate.vidaActualDefensor = enemigo.vitalidadActual;
        resumenCombate.numeroAtaquesAtacante = numeroAtaquesAtacante;
        resumenCombate.numeroAtaquesDefensor = numeroAtaquesDefensor;
        resumenCombate.dannoAtacante = dannoAtacante;
        resumenCombate.dannoDefensor = dannoDefensor;
        resumenCombate.posibilidadAcertarAtacante = posibilidadAcertarAtacante;
        resumenCombate.posibilidadAcertarDefensor = posibilidadAcertarDefensor;
        resumenCombate.posibilidadCriticoAtacante = posibilidadCriticoAtacante;
        resumenCombate.posibilidadCriticoDefensor = posibilidadCriticoDefensor;
        resumenCombate.retratoIzq = ImageManager.LoadImage("TexEscenario/RetratosCombate/"+atacante.retratoCombate);
        resumenCombate.retratoDer = ImageManager.LoadImage("TexEscenario/RetratosCombate/"+enemigo.retratoCombate);

        //chequeo si el otro pj no puede ser atacado por el atacante, entonces muestro cero
        Vector2 coordenadasMia = _escenario.Num2Coord(_escenario.casillaSelDestino);
        int distancia = Utils.Distancia(coordenadasMia, new Vector2(enemigo.x,enemigo.y) );
        if (enemigo.rangoHasta < distancia || enemigo.rangoDesde > distancia){
            resumenCombate.numeroAtaquesDefensor = 0;
            resumenCombate.dannoDefensor = 0;
            resumenCombate.posibilidadAcertarDefensor = 0;
            resumenCombate.posibilidadCriticoDefensor = 0;
        }

        // Pairs with ChequearAreasAntes; without it the attacker's x and y would stay on the
        // destination cell.
        ChequearAreasDespues(atacante, casillaDesdeDondeAtaca);

        resumenCombate.enabled = true;
    }

    /// <summary>
    /// Writes the given coordinates into the attacker's x and y and tells the effects manager it
    /// moved from its real cell. Despite the parameter name, the value passed in is the destination
    /// and the value returned is the original cell.
    /// </summary>
    private Vector2 ChequearAreasAntes(Personaje atacante,Vector2 casillaDesdeDondeAtaca){

        Vector2 casillaInicial = new Vector2(atacante.x, atacante.y);

        atacante.x = (int)casillaDesdeDondeAtaca.x;
        atacante.y = (int)casillaDesdeDondeAtaca.y;

        Managers.Efectos().MovidoANuevaCasilla( atacante, casillaInicial );

        return casillaInicial;
    }

    /// <summary>
    /// Inverse of ChequearAreasAntes: puts x and y back and reports a move from the destination to
    /// the original cell.
    /// </summary>
    private void ChequearAreasDespues(Personaje atacante, Vector2 casillaInicial){

        Vector2 casillaDestino = new Vector2(atacante.x, atacante.y);

        atacante.x = (int)casillaInicial.x;
        atacante.y = (int)casillaInicial.y;

        Managers.Efectos().MovidoANuevaCasilla( atacante, casillaDestino );
        
    }
    ////////













    protected override void ComprobarPosicionDelClic(int x, int y)
    {   
        // Any board click counts as cancel while the preview is open.
        Cancelar();
    }

    ////// IAceptarCancelar methods
    public override void Aceptar(){
        _escenario.accionEnCurso = EAccionesCurso.MoverYAtacar;
        ((FSM)Managers.Game()).SetState(typeof(MoviendoState));
    }

    public override void Cancelar()
    {
        ((FSM)Managers.Game()).SetState(typeof(SeleccionarEnemigoState));
    }

    ///////////////////////

}
