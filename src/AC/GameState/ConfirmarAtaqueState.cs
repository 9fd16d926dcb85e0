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
        BotonAceptarCancelar _botonAceptarCancelar = (BotonAceptarCancelar)_menuAceptarCancelar.GetComponent("BotonAceptarCancelar");
        _botonAceptarCancelar.@delegate = this;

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

    private void DibujarAtributosCombate(){

        _resumenCombate = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/ResumenCombate"));
        ResumenCombate _dibujarCombate = (ResumenCombate)_resumenCombate.GetComponent("ResumenCombate");

        Personaje atacante = _escenario.casillas[_escenario.casillaSelInicio] as Personaje;
        Personaje enemigo = _escenario.casillas[_escenario.casillaSelAtaque] as Personaje;

        Vector2 coordenadasDestino = _escenario.Num2Coord(_escenario.casillaSelDestino);

        Vector2 casillaDesdeDondeAtaca = ChequearAreasAntes(atacante, coordenadasDestino);

        int natk = _escenario.combate.CalcularNumeroAtaques(atacante, enemigo);
        int nataque = 1;
        int dea = _escenario.combate.CalcularDanno(atacante, enemigo);
        int deo = _escenario.combate.CalcularDanno(enemigo, atacante);
        int acha = _escenario.combate.CalcularPosibilidadAcertar(atacante, enemigo);
        int acho = _escenario.combate.CalcularPosibilidadAcertar(enemigo, atacante);
        int criatk = _escenario.combate.CalcularPosibilidadCritico(atacante, enemigo);
        int criata = _escenario.combate.CalcularPosibilidadCritico(enemigo, atacante);

        _dibujarCombate.nombreAtacante = atacante.nombrePantalla;
        _dibujarCombate.nombreDefensor = enemigo.nombrePantalla;
        _dibujarCombate.vidaActualAtacante = atacante.vitalidadActual;
        _dibujarCombate.vidaActualDefensor = enemigo.vitalidadActual;
        _dibujarCombate.numeroAtaquesAtacante = natk;
        _dibujarCombate.numeroAtaquesDefensor = nataque;
        _dibujarCombate.dannoAtacante = dea;
        _dibujarCombate.dannoDefensor = deo;
        _dibujarCombate.posibilidadAcertarAtacante = acha;
        _dibujarCombate.posibilidadAcertarDefensor = acho;
        _dibujarCombate.posibilidadCriticoAtacante = criatk;
        _dibujarCombate.posibilidadCriticoDefensor = criata;
        _dibujarCombate.retratoIzq = ImageManager.LoadImage("TexEscenario/RetratosCombate/"+atacante.retratoCombate);
        _dibujarCombate.retratoDer = ImageManager.LoadImage("TexEscenario/RetratosCombate/"+enemigo.retratoCombate);

        //chequeo si el otro pj no puede ser atacado por el atacante, entonces muestro cero
        Vector2 coordenadasMia = _escenario.Num2Coord(_escenario.casillaSelDestino);
        int distancia = Utils.Distancia(coordenadasMia, new Vector2(enemigo.x,enemigo.y) );
        if (enemigo.rangoHasta < distancia || enemigo.rangoDesde > distancia){
            _dibujarCombate.numeroAtaquesDefensor = 0;
            _dibujarCombate.dannoDefensor = 0;
            _dibujarCombate.posibilidadAcertarDefensor = 0;
            _dibujarCombate.posibilidadCriticoDefensor = 0;
        }

        ChequearAreasDespues(atacante, casillaDesdeDondeAtaca);

        _dibujarCombate.enabled = true;
    }

    private Vector2 ChequearAreasAntes(Personaje atacante,Vector2 casillaDesdeDondeAtaca){

        Vector2 casillaInicial = new Vector2(atacante.x, atacante.y);

        atacante.x = (int)casillaDesdeDondeAtaca.x;
        atacante.y = (int)casillaDesdeDondeAtaca.y;

        Managers.Efectos().MovidoANuevaCasilla( atacante, casillaInicial );

        return casillaInicial;
    }

    private void ChequearAreasDespues(Personaje atacante, Vector2 casillaInicial){

        Vector2 casillaDestino = new Vector2(atacante.x, atacante.y);

        atacante.x = (int)casillaInicial.x;
        atacante.y = (int)casillaInicial.y;

        Managers.Efectos().MovidoANuevaCasilla( atacante, casillaDestino );
        
    }
    ////////













    protected override void ComprobarPosicionDelClic(int x, int y)
    {   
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
