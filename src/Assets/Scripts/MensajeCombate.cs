/*
 * Floating combat text anchored to a world point. Init copies the target's position and picks a
 * message type, Update drives that type's animation from the time since Awake, and OnGUI projects
 * the point to the screen on each GUI event and draws the text with the animated offset, scale,
 * alpha and, for criticals, rotation. Update writes offset, escalar, alfa, rotar and aceleracion,
 * and OnGUI only reads them. Awake must run before OnGUI because it caches the camera and the
 * aspect data. The component never destroys itself; haTerminado and haTerminadoHab are flags for
 * other code to poll.
 */
using System;
using UnityEngine;


public class MensajeCombate : MonoBehaviour {
    /// <summary>
    /// Set once the lifetime has elapsed and never cleared. After that, Update stops animating, but
    /// OnGUI keeps drawing with the last values.
    /// </summary>
    public bool haTerminado = false;
    /// <summary>
    /// Set only by the Habilidad and SubidaNivel animations, on every frame between 0.25 and 0.5
    /// seconds of life.
    /// </summary>
    public bool haTerminadoHab = false;
    public Camera cam = null;
    /// <summary>
    /// Lifetime in seconds. The phases switch at fixed marks of 0.25, 0.5 and 0.75 seconds, so this
    /// value only lengthens or shortens the final fade. With 1.5, alpha drops by 4/3 per second
    /// from 0.75 to 1.5 seconds, going from 1 to about 0.
    /// </summary>
    public float tiempoEnPantalla = 1.5f; //1.5
    
    public GUISkin skin = null;
    private String texto;
    private ETipoMensajeCombate tipoMensaje;
    /// <summary>
    /// Screen position of the anchor divided by _scale, with y still measured from the bottom;
    /// OnGUI rewrites it on each call.
    /// </summary>
    private Vector3 posicion = new Vector3(0, 0, 0);
    /// <summary>
    /// Distance of the rect's top-left corner from the anchor. Its y is subtracted from the flipped
    /// screen y, so a growing offset.y moves the text up.
    /// </summary>
    private Vector3 offset = new Vector3(0, 0, 0);
    private Vector2 size = new Vector2(0, 0);

    private float tiempoCreado;
    /// <summary>
    /// Alpha applied to the text colour; it starts opaque and falls only in the last phase.
    /// </summary>
    private float alfa = 1.0f;

    /// <summary>
    /// Starts just above zero, so the text first appears as a dot and grows from its centre.
    /// </summary>
    private Vector2 escalar = new Vector2(0.0001f, 0.0001f);
    /// <summary>
    /// Rotation in degrees, used only by DibujarCritico.
    /// </summary>
    private float rotar = 0;
    private Vector2 pivotPoint;

    /// <summary>
    /// Upward speed of offset.y in GUI units per second. Init sets 200 (100 for Habilidad and
    /// SubidaNivel), and the first two phases subtract 400 (or 200) per second, so the speed
    /// reaches 0 at 0.5 seconds (200 - 400 × 0.5 = 0) after the text has risen about 50 units (25
    /// in the 100 case).
    /// </summary>
    private float aceleracion = 0;

    /// <summary>
    /// Aspect data cached in Awake: _scale converts screen pixels to GUI units, _aspectMatrix is
    /// the base GUI matrix, and _aspectRatioOtros supplies the starting offset, the rect size and
    /// the screen height.
    /// </summary>
    private Vector3 _scale;
    private Matrix4x4 _aspectMatrix;
    private AROtrosBase _aspectRatioOtros;
    
