/*
 * Draws a character portrait screen with Unity's immediate-mode GUI: the delegate supplies the
 * current character, whose portrait, display name and level are drawn, and left and right arrow
 * buttons ask the delegate to step to the previous or next character. Start caches the aspect
 * matrix and layout rects, loads the arrow textures, then calls Refresh, which fetches the
 * character and loads its portrait. OnGUI reads persActual, so Refresh must have run first. An
 * arrow click only notifies the delegate, so the shown character changes only when Refresh is
 * called again.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PantallaRetratos : MonoBehaviour
{
    public IPantallaRetratosDelegate @delegate;

    public GUISkin skinTitulo;
    public GUISkin skinDato;
	
	// Texturas y recursos
	private Texture2D flechaIzqTex;
	private Texture2D flechaDerTex;

    private Texture2D persActualTex;
    private Personaje persActual;

	//aspect-ratio-variables
	private Matrix4x4 _aspectMatrix;
	private ARIntermisionBase _aspectRatioInter;
	
	public virtual void Refresh ()
    {
		// The character is cached here and is not re-read in OnGUI.
		persActual = @delegate.GetPersonaje();
		CargarRecursoPersonaje();
	}
	
	public virtual void Start ()
    {
        //aspect-ratio
		_aspectMatrix = Managers.Aspect().GetMatrix();
	    _aspectRatioInter =Managers.Aspect().GetIntermisionAspectRatio();

        flechaIzqTex = ImageManager.LoadImage("Common/flecha_izquierda");
        flechaDerTex = ImageManager.LoadImage("Common/flecha_derecha");

		this.Refresh();
	}
	
	public virtual void OnGUI ()
	{
		// Every rect below is in the scaled space of this matrix, not in raw screen pixels.
		GUI.matrix = _aspectMatrix;
		GUI.depth = 5;

		GUI.skin = skinTitulo;
        // Rects drawn before EndGroup are relative to the group's top-left corner.
        GUI.BeginGroup(_aspectRatioInter.portraitsGroupRect);
		GUI.DrawTexture(_aspectRatioInter.portraitsPersActualTex, persActualTex);
		Utils.DibujaBorde(_aspectRatioInter.portraitsNombrePantalla, persActual.nombrePantalla);


        GUI.skin = skinDato;
        Rect labelPos = _aspectRatioInter.portraitsPantallaRetratoNivel;

        Utils.DibujaBorde(labelPos, TextManager.GetText("PantallaRetratoNivel"));
        // The level number shares the label's row and is shifted right by a fixed gap, so a label
        // at x 100 with a gap of 80 puts the number at x 180.
        labelPos.x = _aspectRatioInter.portraitsPantallaRetratoNivel.x + _aspectRatioInter.portraitsNivel_separacion;
        Utils.DibujaBorde(labelPos, persActual.nivel.ToString()); 

        GUI.EndGroup();

        // The button rect is built from a separate position and size stored in the layout.
        if(Utils.DibujarBotonConMargen(new Rect(_aspectRatioInter.portraitsLeftArrowPosition.x,
                                                _aspectRatioInter.portraitsLeftArrowPosition.y,
                                                _aspectRatioInter.portraitsLeftArrowSize.x, 
                                                _aspectRatioInter.portraitsLeftArrowSize.y),
                          flechaIzqTex, 
                          _aspectRatioInter.portraitsLeftArrowMargin))
		{
            @delegate.SetPersonajeAnterior();
        }
		if(Utils.DibujarBotonConMargen(new Rect(_aspectRatioInter.portraitsRightArrowPosition.x,
                                             		 _aspectRatioInter.portraitsRightArrowPosition.y,
					                          		 _aspectRatioInter.portraitsRightArrowSize.x, 
                                            		 _aspectRatioInter.portraitsRightArrowSize.y),
					         flechaDerTex, 
                              _aspectRatioInter.portraitsRightArrowMargin))
		{
            @delegate.SetPersonajeSiguiente();
		}
	}
	
	private void CargarRecursoPersonaje ()
    {
        // The portrait file name comes from the character itself and is appended to the portraits
        // folder.
        String path = "TexIntermision/PerfilesIntermision/" + persActual.retratoIntermision;
        persActualTex = ImageManager.LoadImage(path);
	}
	
	public virtual void Main ()
    {
	}
}
