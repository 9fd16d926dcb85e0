/*
 * Lists the current character's skills as buttons and shows the description of the selected one.
 * For a PJ the list has a fixed number of slots: four when donAnimaDisponible is set and three
 * otherwise. Slots past the known skills are drawn grey as locked. Refresh takes the character
 * from the delegate and selects the first skill. A next button, hidden while the delegate reports
 * the statistics menu, calls the delegate's Atributos.
 */
using UnityEngine;

public class PantallaHabilidades : MonoBehaviour {

	public IPantallaHabilidadesDelegate @delegate;
	public GUISkin skinTitulo;
	public GUISkin skinDato;
	
	private Texture2D botonSiguienteTex;
	
	private Personaje persActual;
	
	private string descripcion;
	/// <summary>
	/// Index of the highlighted skill, or -1 when the selection is past the character's skills.
	/// </summary>
	private int habActivaNum;
	
    private Matrix4x4 _aspectMatrix;
    private ARIntermisionBase _aspectRatioInter;
	
	public virtual void Refresh () {
		persActual = @delegate.GetPersonaje();
		SetDescripcion(0);
	}
	
	public virtual void Start () {
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioInter = Managers.Aspect().GetIntermisionAspectRatio();	
		Refresh();
		botonSiguienteTex = ImageManager.LoadImage("TexIntermision/GraficosIntermision/perfil_cambio");
	}
	
	public virtual void OnGUI () {
		GUI.matrix = _aspectMatrix;
		GUI.depth = 5;
		
		GUI.BeginGroup(_aspectRatioInter.skillsGroupRect);
		GUI.skin = skinTitulo;
		Utils.DibujaBorde(_aspectRatioInter.pantallaHabilidadesHabilidades, TextManager.GetText("PantallaHabilidadesHabilidades"));
		Utils.DibujaBorde(_aspectRatioInter.pantallaHabilidadesDescripcion, TextManager.GetText("PantallaHabilidadesDescripcion"));
		GUI.skin = skinDato;
		DrawHabilidades();
		// DrawHabilidades leaves GUI.color yellow, white or grey from its last row, so it is reset
		// before the description is drawn.
		GUI.color = Constantes.colorBlanco;
		Rect rectDesc = _aspectRatioInter.skillsDescripcion;
		rectDesc.y = _aspectRatioInter.skillsDescripcion.y + _aspectRatioInter.skillsSeparacionTitulo;
		GUI.Label(rectDesc, descripcion);
		
		if (!@delegate.IsMenuEstadisticas() && Utils.DibujarBotonConMargen(_aspectRatioInter.skillsbotonSiguienteTex, botonSiguienteTex, _aspectRatioInter.skillsbotonSiguienteTexMargin))
			@delegate.Atributos();
		GUI.EndGroup();
	}
	
	private void DrawHabilidades () {
		Rect skillsDrawHabilidadesRect = _aspectRatioInter.skillsDrawHabilidades;
		skillsDrawHabilidadesRect.y = _aspectRatioInter.skillsDrawHabilidades.y + _aspectRatioInter.skillsSeparacionTitulo;
		
		GUI.BeginGroup(skillsDrawHabilidadesRect);
		
		int nHabilidades = persActual.habilidades.length;
		// Non-PJ characters list exactly their skills, while a PJ lists a slot count instead. A PJ
		// with 2 skills and the gift available shows 4 rows: 2 buttons and 2 grey locked labels.
		if (persActual.tipoCasilla == ETipoCasilla.PJ) {
			PJ pj = (PJ)persActual;
			if (pj.donAnimaDisponible)
				nHabilidades = 4;
			else
				nHabilidades = 3;
		}
		
		for (int i = 0; i < nHabilidades; i++) {
			
			string texto = TextManager.GetText("PantallaHabilidadesHabilidadBloqueada");
			if (i < persActual.habilidades.length) {
				Habilidad hab = (Habilidad)persActual.habilidades[i];
				texto = hab.nombre;
					
				if (habActivaNum == i)
					GUI.color = Constantes.colorAmarillo;
				else
					GUI.color = Constantes.colorBlanco;
				// Rows are stacked down by skillsSeparacion per index, inside the group already
				// offset below the title.
				if (Utils.DibujaBordeBoton(new Rect(0, i * _aspectRatioInter.skillsSeparacion, _aspectRatioInter.skillsBotonDescripcionWidth, _aspectRatioInter.skillsBotonDescripcionHeight), texto))
					SetDescripcion(i);
			} else {
				GUI.color = Constantes.colorGris;
				Utils.DibujaBorde(new Rect(0, i * _aspectRatioInter.skillsSeparacion, _aspectRatioInter.skillsBotonDescripcionWidth, _aspectRatioInter.skillsBotonDescripcionHeight), texto);
			}
		}
		GUI.EndGroup();
	}
	//---------------------------------------------------------------------
	// OTROS METODOS
	//---------------------------------------------------------------------
	private void SetDescripcion (int habNumber) {
		// Past the end the text becomes the locked message. It stays empty when the character has
		// no skills at all, so an empty list shows a blank description.
		string texto = "";
		if (habNumber < persActual.habilidades.length) {
			habActivaNum = habNumber;
			Habilidad hab = (Habilidad)persActual.habilidades[habNumber];
			texto = hab.descripcion;
		} else { //El personaje no tiene esta habilidad
			habActivaNum = -1;
			if (persActual.habilidades.length > 0)
				texto = TextManager.GetText("PantallaHabilidadesHabilidadBloqueada");
		}
		descripcion = texto;
	}
}
