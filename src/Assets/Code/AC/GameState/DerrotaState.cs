/*
 * Handles the defeat screen. On enable it hides the HUD, stops the music, plays the defeat sound
 * and starts the Derrota fade. The first click afterwards replaces the fade with the defeat menu,
 * a load/save menu and a darkened background. Both menus are wired back to this state. From the
 * defeat menu the player can restart the map, switch to the load menu and back, or go to the main
 * menu.
 */
using UnityEngine;

public class DerrotaState : GameState, IGuardar, IMenuDerrota {

    private GameObject _derrotaGO;
    private bool _loaded;
    private GameObject _fondoOscurecidoGO;

    private Escenario _escenario;

    GameObject _menuDerrota;
    MenuDerrota _menuDerrotaScript;

    private GameObject _menuCargarGuardar;
    private MenuCargarGuardar _menuCargarGuardarScript;

    public override void OnEnable()
    {
        Managers.Notification().PostNotification(this, "OcultarHUD"); 

        //main
        GameObject mainGO = GameObject.Find("Escenario");
        _escenario = (Escenario)mainGO.GetComponent(typeof(Escenario));

        LoadGUI();
        // Reset after LoadGUI so that the next click builds the menus.
        _loaded = false;

        Managers.Audio().StopMusic();
        Managers.Audio().PlaySound("derrota");
    }

    public override void OnDisable(){
      _escenario = null;

      Destroy(_menuDerrota);
      Destroy(_menuCargarGuardar);
      Destroy(_fondoOscurecidoGO);
    }

    protected override void ProcesarEntradaUsuario(){
      foreach (EInput ev in Managers.Input().GetColaEventos())
      {
            switch (ev)
            {
                case EInput.Click:
                    LoadMenu();
                    break;
            }
       }
    }

    private void LoadGUI(){
      _derrotaGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/Derrota"));
      Derrota scriptDerrota = (Derrota)_derrotaGO.GetComponent("Derrota");
      StartCoroutine(scriptDerrota.StartFade());
    }

    private void LoadMenu(){

       // Once _loaded is set, later clicks do nothing, so the menus are built only once per
       // enable.
       if (!_loaded){

            _loaded = true;
            Destroy(_derrotaGO);

            _menuDerrota = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuDerrota"));
            _menuDerrotaScript = (MenuDerrota)_menuDerrota.GetComponent("MenuDerrota");
            _menuDerrotaScript.@delegate = this;  

            _menuCargarGuardar = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MenuCargarGuardar")); 
            _menuCargarGuardarScript = (MenuCargarGuardar)_menuCargarGuardar.GetComponent("MenuCargarGuardar");
            _menuCargarGuardarScript.@delegate = this; 

            _fondoOscurecidoGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOOtros/FondoOscurecido"));
            FondoOscurecido fondoOscurecido = (FondoOscurecido)_fondoOscurecidoGO.GetComponent("FondoOscurecido");
            fondoOscurecido.depth = 1;

        }
       
    }

    public override void OpcionesReiniciarMapa()
    {
        _escenario.ReiniciarMapa();
    }

    public override void OpcionesCargar()
    {
        // Only one menu is enabled at a time: the defeat menu is hidden while the load menu, in
        // load mode, is shown.
        _menuDerrotaScript.enabled = false;
        _menuCargarGuardarScript.isCargar = true;
        _menuCargarGuardarScript.enabled = true;
    }

    public override void OpcionesSalir()
    {
        Managers.Loader().LoadMenuPrincipal();
    }

    ////// IGuardar methods
    public override void Guardar(int slot){
    }

    /// IMenuCargarGuardar methods
    public override void CargarGuardarCancelar()
    {
        // Swaps back from the load menu to the defeat menu.
        _menuCargarGuardarScript.enabled = false;
        _menuDerrotaScript.enabled = true;
    }
    ///////////////////////  
}
