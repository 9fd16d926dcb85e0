/*
 * Declares the layout numbers for the intermission screens as public fields, grouped into general
 * buttons, portraits, stats, effects, skills, forge, squad, mission preview and tutorial. The
 * class sets none of them, so left alone every Rect and Vector2 is zero and every int is 0. The
 * two subclasses shown fill them all in their constructors, one for 960x640 and one for 1024x768,
 * and code that holds an ARIntermisionBase reads whichever set the object was built with. As a
 * MonoBehaviour with public fields, all of them are serialized by Unity and can be edited in the
 * Inspector.
 */
using UnityEngine;

[System.Serializable]
public class ARIntermisionBase : MonoBehaviour 
{




	// General Data
	public Rect screenRect;
	public Vector2 screenSize;	

	public Rect baseBackgroundRect;

	/// <summary>
	/// Position and size are kept as separate vectors here, with the margin as its own int, which
	/// is 40 in both subclasses.
	/// </summary>
	public Vector2 baseCancelPosition; 
	public Vector2 baseCancelSize;
	public int baseCancelMargin;
	public int baseTextButtonsMargin;
	public Vector2 baseTextButtonsSize;
	/// <summary>
	/// Map and forge each get an initial position and a separation. In both subclasses the two
	/// initial positions are equal.
	/// </summary>
	public Vector2 baseMapInitialPosition;
	public int baseMapPositionsSeparation;

	public Vector2 baseForgeInitialPosition;
	public int baseForgePositionsSeparation;


	
	//Portraits related
	public Rect portraitsGroupRect;

	
	/// <summary>
	/// Each arrow has a position, a size and a margin Rect. Both subclasses give both arrows the
	/// same 40x38 size and the same (40,20,40,40) margin.
	/// </summary>
	public Vector2 portraitsLeftArrowPosition;
	public Vector2 portraitsLeftArrowSize;
	public Rect portraitsLeftArrowMargin;
	public Vector2 portraitsRightArrowPosition;
	public Vector2 portraitsRightArrowSize;
	public Rect portraitsRightArrowMargin;	
	public int portraitsNivel_separacion;

	public Rect portraitsPersActualTex;

	public Rect portraitsNombrePantalla;
	public Rect portraitsPantallaRetratoNivel;

	// Stats related
	public Rect statsGroupRect;
	public Vector2 atributosTamannoBarra;
	public int atributosSeparacionAltoAtr;
	public int atributosSeparacionAnchoAtr;
	public int atributosSeparacion3First;
	public int atributosSeparacionMejoraAtr;
	public Vector2 atributosTamannoCuadrado;
	public int atributosSeparacionCuadrados;
	public Rect pantallaAtributosClaseRect;
	
	public Rect atributosNombreClase;
	public Rect atributosNombreArma;
	public Rect atributosNombreArmadura;
	public int atributosStartGroupLifeBar;
	public Vector2 atributosLifeOrigin;
	public int atributosLifeWidth;
	public Rect atributosBase;
	public Rect atributosDescripcion;
	public Rect atributosBotonSiguiente;
	public int atributosBotonSiguienteMargin;
	public int atributosRangoY;
	public int atributosMovimientoY;

	//Effects related
		
	public Rect effectsGroupRect;
	public int effectsSeparacionAlto;
	public int effectsSeparacionAncho;
	public int effectsSeparacionTitulo;
	public Rect pantallaEstadosEstados;
	public Rect pantallaEstadosDescripcion;
	public Rect effectsDescripcion;
	public Rect effectsGroupDrawEstado;
	public Vector2 texturasCondicionesSize;
	public int effectsNombreX;
	public Vector2 effectsNombreXSize;
	public Rect pantallaEstadosSinDescripcion;


	
	// Skills related
	
	public Rect skillsGroupRect;
	public int skillsSeparacion;
	public int skillsSeparacionTitulo;
	public Rect pantallaHabilidadesHabilidades;
	public Rect pantallaHabilidadesDescripcion;
	public Rect skillsDescripcion;	
	public Rect skillsbotonSiguienteTex;
	public int skillsbotonSiguienteTexMargin;
	public Rect skillsDrawHabilidades;
	public int skillsBotonDescripcionWidth;
	public int skillsBotonDescripcionHeight;

	
	
	// Forge Related
	
	public Rect forgeGroupRect;
	/// <summary>
	/// In the 960x640 subclass this gap is 60 and the weapon-to-armour gap is 200, while in the
	/// 1024x768 subclass they are 80 and 260.
	/// </summary>
	public int forgeAtriforja_separacion;
	public int forgeSeparacion_arma_armadura;
	public Rect pantallaForjaPuntosForja;
	public Rect pantallaForjaPuntosForjaData;
	public Rect yunqueTexRect;
	public Rect pantallaForjaArma;
	/// <summary>
	/// The Maestria, Destreza and Resistencia rows receive identical rects in each subclass.
	/// </summary>
	public Rect pantallaForjaMaestria;
	public Rect pantallaForjaDestreza;
	public Rect forgeNombreArma;
	public Rect pantallaForjaNivelReducido;
	public Rect botonMenosTex;
	public Rect botonMasTex;
	public int botonMenosMarginWidth;
	public int botonMenosMarginHeight;
	public int botonMasMarginWidth;
	public int botonMasMarginHeight;
	public Rect mejoraTemporalMaestria;
	public Rect pantallaForjaArmadura;
	public Rect pantallaForjaResistencia;
	public Rect forgeNombreArmadura;
	public Rect forgeBarraVacia;
	
	
	//Squad Related
	
	public Rect squadGroupRect;
	public int squadSeparacion;
	
	public int squadSeparacionXPer;
	public int squadSeparacionYPer;
	public Rect pantallaEscuadraSaviorRex;
	public Rect pantallaEscuadraDisponibles;
	public Rect persDisponiblesRect;
	public Rect squadPersonajesRect;
	public Vector2 squadNombrePersonajeSize;

	
	
	// Mission Preview/Menu related
	public Vector2 missionTitlePosition;
	public Vector2 missionTitleSize;
	public int missionHeightSeparation;
	public Vector2 missionStorySize;
	public Vector2 missionVictoryPosition;
	public Vector2 missionConditionsSize;
	
	
	// Tuto A
	//intro parter
	public Rect cintillo_tuto_Rect;
	public Rect titulo_tuto_Rect;
	/// <summary>
	/// The sec_ values are plain ints rather than a Rect. Both subclasses set sec_largo equal to
	/// the 800 banner width and sec_sep to 66.
	/// </summary>
	public int sec_x;
	public int sec_y;
	public int sec_largo;
	public int sec_alto;
	public int sec_sep;

	/// <summary>
	/// Empty and virtual; neither subclass shown overrides it, so calling it on either does
	/// nothing.
	/// </summary>
	public virtual void Main() {}
}
