/*
 * Draws the intermission profile panel for one character. It shows a column of localized row
 * titles, the class, weapon and armour names, a clipped life bar, base and bonus values for five
 * attributes, two seven-cell strips for range and movement, and a description. Refresh pulls the
 * character from the delegate and caches its text through Descripciones. Start reads the layout
 * from the intermission aspect ratio, calls Refresh and loads the textures, so OnGUI depends on
 * Start having run. Each row sits at a base rectangle's y plus separacionAltoAtr times its row
 * index, with row 3 taken by the life bar and row 11 by the description.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PantallaAtributos : MonoBehaviour {

    /// <summary>
    /// Supplies the character and the menu mode, and receives the next-button click. It must be
    /// assigned before Start, because Start calls Refresh, which reads it at once.
    /// </summary>
    public IPantallaAtributosDelegate @delegate;
	
    public GUISkin skinTitulo;
    public GUISkin skinDato;
    public GUISkin skinDatoSmall;

    // Cache.
    private Texture2D barraVidaLlenaTex;
    private Texture2D barraVidaVaciaTex;
    private Texture2D casillaLlenaTex;
    private Texture2D casillaVaciaTex;
    private Texture2D botonSiguienteTex;

    // Datos a mostrar.
    private Personaje persActual;
    /// <summary>
    /// Text derived from persActual by Refresh. It does not change until Refresh runs again.
    /// </summary>
    private string nombreArma;
    private string nombreArmadura;
    private string nombreClase;
    private string descripcion;
	
	// Ratios de aspecto.
	private Vector2 tamannoBarra;
	/// <summary>
	/// Layout spacings copied from the intermission aspect ratio in Start. separacionAltoAtr is the
	/// row pitch, multiplied by the row index everywhere below.
	/// </summary>
	private int separacionAltoAtr;
	private int separacionAnchoAtr;
	private int separacion3First;
	private int separacionMejoraAtr;
    private Vector2 tamannoCuadrado;
    private int separacionCuadrados;
    private Matrix4x4 _aspectMatrix;
    private ARIntermisionBase _aspectRatioInter;

    /// <summary>
    /// Re-reads the character from the delegate and rebuilds the cached names and description.
    /// OnGUI draws only from persActual and these strings, so a different character from the
    /// delegate is not shown until this runs again.
    /// </summary>
    public virtual void Refresh()
    {
        persActual = @delegate.GetPersonaje();

        nombreArma = Descripciones.GetNombreArma(persActual.tipoPersonaje, persActual.nivelArma);
        nombreArmadura = Descripciones.GetNombreArmadura(persActual.tipoPersonaje, persActual.nivelArmadura);
        nombreClase = Descripciones.GetNombreClase(persActual.clase);
        descripcion = Descripciones.GetDescripcion(persActual);
    }

	/// <summary>
	/// The aspect ratio object must be read before the spacings are copied from it. Refresh only
	/// needs the delegate.
	/// </summary>
	public virtual void Start()
    {
        // Matriz de aspecto de pantalla.
        _aspectMatrix = Managers.Aspect().GetMatrix();

        // Ratio de aspecto de menú de intermisión.
        _aspectRatioInter = Managers.Aspect().GetIntermisionAspectRatio();

        // Primera actualización.
        Refresh();

        // Ratios de aspecto.
        tamannoBarra = _aspectRatioInter.atributosTamannoBarra;
        separacionAltoAtr = _aspectRatioInter.atributosSeparacionAltoAtr;
        separacionAnchoAtr = _aspectRatioInter.atributosSeparacionAnchoAtr;
        separacion3First = _aspectRatioInter.atributosSeparacion3First;
        separacionMejoraAtr = _aspectRatioInter.atributosSeparacionMejoraAtr;
        tamannoCuadrado = _aspectRatioInter.atributosTamannoCuadrado;
        separacionCuadrados = _aspectRatioInter.atributosSeparacionCuadrados;

        // Archivos a cachear.
        barraVidaLlenaTex = ImageManager.LoadImage("TexEscenario/Vidas/Barra_seleccionado");
        barraVidaVaciaTex = ImageManager.LoadImage("TexEscenario/Vidas/Barra_seleccionado_R");
        casillaLlenaTex = ImageManager.LoadImage("TexIntermision/GraficosIntermision/CuadradoAma");
        casillaVaciaTex = ImageManager.LoadImage("TexIntermision/GraficosIntermision/CuadradoBla");
        botonSiguienteTex = ImageManager.LoadImage("TexIntermision/GraficosIntermision/perfil_cambio");
    }

    public virtual void OnGUI()
    {

        // Applies the screen scaling matrix, so every rectangle below is given in the layout's
        // reference coordinates.
        GUI.matrix = _aspectMatrix;

        // Depth 5 keeps this panel in front of PantallaBase, which draws its background at depth
        // 10. Lower GUI.depth values are drawn on top.
        GUI.depth = 5;
        GUI.BeginGroup(_aspectRatioInter.statsGroupRect);
        	GUI.skin = skinTitulo;
        
        	// Titulos.
        	Utils.DibujaBorde(_aspectRatioInter.pantallaAtributosClaseRect, TextManager.GetText("PantallaAtributosClase"));
        	
			// Titles reuse the class title rectangle and only shift y. Index 3 is skipped because
			// the life bar occupies that row.
			Rect rectAux = _aspectRatioInter.pantallaAtributosClaseRect;
			rectAux.y = _aspectRatioInter.pantallaAtributosClaseRect.y + separacionAltoAtr;
			Utils.DibujaBorde(rectAux, TextManager.GetText("PantallaAtributosArma"));
			
			rectAux.y = _aspectRatioInter.pantallaAtributosClaseRect.y + separacionAltoAtr*2;
			Utils.DibujaBorde(rectAux, TextManager.GetText("PantallaAtributosArmadura"));
			
			rectAux.y = _aspectRatioInter.pantallaAtributosClaseRect.y + separacionAltoAtr*4;
			Utils.DibujaBorde(rectAux, TextManager.GetText("PantallaAtributosMaestria"));
			
			rectAux.y = _aspectRatioInter.pantallaAtributosClaseRect.y + separacionAltoAtr*5;
			Utils.DibujaBorde(rectAux, TextManager.GetText("PantallaAtributosDestreza"));
			
			rectAux.y = _aspectRatioInter.pantallaAtributosClaseRect.y + separacionAltoAtr*6;
			Utils.DibujaBorde(rectAux, TextManager.GetText("PantallaAtributosResistencia"));
			
			rectAux.y = _aspectRatioInter.pantallaAtributosClaseRect.y + separacionAltoAtr*7;
			Utils.DibujaBorde(rectAux, TextManager.GetText("PantallaAtributosVelocidad"));
			
			rectAux.y = _aspectRatioInter.pantallaAtributosClaseRect.y + separacionAltoAtr*8;
			Utils.DibujaBorde(rectAux, TextManager.GetText("PantallaAtributosAstucia"));
			
			rectAux.y = _aspectRatioInter.pantallaAtributosClaseRect.y + separacionAltoAtr*9;
			Utils.DibujaBorde(rectAux, TextManager.GetText("PantallaAtributosRango"));
			
			rectAux.y = _aspectRatioInter.pantallaAtributosClaseRect.y + separacionAltoAtr*10;
			Utils.DibujaBorde(rectAux, TextManager.GetText("PantallaAtributosMovimiento"));
	
        	// Datos.
        	GUI.skin = skinDato;
        	
        	// Name values are offset by separacion3First from their own rectangles and use rows 0
        	// to 2, matching the class, weapon and armour titles.
        	rectAux = _aspectRatioInter.atributosNombreClase;
			rectAux.x = _aspectRatioInter.atributosNombreClase.x + separacion3First;
			Utils.DibujaBorde(rectAux, nombreClase);
			
			rectAux = _aspectRatioInter.atributosNombreArma;
			rectAux.x = _aspectRatioInter.atributosNombreArma.x + separacion3First;
			rectAux.y = _aspectRatioInter.atributosNombreArma.y + separacionAltoAtr;
			Utils.DibujaBorde(rectAux, nombreArma);
			
			rectAux = _aspectRatioInter.atributosNombreArmadura;
			rectAux.x = _aspectRatioInter.atributosNombreArmadura.x + separacion3First;
			rectAux.y = _aspectRatioInter.atributosNombreArmadura.y + separacionAltoAtr*2;
			Utils.DibujaBorde(rectAux, nombreArmadura);
			
			
			// Barra vida.
			float barraPorcentaje = UnityScript.Lang.UnityBuiltins.parseFloat(persActual.vitalidadActual)/persActual.vitalidad;
			
			// The fill fraction is current vitality over maximum, so 30 of 40 gives 0.75. The
			// empty texture fills the whole group. An inner group 0.75 of the width then clips a
			// full-width copy of the filled texture, so the filled bar is cropped rather than
			// squashed.
			GUI.BeginGroup(new Rect(0, _aspectRatioInter.atributosStartGroupLifeBar + separacionAltoAtr*3, tamannoBarra.x, tamannoBarra.y));
	            GUI.DrawTexture(new Rect(0,0, tamannoBarra.x, tamannoBarra.y), barraVidaVaciaTex);
	
	            GUI.BeginGroup(new Rect(0,0, tamannoBarra.x*barraPorcentaje, tamannoBarra.y));
	                GUI.DrawTexture(new Rect(0,0, tamannoBarra.x, tamannoBarra.y), barraVidaLlenaTex);
	            GUI.EndGroup();
	            
	            // The numeric label uses the small skin and is placed inside the bar group, so
	            // atributosLifeOrigin is relative to the bar.
	            GUI.skin = skinDatoSmall;
	            Utils.DibujaBorde(new Rect(_aspectRatioInter.atributosLifeOrigin.x,_aspectRatioInter.atributosLifeOrigin.y, _aspectRatioInter.atributosLifeWidth, tamannoBarra.y), persActual.vitalidadActual + "/" + persActual.vitalidad);
        	GUI.EndGroup();
        	
        	// Atributos.
        	GUI.skin = skinDato;
        	
			// Base values sit one column right of the titles, at separacionAnchoAtr, on rows 4 to
			// 8. The row-8 value is parangonBase, under the Astucia title.
			rectAux = _aspectRatioInter.atributosBase;
			rectAux.x = _aspectRatioInter.atributosBase.x + separacionAnchoAtr;
			
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*4;
			Utils.DibujaBorde(rectAux, persActual.maestriaCombateBase.ToString());
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*5;
			Utils.DibujaBorde(rectAux, persActual.destrezaBase.ToString());
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*6;
			Utils.DibujaBorde(rectAux, persActual.resistenciaBase.ToString());
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*7;
			Utils.DibujaBorde(rectAux, persActual.velocidadBase.ToString());
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*8;
			Utils.DibujaBorde(rectAux, persActual.parangonBase.ToString());
			
			
			// Bonus values sit a further separacionMejoraAtr to the right on the same rows,
			// formatted by GetAtributoMejorado.
			rectAux = _aspectRatioInter.atributosBase;
			rectAux.x = _aspectRatioInter.atributosBase.x + separacionAnchoAtr + separacionMejoraAtr;
			
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*4;
			Utils.DibujaBorde(rectAux, GetAtributoMejorado(persActual.maestriaCombateMejora));
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*5;
			Utils.DibujaBorde(rectAux, GetAtributoMejorado(persActual.destrezaMejora));
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*6;
			Utils.DibujaBorde(rectAux, GetAtributoMejorado(persActual.resistenciaMejora));
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*7;
			Utils.DibujaBorde(rectAux, GetAtributoMejorado(persActual.velocidadMejora));
			rectAux.y = _aspectRatioInter.atributosBase.y + separacionAltoAtr*8;
			Utils.DibujaBorde(rectAux, GetAtributoMejorado(persActual.parangonMejora));
        	
        	// Rango y movimiento.
        	DrawRango();
			DrawMovimiento();

        	// Descripción.
        	rectAux = _aspectRatioInter.atributosDescripcion;
			rectAux.y = _aspectRatioInter.atributosDescripcion.y + separacionAltoAtr*11;
	        // Plain label without a border, placed at row 11, below the movement strip.
	        GUI.Label(rectAux, descripcion);
	        
    	    // Botón siguiente.
	        if (!@delegate.IsMenuEstadisticas()){
            	if(Utils.DibujarBotonConMargen(_aspectRatioInter.atributosBotonSiguiente, botonSiguienteTex, _aspectRatioInter.atributosBotonSiguienteMargin)){
                	@delegate.Habilidades();
            	}
        	}
        GUI.EndGroup();
    }

    /// <summary>
    /// Formats a bonus with its sign in parentheses: 3 gives "(+3)", -2 gives "(-2)", and 0 gives
    /// an empty string, so no bonus text shows.
    /// </summary>
    private string GetAtributoMejorado(int atributo)
    {
        if (atributo > 0)
        {
            return "(+" + atributo + ")";
        }
        else if (atributo < 0){
            return "(-" + (-atributo) + ")";
        }else{
			return string.Empty;
		}
    }

    /// <summary>
    /// Draws row 9 as seven cells placed every separacionCuadrados pixels, inside a group as wide
    /// as the life bar that clips any cell past that width.
    /// </summary>
    private void DrawRango()
    {
        GUI.BeginGroup(new Rect(0 + separacionAnchoAtr, _aspectRatioInter.atributosRangoY + separacionAltoAtr*9, tamannoBarra.x, tamannoCuadrado.y));

        for (int i = 1; i <= 7; i++)
        {
            // Cells are numbered 1 to 7 and filled when inside the inclusive range. For example,
            // rangoDesde 2 and rangoHasta 4 fill cells 2, 3 and 4.
            if (i >= persActual.rangoDesde && i <= persActual.rangoHasta)
            {
                GUI.DrawTexture(new Rect((i-1) * separacionCuadrados, 0, tamannoCuadrado.x, tamannoCuadrado.y), casillaLlenaTex);
            }else{
                GUI.DrawTexture(new Rect((i-1) * separacionCuadrados, 0, tamannoCuadrado.x, tamannoCuadrado.y), casillaVaciaTex);
            }
        }

        GUI.EndGroup();
    }
    /// <summary>
    /// Same seven-cell strip as DrawRango, but on row 10 and filled from the left.
    /// </summary>
    private void DrawMovimiento()
    {
        GUI.BeginGroup(new Rect(0 + separacionAnchoAtr, _aspectRatioInter.atributosMovimientoY + separacionAltoAtr*10, tamannoBarra.x, tamannoCuadrado.y));

        for (int i = 1; i <= 7; i++)
        {
            // The first movimiento cells are filled: 3 fills cells 1 to 3, 0 leaves all empty, and
            // any value of 7 or more fills all.
            if (i <= persActual.movimiento)
            {
                GUI.DrawTexture(new Rect((i-1) * separacionCuadrados, 0, tamannoCuadrado.x, tamannoCuadrado.y), casillaLlenaTex);
            }else{
                GUI.DrawTexture(new Rect((i-1) * separacionCuadrados, 0, tamannoCuadrado.x, tamannoCuadrado.y), casillaVaciaTex);
            }
        }

        GUI.EndGroup();
    }
}
