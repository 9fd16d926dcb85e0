/*
 * Fills the same inherited layout fields as the 960x640 variant, here with numbers for a 1024x768
 * screen, set once in the constructor. Most widths and sizes match that variant. What changes is
 * the group origins, which move right and down, and the vertical gaps, which grow to use the extra
 * 128 pixels of height. As with the other variant, values saved on the component in a scene or
 * prefab replace these constructor defaults when Unity loads it.
 */
using UnityEngine;

[System.Serializable]

// provides the values for the gui data
public class ARIntermision4x3 : ARIntermisionBase 
{

	public ARIntermision4x3()
	{		
		screenRect = new Rect(0,0,1024,768);
		screenSize = new Vector2(1024,768);
		baseBackgroundRect = new Rect (0, 0, 1024, 768);
		// With the 50x50 size, the cancel box spans x 958 to 1008, which is 16 pixels from the
		// 1024 edge.
		baseCancelPosition = new Vector2 (958, 20);
		baseCancelSize = new Vector2 (50, 50);
		baseCancelMargin = 40;
		baseTextButtonsMargin = 20;
		baseTextButtonsSize = new Vector2(160,40);
		baseMapInitialPosition = new Vector2(40,30);
		baseMapPositionsSeparation = 220;
		baseForgeInitialPosition = new Vector2(40,30);
		baseForgePositionsSeparation = 220;
		
		
		
		// Group extremes
		portraitsGroupRect = new Rect(16,94,460,600);
		portraitsLeftArrowPosition = new Vector2(30,110);
		portraitsLeftArrowSize = new Vector2(40,38);
		portraitsLeftArrowMargin = new Rect(40,20,40,40);
		portraitsRightArrowPosition = new Vector2(408,110);
		portraitsRightArrowSize = new Vector2(40,38);
		portraitsRightArrowMargin = new Rect(40,20,40,40);
		portraitsNivel_separacion = 56;
		// The portrait texture starts at x -40, 40 pixels left of its origin, and is 512 square
		// against 440 in the 960x640 variant.
		portraitsPersActualTex = new Rect (-40, 100, 512, 512);
		portraitsNombrePantalla = new Rect(100,20,200,60);
		portraitsPantallaRetratoNivel = new Rect(270,20,200,60);
		

		// The stats group starts at x 508. Stats, effects, skills, forge and squad all use this
		// same rectangle here, unlike the 960x640 variant, where forge sits apart.
		statsGroupRect = new Rect(508,90,520,600);
		atributosTamannoBarra = new Vector2 (400, 20);
		// The row gap is 38 here against 32 at 960x640, while the other attribute sizes are the
		// same.
		atributosSeparacionAltoAtr = 38;
		atributosSeparacionAnchoAtr = 80;
		atributosSeparacion3First = 160;
		atributosSeparacionMejoraAtr = 40;
		atributosTamannoCuadrado = new Vector2 (24, 24);
		atributosSeparacionCuadrados = 30;
		pantallaAtributosClaseRect = new Rect (0, 20, 200, 60);
		atributosNombreClase = new Rect (0, 20, 200, 60);
		atributosNombreArma = new Rect (0, 20, 400, 60);
		atributosNombreArmadura = new Rect (0, 20, 400, 60);
		atributosStartGroupLifeBar = 24;
		atributosLifeOrigin = new Vector2 (10, -2);
		atributosLifeWidth = 200;
		atributosBase = new Rect (0, 20, 200, 60);
		atributosDescripcion = new Rect (0, 30, 440, 200);
		atributosBotonSiguiente = new Rect (400, 210, 64, 60);
		atributosBotonSiguienteMargin = 40;
		atributosRangoY = 22;
		atributosMovimientoY = 22;


		effectsGroupRect = new Rect(508,90,520,600);
		// Effect and skill rows are 10 taller (70 against 60), the title gap is 10 larger (54
		// against 44), and the description blocks move down from y 320 to y 370.
		effectsSeparacionAlto = 70;
		effectsSeparacionAncho = 220;
		effectsSeparacionTitulo = 54;
		pantallaEstadosEstados = new Rect (0, 20, 200, 60);
		pantallaEstadosDescripcion = new Rect (0, 370, 200, 60);
		effectsDescripcion = new Rect (0, 370, 400, 200);
		effectsGroupDrawEstado = new Rect (0, 20, 440, 400);
		texturasCondicionesSize = new Vector2 (26, 26);
		effectsNombreX = 40;
		effectsNombreXSize = new Vector2 (220, 60);
		pantallaEstadosSinDescripcion = new Rect(0, 0, 200, 60);
		
		
		skillsGroupRect = new Rect(508,90,520,600);
		skillsSeparacion = 70;
		skillsSeparacionTitulo = 54;
		pantallaHabilidadesHabilidades = new Rect (0, 20, 200, 60);
		pantallaHabilidadesDescripcion = new Rect (0, 370, 200, 60);
		skillsDescripcion = new Rect (0, 370, 450, 300);
		skillsbotonSiguienteTex = new Rect (400, 210, 64, 60);
		skillsbotonSiguienteTexMargin = 40;
		skillsDrawHabilidades = new Rect (0, 20, 400, 400);
		skillsBotonDescripcionWidth = 400;
		skillsBotonDescripcionHeight = 60;

		
		forgeGroupRect = new Rect(508,90,520,600);
		
		forgeAtriforja_separacion = 80;
		
		forgeSeparacion_arma_armadura = 260;
		
		pantallaForjaPuntosForja = new Rect(0,20,300,60);
		pantallaForjaPuntosForjaData =  new Rect(320,20,200,60);
		yunqueTexRect =  new Rect(360,20,146,64);
		pantallaForjaArma = new Rect(0,92,200,60);
		// These forge rows move down by 20 against the 960x640 variant (174 to 194, 180 to 200,
		// 172 to 192), while the headers and names at y 92 stay put.
		pantallaForjaMaestria = new Rect (20, 194, 200, 60);
		pantallaForjaDestreza =new Rect (20, 194, 200, 60);
		forgeNombreArma=new Rect (160, 92, 400, 60);
		pantallaForjaNivelReducido = new Rect (0, 138, 480, 60);
		botonMenosTex = new Rect (104, 200, 26, 14);
		botonMasTex = new Rect (460, 192, 38, 40);
		botonMenosMarginWidth = 40;
		botonMenosMarginHeight = 30;
		botonMasMarginWidth = 40;
		botonMasMarginHeight = 20;
		mejoraTemporalMaestria = new Rect (170, 192, 400, 60);
		pantallaForjaArmadura = new Rect (0, 92, 200, 60);
		pantallaForjaResistencia = new Rect (20, 194, 200, 60);
		forgeNombreArmadura = new Rect (160, 92, 400, 60);
		forgeBarraVacia = new Rect (0, 0, 258, 36);
		
		squadGroupRect = new Rect (508, 90, 520, 600);
		squadSeparacion = 60;
		squadSeparacionXPer = 220;
		squadSeparacionYPer = 90;
		
		pantallaEscuadraSaviorRex = new Rect (0, 20, 320, 60);
		pantallaEscuadraDisponibles = new Rect (0, 440, 320, 60);
		persDisponiblesRect = new Rect (0, 440, 400, 200);
		squadPersonajesRect = new Rect (0, 20, 400, 400);
		squadNombrePersonajeSize = new Vector2(200,60);

		missionTitlePosition = new Vector2(56,110);
		missionTitleSize = new Vector2(240,60);
		missionHeightSeparation = 50;
		missionStorySize = new Vector2(400,900);
		// The victory conditions start at x 508, the same x as the shared group rectangle above.
		missionVictoryPosition = new Vector2(508,110);
		missionConditionsSize = new Vector2(440,120);
		
		// 112 pixels on each side of the 800-wide banner centre it in 1024. sec_x below stays 20
		// pixels left of it, at 92.
		cintillo_tuto_Rect=new Rect(112,120,800,440);
		titulo_tuto_Rect=new Rect(112,120,800,120);
		
		sec_x=92;
		sec_y=160;
		sec_largo=800;
		sec_alto=80;
		sec_sep=66;
		
		
	}
}
