/*
 * Lets the player pick squad members from a paged grid of character names and shows how many picks
 * remain. Start reads the total allowed picks from the delegate, subtracts those already fixed or
 * selected, and loads display names from EscuadronHelper. OnGUI draws eight name buttons per page,
 * tinted by the state held in the delegate's hashtable, and the next button switches between pages
 * 0 and 1. A click goes to SetPersonaje, which swaps selected and available states in that
 * hashtable, keeps the remaining count in step and tells the delegate.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PantallaEscuadra : MonoBehaviour {

    public IPantallaEscuadra @delegate;

    public GUISkin skinTitulo;
    public GUISkin skinDato;

    // Cache.
    private Texture2D botonSiguienteTex;

    /// <summary>
    /// Total number of characters that may be fixed or selected, read once in Start.
    /// </summary>
    private int totalPersDisponibles;
    /// <summary>
    /// Picks still left. It starts as the total minus fixed and selected characters, and
    /// SetPersonaje then adjusts it rather than recounting.
    /// </summary>
    private int persDisponibles;
    /// <summary>
    /// Current grid page, only ever 0 or 1.
    /// </summary>
    private int pagina;
    /// <summary>
    /// Display names keyed by prefab name.
    /// </summary>
    private Hashtable nombres;
    // Ratios de aspecto.
    private Matrix4x4 _aspectMatrix;
    private ARIntermisionBase _aspectRatioInter;

    /// <summary>
    /// Empty overridable hook that Start calls.
    /// </summary>
    public virtual void Refresh(){}

    public virtual void Start()
    {
        // Matriz de aspecto de pantalla.
        _aspectMatrix = Managers.Aspect().GetMatrix();
        // Ratio de aspecto de menú de intermisión.
        _aspectRatioInter = Managers.Aspect().GetIntermisionAspectRatio();

        totalPersDisponibles = @delegate.GetTotalPersonajesDisponibles();
        persDisponibles = CalcularPersDisponibles();
        nombres = EscuadronHelper.CalcularNombres();

        // Primera actualización.
        Refresh();

        // Archivos a cachear.
        botonSiguienteTex = ImageManager.LoadImage("TexIntermision/GraficosIntermision/perfil_cambio");
    }

    public virtual void OnGUI()
    {

        GUI.matrix = _aspectMatrix;

        GUI.depth = 5;
        GUI.BeginGroup(_aspectRatioInter.squadGroupRect);
	        GUI.skin = skinTitulo;
	        Utils.DibujaBorde(_aspectRatioInter.pantallaEscuadraSaviorRex, TextManager.GetText("PantallaEscuadraSaviorRex"));
			Utils.DibujaBorde(_aspectRatioInter.pantallaEscuadraDisponibles, TextManager.GetText("PantallaEscuadraDisponibles"));
	
			// Datos.
			GUI.skin = skinDato;
			DrawPersonajes();
			// Resets the tint left by the last name button, so the counter and the next button are
			// drawn untinted.
			GUI.color = Constantes.colorBlanco;
	
			Rect rectAux = _aspectRatioInter.persDisponiblesRect;
			rectAux.y = _aspectRatioInter.persDisponiblesRect.y + _aspectRatioInter.squadSeparacion;
			Utils.DibujaBorde(rectAux, persDisponibles.ToString());
	
			if(Utils.DibujarBotonConMargen(_aspectRatioInter.atributosBotonSiguiente, botonSiguienteTex, _aspectRatioInter.atributosBotonSiguienteMargin))
			{
				// Toggles between the two pages. DrawPersonajes passes the page to GetNombrePrefab
				// to choose the eight prefabs shown.
				if (pagina == 0){
					pagina = 1;
				}else{
                    pagina = 0;
				}
			}
        GUI.EndGroup();
    }

    private void DrawPersonajes() {
        Rect rectAux = _aspectRatioInter.squadPersonajesRect;
        rectAux.y = _aspectRatioInter.squadPersonajesRect.y + _aspectRatioInter.squadSeparacion;
        GUI.BeginGroup(rectAux);
        // Grid of four rows by two columns: i moves down by squadSeparacionYPer and j moves right
        // by squadSeparacionXPer.
        for (int i = 0; i < 4; i++) {
            for (int j = 0; j < 2; j++) {

                string nombrePrefab = EscuadronHelper.GetNombrePrefab(i, j, pagina);
                string nombreTexto = (string)nombres[nombrePrefab];

                Hashtable estadosEleccion = @delegate.GetEstadosEleccion();

                // Every prefab on the page needs an entry in the state table. A missing key yields
                // null, and unboxing null to the enum throws.
                EEstadoEleccionPersonaje estadoEleccion = (EEstadoEleccionPersonaje)estadosEleccion[nombrePrefab];
                switch (estadoEleccion) {
                    case EEstadoEleccionPersonaje.FIJO:
                        GUI.color = Constantes.colorAmarillo;
                        break;
                    case EEstadoEleccionPersonaje.SELECCIONADO:
                        GUI.color = Constantes.colorVerde;
                        break;
                    case EEstadoEleccionPersonaje.DISPONIBLE:
                        GUI.color = Constantes.colorBlanco;
                        break;
                    case EEstadoEleccionPersonaje.NO_DISPONIBLE:
                        GUI.color = Constantes.colorRojo;
                        break;
                    // Unknown characters are drawn grey, and their name is replaced by a localized
                    // placeholder.
                    case EEstadoEleccionPersonaje.DESCONOCIDO:
                        GUI.color = Constantes.colorGris;
                        nombreTexto = TextManager.GetText("PantallaEscuadraPJDesconocido");
                        break;
                }

                // Any name can be clicked. SetPersonaje then ignores unavailable and unknown
                // characters.
                if (Utils.DibujaBordeBoton(new Rect(j * _aspectRatioInter.squadSeparacionXPer, i * _aspectRatioInter.squadSeparacionYPer, _aspectRatioInter.squadNombrePersonajeSize.x, _aspectRatioInter.squadNombrePersonajeSize.y), nombreTexto)) {
                    SetPersonaje(nombrePrefab, estadosEleccion);
                }
            }
        }
        GUI.EndGroup();
    }

    private int CalcularPersDisponibles() {
        Hashtable estadosEleccionPJ = @delegate.GetEstadosEleccion();
        return CalcularPersDisponibles(estadosEleccionPJ, totalPersDisponibles);
    }

    /// <summary>
    /// Counts entries that are fixed or selected and subtracts them from the total. For example, a
    /// total of 4 with one FIJO and one SELECCIONADO gives 2. Nothing clamps the result, so more
    /// taken entries than the total give a negative number.
    /// </summary>
    public static int CalcularPersDisponibles(Hashtable aEstadosEleccionPJ, int aTotalPersDisponibles) {
        int pjSelecOFijos = 0;
        foreach (EEstadoEleccionPersonaje estado in aEstadosEleccionPJ.Values) {
            if (estado == EEstadoEleccionPersonaje.FIJO || estado == EEstadoEleccionPersonaje.SELECCIONADO) {
                pjSelecOFijos++;
            }
        }

        return aTotalPersDisponibles - pjSelecOFijos;
    }

    /// <summary>
    /// Applies a click by writing the new state into the table passed in and updating
    /// persDisponibles.
    /// </summary>
    private void SetPersonaje(string nombrePersPrefab, Hashtable estadosEleccionPJ) {

        EEstadoEleccionPersonaje estadoActual = (EEstadoEleccionPersonaje)estadosEleccionPJ[nombrePersPrefab];

        switch (estadoActual) {
            case EEstadoEleccionPersonaje.FIJO:

                // En el caso de los fijos solo informamos al delegado.
                @delegate.SetPersonaje(nombrePersPrefab);
                break;
            case EEstadoEleccionPersonaje.SELECCIONADO:
                // Deselecting frees a slot.
                estadosEleccionPJ[nombrePersPrefab] = EEstadoEleccionPersonaje.DISPONIBLE;
                persDisponibles++;
                @delegate.SetPersonaje(nombrePersPrefab);
                break;
            case EEstadoEleccionPersonaje.DISPONIBLE:
                // Selecting takes a slot only while one is left. With none left the state stays
                // DISPONIBLE, yet the delegate is still told of the click.
                if (persDisponibles > 0) {
                    estadosEleccionPJ[nombrePersPrefab] = EEstadoEleccionPersonaje.SELECCIONADO;
                    persDisponibles--;
                }
                @delegate.SetPersonaje(nombrePersPrefab);
                break;
            case EEstadoEleccionPersonaje.NO_DISPONIBLE:
            case EEstadoEleccionPersonaje.DESCONOCIDO:
                break;
        }


    }
}