    /// <summary>
    /// The position is copied once, so the text stays where the target was at this moment even if
    /// the target moves later. A type with no case here leaves aceleracion at 0 and is never
    /// animated or drawn.
    /// </summary>
    public virtual void Init(string txt, Transform target, ETipoMensajeCombate tipoM) {
        this.texto = txt;
        this.transform.position = new Vector3(target.position.x, target.position.y, target.position.z);
        this.tipoMensaje = tipoM;
        switch(tipoMensaje){
            case ETipoMensajeCombate.Danno:
                InitDanno();
                break;
            case ETipoMensajeCombate.Critico:
                InitCritico();
                break;
            case ETipoMensajeCombate.Fallo:
                InitFallo();
                break;
            case ETipoMensajeCombate.Vida:
                InitVida();
                break;
            case ETipoMensajeCombate.Habilidad:
                InitHabilidad();
                break;
            case ETipoMensajeCombate.SubidaNivel:
                InitSubidaNivel();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The clock starts here rather than in Init, so every phase timing is measured from when the
    /// component woke.
    /// </summary>
    public virtual void Awake(){
        
        _scale = Managers.Aspect().GetScale();
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioOtros = Managers.Aspect().GetOtrosAspectRatio();
        
        this.offset = _aspectRatioOtros.messageOffset;
        this.size = _aspectRatioOtros.messageSize;
        
        this.tiempoCreado = Time.time;
        this.cam = Camera.main;
    }
    
    //Pinta en 2D. Por eso usamos onGUI, para labels, botones,imágenes,etc
    // Call this function to draw your own user interface.
    // GUI calls should only be made inside this function.
    // Multiple OnGUI calls can be made for a single event.
    // Use Event.current to determine what event was sent to the script.
    // Layout events are sent before any other events.
    //El orden de llegada de los eventos es el siguiente: OnGUI (Layout) -> OnGUI (D) -> OnGUI (Repaint) ...
    public virtual void OnGUI()
    {
        // Starting from the aspect matrix on every call keeps the ScaleAroundPivot and
        // RotateAroundPivot calls in the draw methods from stacking on the previous call's
        // transform.
        GUI.matrix = _aspectMatrix;
        
        GUI.depth = 0;

        // WorldToScreenPoint gives pixels with the origin at the bottom-left. Dividing by _scale
        // brings them into the GUI units of _aspectMatrix, and the draw methods then flip y with
        // screenSize.y - posicion.y.
        posicion = cam.WorldToScreenPoint(transform.position);
        posicion = new Vector2((posicion.x / _scale.x), (posicion.y / _scale.y));
        switch(this.tipoMensaje){
            case ETipoMensajeCombate.Danno:
                DibujarDanno();
                break;
            case ETipoMensajeCombate.Critico:
                DibujarCritico();
                break;
            case ETipoMensajeCombate.Fallo:
                DibujarFallo();
                break;
            case ETipoMensajeCombate.Vida:
                DibujarVida();
                break;
            case ETipoMensajeCombate.Habilidad:
                DibujarHabilidad();
                break;
            case ETipoMensajeCombate.SubidaNivel:
                DibujarSubidaNivel();
                break;
            default:
                break;
        }
    }

    public virtual void Update () {
        // Animation runs only while the elapsed time is below the lifetime; the else branch fires
        // on every later frame.
        if(this.tiempoCreado+this.tiempoEnPantalla > Time.time){
            switch(this.tipoMensaje){
                case ETipoMensajeCombate.Danno:
                    ActualizarDanno();
                    break;
                case ETipoMensajeCombate.Critico:
                    ActualizarCritico();
                    break;
                case ETipoMensajeCombate.Fallo:
                    ActualizarFallo();
                    break;
                case ETipoMensajeCombate.Vida:
                    ActualizarVida();
                    break;
                case ETipoMensajeCombate.Habilidad:
                    ActualizarHabilidad();
                    break;
                case ETipoMensajeCombate.SubidaNivel:
                    ActualizarSubidaNivel();
                    break;
                default:
                    break;
            }
        }else{
            this.haTerminado = true;
        }
    }

    /// <summary>
    /// Yellow text scaled about the centre of its rect; the pivot is the rect's top-left corner
    /// plus half of size on each axis.
    /// </summary>
    public virtual void DibujarDanno() {
        GUI.skin = this.skin;
    
        GUI.color = Constantes.colorAmarillo;
        // Keeps the colour's rgb and replaces only its alpha with the animated value.
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alfa);

        pivotPoint = new Vector2(posicion.x - offset.x + size.x / 2,
            _aspectRatioOtros.screenSize.y - posicion.y - offset.y + size.y / 2);
        GUIUtility.ScaleAroundPivot(escalar, pivotPoint);
        
        Utils.DibujaBorde(new Rect(posicion.x - offset.x, _aspectRatioOtros.screenSize.y - posicion.y - offset.y,size.x,size.y), this.texto);
    }

    public virtual void InitDanno() {
        aceleracion = 200;
    }

    /// <summary>
    /// Four time phases. Up to 0.5 seconds the text rises at a decelerating speed and grows by 2
    /// per second, reaching a scale of about 1.0. From 0.5 to 0.75 it drifts up at 25 per second
    /// and shrinks back to about 0.5. After that it drifts up at 10 per second and fades.
    /// </summary>
    public virtual void ActualizarDanno() {
        var tiempoActual = Time.time - tiempoCreado;

        // Changes are added up frame by frame from deltaTime, so the scale and offset reached at
        // each phase boundary are approximate and depend on frame timing.
        if (tiempoActual <= 0.25f){
            aceleracion -= Time.deltaTime * 400;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 2;
            escalar.y = escalar.y + Time.deltaTime * 2;
        }else if (tiempoActual > 0.25f && tiempoActual <= 0.5f){
            aceleracion -= Time.deltaTime * 400;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 2;
            escalar.y = escalar.y + Time.deltaTime * 2;
        }else if (tiempoActual > 0.5f && tiempoActual <= 0.75f){
            this.offset.y = this.offset.y + Time.deltaTime * 25;
            escalar.x = escalar.x - Time.deltaTime * 2;
            escalar.y = escalar.y - Time.deltaTime * 2;
        }else{
            this.offset.y = this.offset.y + Time.deltaTime * 10;
            this.alfa -= Time.deltaTime * 4 / 3;
        }
    }

    public virtual void InitCritico() {
        aceleracion = 200;
    }

    /// <summary>
    /// Red text that is rotated and then scaled about its rect centre. The rotation pivot is
    /// multiplied by _scale, while the scaling pivot stays in GUI units.
    /// </summary>
    public virtual void DibujarCritico() {
        GUI.skin = this.skin;

        GUI.color = Constantes.colorRojo;
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alfa);

        float posX = posicion.x - offset.x;
        float posY = _aspectRatioOtros.screenSize.y - posicion.y - offset.y;
        float anchura = size.x;
        float altura = size.y;
        
        pivotPoint = new Vector2((posX) + anchura/2, (posY) + altura/2);
        pivotPoint.x = pivotPoint.x * _scale.x;
        pivotPoint.y = pivotPoint.y * _scale.y;
        GUIUtility.RotateAroundPivot(rotar, pivotPoint);
        
        pivotPoint = new Vector2((posX) + anchura/2, (posY) + altura/2);
        GUIUtility.ScaleAroundPivot(escalar, pivotPoint);
        
        Utils.DibujaBorde(new Rect(posX, posY, anchura, altura),this.texto);
    }

