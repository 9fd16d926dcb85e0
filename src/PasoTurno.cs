/*
 * Shows the turn-change banner. StartFade plays a sound, fades alpha up, holds, fades it down and
 * then sets haTerminado for the caller to poll. OnGUI draws the background, the shield, the turn
 * number and whose turn it is, all tinted by alpha.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class PasoTurno : MonoBehaviour
{
	public bool esTurnoJugador;
	public bool esTurnoEnemigo;
	public int numTurno;
	public bool haTerminado;
    public float segundosEnPantalla;
    public float segundosFadeIn;
    public float segundosFadeOut;
	public GUISkin skin;
    /// <summary>
    /// Written by Fade each frame and read by OnGUI to tint the whole banner.
    /// </summary>
    private float alpha;
    
    private Texture2D _fondoTex;
    private Texture2D _escudoJugadorTex;
    private Texture2D _escudoEnemigoTex;
    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;
	
    public PasoTurno(){
		segundosEnPantalla = 1.0f;
        segundosFadeIn = 0.5f;
        segundosFadeOut = 0.5f;
    }
    
    public virtual void Start () 
    {
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
        _fondoTex = ImageManager.LoadImage ("TexEscenario/Otros/fondo_turno");
        _escudoJugadorTex = ImageManager.LoadImage ("TexEscenario/Otros/escudo_jugador");
        _escudoEnemigoTex = ImageManager.LoadImage ("TexEscenario/Otros/escudo_enemigo");
    }
    
    public virtual void OnEnable()
    {
		// Cleared on enable so a caller never sees a finished flag left over from the last banner.
		haTerminado = false;
    }
    
    // El Escenario reutiliza el mismo objeto para los dos turnos
    public virtual void OnDisable()
    {
		haTerminado = false;
		esTurnoJugador = false;
		esTurnoEnemigo = false;
    }
    
    public virtual IEnumerator StartFade ()
    {
		Managers.Audio().PlaySound("pasoTurno");
        yield return StartCoroutine(Fade(segundosFadeIn , true));
        yield return new WaitForSeconds(segundosEnPantalla);
    	yield return StartCoroutine(Fade(segundosFadeOut, false));
		// Set only after the full fade-in, hold and fade-out.
		haTerminado = true;
    }
    
    public virtual void OnGUI()
    {
        GUI.matrix = _aspectMatrix;
        GUI.depth = 1;
        GUI.skin = skin;
        // The alpha tint applies to every texture and label drawn below; white is restored at the
        // end so later GUI is not faded.
        GUI.color = new Color(1, 1, 1, alpha);
        GUI.DrawTexture(_aspectRatioMenus.turnImageBGRect, _fondoTex);
        GUI.DrawTexture(new Rect(
			_aspectRatioMenus.turnShieldPosition.x, 
			_aspectRatioMenus.turnShieldPosition.y, 
			_aspectRatioMenus.turnShieldSize.x, 
			_aspectRatioMenus.turnShieldSize.y), 
			(esTurnoJugador) ? _escudoJugadorTex : _escudoEnemigoTex);
        GUI.Label(_aspectRatioMenus.turnLabelRect, TextManager.GetText("PasoTurnoNumeroX") + " " + numTurno);
        GUI.Label(_aspectRatioMenus.turnStringRect, TextManager.GetText((esTurnoJugador) ? "PasoTurnoJugador" : "PasoTurnoEnemigo"));
        GUI.color = Color.white;
    }

    public virtual IEnumerator Fade(float tiempo, bool isFadein)
    {
        float start = (isFadein) ? 0 : 1.0f;
        float end = (isFadein) ? 1.0f : 0;
            
        // step turns seconds into progress per second. With tiempo 0.5, step is 2, and at 60
        // frames per second i grows about 0.033 a frame, so the fade takes about 30 frames; Lerp
        // clamps any i above 1 to end.
        float i = 0.0f; float step = 1.0f/(tiempo);
        while (i < 1.0f) {
            i += step * Time.deltaTime;
            alpha = Mathf.Lerp(start, end, i);
            yield return null;
        }
    }
}
