/*
 * Scrolls a logo and credits text upward inside a clipped area. When the credits end it either
 * shows a closing background or loads the main menu. Start gathers the layout values, text and
 * textures. Update lowers the vertical offset and rebuilds the text rect, and OnGUI draws with
 * that rect each frame. finishShowingCredits runs when the text has scrolled past its own height
 * or the background is clicked. It picks the next step from whether the loader reports end of
 * game.
 */
using UnityEngine;

[System.Serializable]
public class Creditos : MonoBehaviour
{
    public float speed;
    public GUISkin skin;
    private Texture2D logoTex;
    private Texture2D fadeBackgroundTex;
    /// <summary>
    /// Vertical position of the scrolling group. It starts at creditsInitialOffset and only
    /// decreases while the credits show.
    /// </summary>
    private float offset;
    
    private Texture2D _backgroundTex;
    private Texture2D _backgroundPostCreditsTex;
    private string _text;
    private Rect _positionText;
    private EEstadoCreditos _estadoCreditos;
    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;
    
    public Creditos(){
        speed = 30.0f;
		_estadoCreditos = EEstadoCreditos.ShowingCreditos;
    }
	
    public virtual void Start () 
    {
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
        _text = TextManager.GetText("Creditos");
		_backgroundTex = ImageManager.LoadImage("fondocreditos");
        _backgroundPostCreditsTex = ImageManager.LoadImage("fondocreditos_cierre");
        logoTex = ImageManager.LoadImage("Common/Opening/Logo");
		fadeBackgroundTex = ImageManager.LoadImage("Common/Opening/fade_creditos");
        offset = _aspectRatioMenus.creditsInitialOffset;
    }
    	
    public virtual void Update () 
    {
        if(_estadoCreditos == EEstadoCreditos.ShowingCreditos)
        {
            // Example: speed 30 and a 0.02 s frame move the text up 0.6 layout units.
            offset -= Time.deltaTime * speed;
		// Once offset is below minus the text height, the whole block has left the view.
		if(offset < -_aspectRatioMenus.creditsTextHeight)
				finishShowingCredits();
            _positionText = new Rect(0, offset, _aspectRatioMenus.creditsViewArea.width, _aspectRatioMenus.creditsTextHeight);
        }
    }

    public virtual void OnGUI()
    {
        GUI.matrix = _aspectMatrix;
        GUI.skin = skin;
        if(_estadoCreditos == EEstadoCreditos.ShowingCreditos)
        {
            // The background is drawn as a button, so a click anywhere on it skips the credits.
            if(Utils.GUIButtonTexture2D (_aspectRatioMenus.creditsBackgroundRect, _backgroundTex))
                finishShowingCredits();
            
            // los creditos van dentro de una caja clipping
            GUI.BeginGroup(_aspectRatioMenus.creditsViewArea);
            
            // para que se expanda a medida que se dibuja
            GUI.BeginGroup(_positionText);
            
            // logo de los creditos
            GUI.DrawTexture(new Rect(_aspectRatioMenus.creditsLogoOrigin.x, _aspectRatioMenus.creditsLogoOrigin.y,
                _aspectRatioMenus.creditsLogoSize.x, _aspectRatioMenus.creditsLogoSize.y), logoTex);
            //texto que se desenrolla
            Utils.DibujaBorde(new Rect(_aspectRatioMenus.creditsTextOrigin.x, _aspectRatioMenus.creditsTextOrigin.y,
                _aspectRatioMenus.creditsViewArea.width, _aspectRatioMenus.creditsTextHeight), _text);
            
            
            // The inner group closes first; these two calls must match the two BeginGroup calls
            // above.
            GUI.EndGroup();
            GUI.EndGroup();
            
            // dibujar textura del fondo por encima
            GUI.DrawTexture(_aspectRatioMenus.creditsBackgroundRect, fadeBackgroundTex);
        }else
        {
            if(Utils.GUIButtonTexture2D (_aspectRatioMenus.creditsBackgroundRect, _backgroundPostCreditsTex))
                Managers.Loader().LoadMenuPrincipal();
        }
    }
    private void finishShowingCredits()
    {
        // At end of game the state change stops the scrolling and leaves the closing background
        // waiting for a click.
        if(Managers.Loader().IsEndGame())
            _estadoCreditos = EEstadoCreditos.ShowingFinished;
        else
            Managers.Loader().LoadMenuPrincipal();
    }
}