    /// <summary>
    /// Timeline: scale grows by 3 per second to about 0.75 at 0.25 seconds, then by 2 per second to
    /// about 1.25 at 0.5. Meanwhile the rotation swings to -22.5 degrees (90 × 0.25) and returns to
    /// 0 by 0.75 seconds, while the scale falls back to about 0.75. The last phase drifts and
    /// fades.
    /// </summary>
    public virtual void ActualizarCritico() {
        var tiempoActual = Time.time - this.tiempoCreado;

        if (tiempoActual <= 0.25f){
            aceleracion -= Time.deltaTime * 400;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 3;
            escalar.y = escalar.y + Time.deltaTime * 3;
        }else if (tiempoActual > 0.25f && tiempoActual <= 0.5f){
            aceleracion -= Time.deltaTime * 400;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            this.rotar -= Time.deltaTime * 90;
            escalar.x = escalar.x + Time.deltaTime * 2;
            escalar.y = escalar.y + Time.deltaTime * 2;
        }else if (tiempoActual > 0.5f && tiempoActual <= 0.75f){
            this.offset.y = this.offset.y + Time.deltaTime * 25;
            this.rotar += Time.deltaTime * 90;
            escalar.x = escalar.x - Time.deltaTime * 2;
            escalar.y = escalar.y - Time.deltaTime * 2;
        }else{
            this.offset.y = this.offset.y + Time.deltaTime * 10;
            this.alfa -= Time.deltaTime * (4f/3f);
        }
    }

