/*
 * Draws the intermission background and a row of navigation buttons, passing each press to the
 * delegate. The delegate's IsMenuEstadisticas, checked on every OnGUI pass, picks one of two bars.
 * In the statistics menu the bar has a close button plus Atributos, Habilidades, Estados and
 * Mision. Otherwise it has Perfil, Forja, Escuadra, Mision and Menu. Start must run before OnGUI,
 * because the matrix, layout and textures are read there.
 */
using UnityEngine;

[System.Serializable]
public class PantallaBase : MonoBehaviour {
	
	/// <summary>
	/// Must be set before the first OnGUI, which queries it on every pass.
	/// </summary>
	public IPantallaBaseDelegate @delegate;
	
	public GUISkin skin;
    // Cache.
    private Texture2D cancelarTex;
    private Texture2D fondoTex;
    // Ratios de aspecto.
    private Matrix4x4 _aspectMatrix;
    private ARIntermisionBase _aspectRatioInter;

    public virtual void Start()
    {
        // Matriz de aspecto de pantalla.
        _aspectMatrix = Managers.Aspect().GetMatrix();

        // Ratio de aspecto de menú de intermisión.
        _aspectRatioInter = Managers.Aspect().GetIntermisionAspectRatio();

        // Archivos a cachear.
        fondoTex = ImageManager.LoadImage("fondo_intermision");
        cancelarTex = ImageManager.LoadImage("Common/x");
    }

	public virtual void OnGUI(){
        GUI.matrix = _aspectMatrix;

		// Depth 10 puts the background behind panels drawn at a lower depth, such as
		// PantallaAtributos at 5.
		GUI.depth = 10;
		GUI.skin = skin;

        GUI.DrawTexture(_aspectRatioInter.baseBackgroundRect, fondoTex);

        if (@delegate.IsMenuEstadisticas())
        {
            // The close button has its own position, size and margin values and calls Salir. It
            // exists only in the statistics menu.
            if (Utils.DibujarBotonConMargen(new Rect(_aspectRatioInter.baseCancelPosition.x, _aspectRatioInter.baseCancelPosition.y, _aspectRatioInter.baseCancelSize.x, _aspectRatioInter.baseCancelSize.y), cancelarTex, _aspectRatioInter.baseCancelMargin))
            {
                @delegate.Salir();
            }
            // Text buttons share one size and margin and step right by baseMapPositionsSeparation
            // per index, 0 to 3, from baseMapInitialPosition.
            if (Utils.DibujarBordeBotonConMargen(new Rect(_aspectRatioInter.baseMapInitialPosition.x, _aspectRatioInter.baseMapInitialPosition.y, _aspectRatioInter.baseTextButtonsSize.x, _aspectRatioInter.baseTextButtonsSize.y), TextManager.GetText("PantallaBaseAtributos"), _aspectRatioInter.baseTextButtonsMargin))
            {
                @delegate.Atributos();
            }
            if (Utils.DibujarBordeBotonConMargen(new Rect(_aspectRatioInter.baseMapInitialPosition.x + _aspectRatioInter.baseMapPositionsSeparation, _aspectRatioInter.baseMapInitialPosition.y, _aspectRatioInter.baseTextButtonsSize.x, _aspectRatioInter.baseTextButtonsSize.y), TextManager.GetText("PantallaBaseHabilidades"), _aspectRatioInter.baseTextButtonsMargin))
            {
                @delegate.Habilidades();
            }
            if (Utils.DibujarBordeBotonConMargen(new Rect(_aspectRatioInter.baseMapInitialPosition.x + _aspectRatioInter.baseMapPositionsSeparation*2, _aspectRatioInter.baseMapInitialPosition.y, _aspectRatioInter.baseTextButtonsSize.x, _aspectRatioInter.baseTextButtonsSize.y), TextManager.GetText("PantallaBaseEstados"), _aspectRatioInter.baseTextButtonsMargin))
            {
                @delegate.Estados();
            }
            if (Utils.DibujarBordeBotonConMargen(new Rect(_aspectRatioInter.baseMapInitialPosition.x + _aspectRatioInter.baseMapPositionsSeparation*3, _aspectRatioInter.baseMapInitialPosition.y, _aspectRatioInter.baseTextButtonsSize.x, _aspectRatioInter.baseTextButtonsSize.y), TextManager.GetText("PantallaBaseMision"), _aspectRatioInter.baseTextButtonsMargin))
            {
                @delegate.Mision();
            }
            
        }
        else
        {
            // This bar uses its own origin and spacing, with indices 0 to 4. The button labelled
            // Perfil calls the same Atributos callback as the statistics bar's attributes button.
            if (Utils.DibujarBordeBotonConMargen(new Rect(_aspectRatioInter.baseForgeInitialPosition.x, _aspectRatioInter.baseForgeInitialPosition.y, _aspectRatioInter.baseTextButtonsSize.x, _aspectRatioInter.baseTextButtonsSize.y), TextManager.GetText("PantallaBasePerfil"), _aspectRatioInter.baseTextButtonsMargin))
            {
                @delegate.Atributos();
            }
            if (Utils.DibujarBordeBotonConMargen(new Rect(_aspectRatioInter.baseForgeInitialPosition.x + _aspectRatioInter.baseForgePositionsSeparation, _aspectRatioInter.baseForgeInitialPosition.y, _aspectRatioInter.baseTextButtonsSize.x, _aspectRatioInter.baseTextButtonsSize.y), TextManager.GetText("PantallaBaseForja"), _aspectRatioInter.baseTextButtonsMargin))
            {
                @delegate.Forja();
            }
            if (Utils.DibujarBordeBotonConMargen(new Rect(_aspectRatioInter.baseForgeInitialPosition.x + _aspectRatioInter.baseForgePositionsSeparation*2, _aspectRatioInter.baseForgeInitialPosition.y, _aspectRatioInter.baseTextButtonsSize.x, _aspectRatioInter.baseTextButtonsSize.y), TextManager.GetText("PantallaBaseEscuadra"), _aspectRatioInter.baseTextButtonsMargin))
            {
                @delegate.Escuadra();
            }
            if (Utils.DibujarBordeBotonConMargen(new Rect(_aspectRatioInter.baseForgeInitialPosition.x + _aspectRatioInter.baseForgePositionsSeparation*3, _aspectRatioInter.baseForgeInitialPosition.y, _aspectRatioInter.baseTextButtonsSize.x, _aspectRatioInter.baseTextButtonsSize.y), TextManager.GetText("PantallaBaseMision"), _aspectRatioInter.baseTextButtonsMargin))
            {
                @delegate.Mision();
            }
            if (Utils.DibujarBordeBotonConMargen(new Rect(_aspectRatioInter.baseForgeInitialPosition.x + _aspectRatioInter.baseForgePositionsSeparation*4, _aspectRatioInter.baseForgeInitialPosition.y, _aspectRatioInter.baseTextButtonsSize.x, _aspectRatioInter.baseTextButtonsSize.y), TextManager.GetText("PantallaBaseMenu"), _aspectRatioInter.baseTextButtonsMargin))
            {
                @delegate.Menu();
            }
        }
	}
}
