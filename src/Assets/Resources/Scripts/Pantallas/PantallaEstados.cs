/*
 * Shows the current character's status conditions as a grid of icon-and-name buttons that fills
 * each column before moving right, with the description of the selected condition in its own
 * panel. Refresh takes the character from the delegate, selects the first condition and builds an
 * icon list that stays in step with the condition list by index. OnGUI then draws from that cached
 * state on every GUI pass. Start caches the layout before OnGUI reads any rect from it.
 */
using UnityEngine;

public class PantallaEstados : MonoBehaviour {

	public IPantallaEstadosDelegate @delegate;
	public GUISkin skinTitulo;
	public GUISkin skinDato;
	
	private Personaje persActual;
	
	private string descripcion;
	private int conActivaNum;
	
	/// <summary>
	/// Icons in the same order as persActual.condicionesEstado. DrawEstados reads both lists with
	/// one index, so call Refresh again whenever the character's conditions change.
	/// </summary>
	private UnityScript.Lang.Array texturasCondiciones;
	
	/// <summary>
	/// Rows per column in the grid. Conditions fill a column from top to bottom before starting the
	/// next one.
	/// </summary>
	private int FILAS_POR_COLUMNA = 4;
	
    private Matrix4x4 _aspectMatrix;
    private ARIntermisionBase _aspectRatioInter;
	
	public virtual void Refresh () {
		persActual = @delegate.GetPersonaje();
		// Index 0 selects the first condition. When the list is empty it falls back to the
		// no-description text.
		SetDescripcion(0);
		
		texturasCondiciones = new UnityScript.Lang.Array();
		foreach (Condicion condicion in persActual.condicionesEstado) {
			texturasCondiciones.Add(Condiciones.GetTextura(condicion.condicionEstado));
		}
	}
	
	public virtual void Start () {
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioInter = Managers.Aspect().GetIntermisionAspectRatio();	
		Refresh();
	}
	
	public virtual void OnGUI () {
		GUI.matrix = _aspectMatrix;
		GUI.depth = 5;
		
		GUI.BeginGroup(_aspectRatioInter.effectsGroupRect);
		GUI.skin = skinTitulo;
		Utils.DibujaBorde(_aspectRatioInter.pantallaEstadosEstados, TextManager.GetText("PantallaEstadosEstados"));
		Utils.DibujaBorde(_aspectRatioInter.pantallaEstadosDescripcion, TextManager.GetText("PantallaEstadosDescripcion"));
		GUI.skin = skinDato;
		DrawEstados();
		Color colorPrevio = GUI.color;
		GUI.color = Constantes.colorBlanco;
		Rect rectDesc = _aspectRatioInter.effectsDescripcion;
		rectDesc.y = _aspectRatioInter.effectsDescripcion.y + _aspectRatioInter.effectsSeparacionTitulo;
		GUI.Label(rectDesc, descripcion);
		GUI.color = colorPrevio;
		GUI.EndGroup();
	}
	
	private void DrawEstados () {
		Rect efectstGroupDrawEstadosRect = _aspectRatioInter.effectsGroupDrawEstado;
		efectstGroupDrawEstadosRect.y = _aspectRatioInter.effectsGroupDrawEstado.y + _aspectRatioInter.effectsSeparacionTitulo;
		GUI.BeginGroup(efectstGroupDrawEstadosRect);
		for (int pos = 0; pos < persActual.condicionesEstado.length; pos++) {
			// pos / FILAS_POR_COLUMNA is integer division, so with four rows pos 5 gives column x
			// = 1 and row y = 1.
			int x = (int)Mathf.Floor(pos / FILAS_POR_COLUMNA);
			int y = pos % FILAS_POR_COLUMNA;
			Condicion condicion = (Condicion)persActual.condicionesEstado[pos];
			// The icon is drawn in white. Only the name button after it is tinted yellow when it
			// is the selected condition.
			GUI.color = Constantes.colorBlanco;
			GUI.DrawTexture(new Rect(x * _aspectRatioInter.effectsSeparacionAncho, y * _aspectRatioInter.effectsSeparacionAlto, _aspectRatioInter.texturasCondicionesSize.x, _aspectRatioInter.texturasCondicionesSize.y), (Texture)texturasCondiciones[pos]);
			if (conActivaNum == pos)
				GUI.color = Constantes.colorAmarillo;
			else
				GUI.color = Constantes.colorBlanco;			
			if (Utils.DibujaBordeBoton(new Rect(_aspectRatioInter.effectsNombreX + (x * _aspectRatioInter.effectsSeparacionAncho), y * _aspectRatioInter.effectsSeparacionAlto, _aspectRatioInter.effectsNombreXSize.x, _aspectRatioInter.effectsNombreXSize.y), condicion.nombre))
				SetDescripcion(pos);
		}
		// With no conditions the grid stays empty, so a single no-description label fills the
		// area.
		if (persActual.condicionesEstado.length == 0)
			Utils.DibujaBorde(_aspectRatioInter.pantallaEstadosSinDescripcion, TextManager.GetText("PantallaEstadosSinDescripcion"));
		GUI.EndGroup();
	}
	//---------------------------------------------------------------------
	// OTROS METODOS
	//---------------------------------------------------------------------
	private void SetDescripcion(int conNumber) {
		string texto = TextManager.GetText("PantallaEstadosSinDescripcion");
		// Any index past the end sets conActivaNum to -1, so no button is highlighted, and keeps
		// the no-description text.
		if (conNumber < persActual.condicionesEstado.length) {
			conActivaNum = conNumber;
			Condicion condicion = (Condicion)persActual.condicionesEstado[conNumber];
			texto = condicion.descripcion;
		} else { //El personaje no tiene esta condición
			conActivaNum = -1;
		}
		descripcion = texto;
	}
}