    public virtual void InitFallo() {
        aceleracion = 200;
    }

    /// <summary>
    /// Same layout as DibujarDanno, also in yellow.
    /// </summary>
    public virtual void DibujarFallo() {
        GUI.skin = this.skin;

        GUI.color = Constantes.colorAmarillo;
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alfa);

        pivotPoint = new Vector2(posicion.x - offset.x + size.x / 2, _aspectRatioOtros.screenSize.y - posicion.y - offset.y + size.y / 2);
        GUIUtility.ScaleAroundPivot(escalar, pivotPoint);
        Utils.DibujaBorde(new Rect(posicion.x - offset.x, _aspectRatioOtros.screenSize.y - posicion.y - offset.y,size.x,size.y), this.texto);
    }

    /// <summary>
    /// A gentler pop than Danno: the scale is about 0.5 at 0.25 seconds and 0.75 at 0.5, then
    /// returns to 0.5 at 0.75 before the fade.
    /// </summary>
    public virtual void ActualizarFallo() {
        var tiempoActual = Time.time - this.tiempoCreado;

        if (tiempoActual <= 0.25f){
            aceleracion -= Time.deltaTime * 400;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 2;
            escalar.y = escalar.y + Time.deltaTime * 2;
        }else if (tiempoActual > 0.25f && tiempoActual <= 0.5f){
            aceleracion -= Time.deltaTime * 400;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 1;
            escalar.y = escalar.y + Time.deltaTime * 1;
        }else if (tiempoActual > 0.5f && tiempoActual <= 0.75f){
            this.offset.y = this.offset.y + Time.deltaTime * 25;
            escalar.x = escalar.x - Time.deltaTime * 1;
            escalar.y = escalar.y - Time.deltaTime * 1;
        }else{
            this.offset.y = this.offset.y + Time.deltaTime * 10;
            this.alfa -= Time.deltaTime * 4 / 3;
        }
    }

    public virtual void InitVida(){
        this.aceleracion = 200;
    }

    /// <summary>
    /// Green text, laid out like DibujarDanno.
    /// </summary>
    public virtual void DibujarVida(){
        GUI.skin = this.skin;

        GUI.color = Constantes.colorVerde;
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alfa);

        pivotPoint = new Vector2(posicion.x - offset.x + size.x / 2, _aspectRatioOtros.screenSize.y - posicion.y - offset.y + size.y / 2);
        GUIUtility.ScaleAroundPivot(escalar, pivotPoint);
        Utils.DibujaBorde(new Rect(posicion.x - offset.x, _aspectRatioOtros.screenSize.y - posicion.y - offset.y,size.x,size.y), this.texto);
    }

    /// <summary>
    /// Same timeline as ActualizarDanno: the scale rises to about 1.0 by 0.5 seconds and falls to
    /// about 0.5 by 0.75, then the text fades.
    /// </summary>
    public virtual void ActualizarVida() {
        float tiempoActual = Time.time - this.tiempoCreado;

        if (tiempoActual <= 0.25f){
            aceleracion -= Time.deltaTime * 400;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 2;
            escalar.y = escalar.y + Time.deltaTime * 2;
        }else if (tiempoActual > 0.25f && tiempoActual <= 0.5f){
            aceleracion -= Time.deltaTime * 400;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 2;
            escalar.y = escalar.y + Time.deltaTime * 2;
        }else if (tiempoActual > 0.5f && tiempoActual <= 0.75f){
            this.offset.y = this.offset.y + Time.deltaTime * 25;
            escalar.x = escalar.x - Time.deltaTime * 2;
            escalar.y = escalar.y - Time.deltaTime * 2;
        }else{
            this.offset.y = this.offset.y + Time.deltaTime * 10;
            this.alfa -= Time.deltaTime * 4 / 3;
        }
    }

    public virtual void InitHabilidad(){
        // Half the starting speed of the other types, matched by the halved deceleration in
        // ActualizarHabilidad, so this text also stops rising at 0.5 seconds.
        this.aceleracion = 100;
    }

    public virtual void DibujarHabilidad() {
        GUI.skin = this.skin;
        
        // No colour is chosen here: the rgb already in GUI.color is kept and only the alpha is
        // replaced.
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alfa);

        pivotPoint = new Vector2(posicion.x - offset.x + size.x / 2, _aspectRatioOtros.screenSize.y - posicion.y - offset.y + size.y / 2);
        GUIUtility.ScaleAroundPivot(escalar, pivotPoint);
        Utils.DibujaBorde(new Rect(posicion.x - offset.x, _aspectRatioOtros.screenSize.y - posicion.y - offset.y,size.x,size.y),this.texto);
    }

    /// <summary>
    /// Small scale: about 0.25 at 0.25 seconds and 0.275 at 0.5, then back to 0.25 at 0.75,
    /// followed by the fade.
    /// </summary>
    public virtual void ActualizarHabilidad() {
        var tiempoActual = Time.time - this.tiempoCreado;

        if (tiempoActual <= 0.25f){
            aceleracion -= Time.deltaTime * 200;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 1;
            escalar.y = escalar.y + Time.deltaTime * 1;
        }else if (tiempoActual > 0.25f && tiempoActual <= 0.5f){
            aceleracion -= Time.deltaTime * 200;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 0.1f;
            escalar.y = escalar.y + Time.deltaTime * 0.1f;
            // Set on every frame of this phase, so the flag becomes true on the first frame past
            // 0.25 seconds.
            haTerminadoHab = true;
        }else if (tiempoActual > 0.5f && tiempoActual <= 0.75f){
            this.offset.y = this.offset.y + Time.deltaTime * 25;
            escalar.x = escalar.x - Time.deltaTime * 0.1f;
            escalar.y = escalar.y - Time.deltaTime * 0.1f;
        }else{
            this.offset.y = this.offset.y + Time.deltaTime * 10;
            this.alfa -= Time.deltaTime * 4 / 3;
        }
    }

    public virtual void InitSubidaNivel() {
        this.aceleracion = 100;
    }

    /// <summary>
    /// Green text, laid out like the other types.
    /// </summary>
    public virtual void DibujarSubidaNivel() {
        GUI.skin = this.skin;

        GUI.color = Constantes.colorVerde;
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alfa);

        pivotPoint = new Vector2(posicion.x - offset.x + size.x / 2, _aspectRatioOtros.screenSize.y - posicion.y - offset.y + size.y / 2);
        GUIUtility.ScaleAroundPivot(escalar, pivotPoint);
        Utils.DibujaBorde(new Rect(posicion.x - offset.x, _aspectRatioOtros.screenSize.y - posicion.y - offset.y,size.x,size.y),this.texto);
    }

    /// <summary>
    /// Mirrors ActualizarHabilidad, including raising haTerminadoHab in the second phase.
    /// </summary>
    public virtual void ActualizarSubidaNivel() {
        var tiempoActual = Time.time - this.tiempoCreado;
        if (tiempoActual <= 0.25f){
            aceleracion -= Time.deltaTime * 200;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 1;
            escalar.y = escalar.y + Time.deltaTime * 1;
        }else if (tiempoActual > 0.25f && tiempoActual <= 0.5f){
            aceleracion -= Time.deltaTime * 200;
            this.offset.y = this.offset.y + Time.deltaTime * aceleracion;
            escalar.x = escalar.x + Time.deltaTime * 0.1f;
            escalar.y = escalar.y + Time.deltaTime * 0.1f;
            haTerminadoHab = true;
        }else if (tiempoActual > 0.5f && tiempoActual <= 0.75f){
            this.offset.y = this.offset.y + Time.deltaTime * 25;
            escalar.x = escalar.x - Time.deltaTime * 0.1f;
            escalar.y = escalar.y - Time.deltaTime * 0.1f;
        }else{
            this.offset.y = this.offset.y + Time.deltaTime * 10;
            this.alfa -= Time.deltaTime * 4 / 3;
        }
    }
}
