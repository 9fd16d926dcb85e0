/*
 * Fills the layout fields inherited from ARIntermisionBase with rects, positions and spacings for
 * a 1024 by 640 screen, all in the constructor, so an instance is a fixed table of pixel values.
 * The screen splits into a portraits group on the left and a panel on the right. The stats,
 * effects, skills and squad groups reuse the same right-hand rect, and the forge group sits 20
 * pixels further left with the same size.
 */
using UnityEngine;
using System;
using Rect = UnityEngine.Rect;
using Vector2 = UnityEngine.Vector2;

[Serializable]
public class ARIntermision16x10 : ARIntermisionBase{
	
	public ARIntermision16x10(){
	
	

		// baseBackgroundRect, set just below, uses this same rect, so the background covers the
		// full 1024 by 640 screen.
		screenRect = new Rect(0,0,1024,640);			
		screenSize = new Vector2(1024,640);

	//pantallaIntermision
	
	
	//base:
	baseBackgroundRect = new Rect(0,0,1024,640);
	
	// At x 964, the 50-wide cancel button ends at 1014, ten pixels from the right edge. This
	// matches ARConv16x10's cancel button except for its y of 8 instead of 5.
	baseCancelPosition = new Vector2(964,8);
	baseCancelSize = new Vector2(50,50);
	baseCancelMargin = 40;
	
	baseTextButtonsMargin = 20;
	baseTextButtonsSize = new Vector2(160,40);
	
	
	// Map and forge entries share a start point but step by different separations: 235 for the map
	// and 215 for the forge.
	baseMapInitialPosition = new Vector2(40,20);
	baseMapPositionsSeparation = 235;
	
	baseForgeInitialPosition = new Vector2(40,20);
	baseForgePositionsSeparation = 215;
	
	
	//portraits
	portraitsGroupRect = new Rect(16,84,460,510);
	
	// portraitsGroupRect above ends at x 16+460=476, leaving a 32-pixel gap before the right panel
	// at 508.
	portraitsLeftArrowPosition = new Vector2(30,100);
	portraitsLeftArrowSize = new Vector2(40,38);
	portraitsLeftArrowMargin = new Rect(40,20,40,40);
	
	portraitsRightArrowPosition = new Vector2(408,100);
	portraitsRightArrowSize = new Vector2(40,38);
	portraitsRightArrowMargin = new Rect(40,20,40,40);
	
	portraitsNivel_separacion = 56;
	
	
	portraitsPersActualTex = new Rect(0,60+16,440,440); //BG_SPace adaptado a 4/3
	
	
	portraitsNombrePantalla = new Rect(100,20,200,60);
	portraitsPantallaRetratoNivel = new Rect(270,20,200,60);
	
	
	
	//stats
	statsGroupRect = new Rect(508,80,500,560);
	
	// statsGroupRect above spans x 508 to 508+500=1008 and y 80 to 80+560=640, which is the bottom
	// of the screen.
	atributosTamannoBarra = new Vector2(400,20);
	atributosSeparacionAltoAtr=32;
	atributosSeparacionAnchoAtr=80;
	atributosSeparacion3First=160;
	atributosSeparacionMejoraAtr=40;
	
	atributosTamannoCuadrado = new Vector2(24,24);
	atributosSeparacionCuadrados=30;
	

	pantallaAtributosClaseRect = new Rect(0,20,200,60);
	atributosNombreClase = new Rect(0,20,200,60);
	atributosNombreArma = new Rect(0,20,400,60);
	atributosNombreArmadura = new Rect(0,20,400,60);
	
	
	atributosStartGroupLifeBar = 24;
	atributosLifeOrigin = new Vector2(10,-2);
	atributosLifeWidth = 200;
	atributosBase = new Rect(0,20,200,60);
	
	atributosDescripcion = new Rect(0,30,200+240,200);
	atributosBotonSiguiente= new Rect(400,210,64,60);
	atributosBotonSiguienteMargin = 40;
	
	

	atributosRangoY = 22;
	atributosMovimientoY =22;

	
	
	//effects
	effectsGroupRect = new Rect(508,80,500,560);
	effectsSeparacionAlto = 60;
	effectsSeparacionAncho = 220;
	effectsSeparacionTitulo = 44;
	

	
	pantallaEstadosEstados = new Rect(0,20,200,60);
	pantallaEstadosDescripcion = new Rect(0,320,200,60);
	effectsDescripcion = new Rect(0,320,400,200);
	
	effectsGroupDrawEstado = new Rect(0,20,440,400);
	
	
	
	texturasCondicionesSize = new Vector2(26,26);
	effectsNombreX = 40;
	effectsNombreXSize = new Vector2(220,60);

	pantallaEstadosSinDescripcion = new Rect(0,0,200,60);
	
	
	//skills
	skillsGroupRect = new Rect(508,80,500,560);
	skillsSeparacion = 60;
	skillsSeparacionTitulo = 44;
	
	pantallaHabilidadesHabilidades = new Rect(0,20,200,60);
	pantallaHabilidadesDescripcion = new Rect(0,320,200,60);
	skillsDescripcion = new Rect(0,320,450,300);

	skillsbotonSiguienteTex = new Rect(400,210,64,60);
	skillsbotonSiguienteTexMargin = 40;
	
	skillsDrawHabilidades = new Rect(0,20,400,400);
	skillsBotonDescripcionWidth = 400;
	skillsBotonDescripcionHeight = 60;
	
	
	//forge
	forgeGroupRect = new Rect(488,80,500,560);
	forgeAtriforja_separacion = 60;
	forgeSeparacion_arma_armadura = 200;
	
	//puntos
	pantallaForjaPuntosForja = new Rect(0,20,300,60);
	pantallaForjaPuntosForjaData = new Rect(320,20,200,60);
	yunqueTexRect = new Rect(360, 20, 146, 64);
	
	//maestria
	pantallaForjaArma = new Rect(0,20+72,200,60);
	// Maestria and Destreza share one rect, so they occupy the same place. The same holds for
	// pantallaForjaArma and pantallaForjaArmadura, and for forgeNombreArma and
	// forgeNombreArmadura.
	pantallaForjaMaestria = new Rect(20,20+154,200,60);
	pantallaForjaDestreza = new Rect(20,20+154,200,60);
	forgeNombreArma = new Rect(160,20+72,400,60);
	pantallaForjaNivelReducido  = new Rect(0,128,480,60);
	
	botonMenosTex = new Rect(104,180,26,14);
	botonMasTex = new Rect(460,172,38,40);
	
	botonMenosMarginWidth = 40;
	botonMenosMarginHeight = 30;
	
	botonMasMarginWidth = 40;
	botonMasMarginHeight = 20;
	
	mejoraTemporalMaestria = new Rect(170,172,400,60);

	//resistencia
	pantallaForjaArmadura = new Rect(0,20+72,200,60); 
	pantallaForjaResistencia = new Rect(20,20+154,200,60);
	forgeNombreArmadura = new Rect(160,20+72,400,60);
	forgeBarraVacia = new Rect(0,0,258,36);
	
	
	//Squad
	squadGroupRect = new Rect(508,80,500,560);
	squadSeparacion = 50;
	squadSeparacionXPer = 200;
	squadSeparacionYPer = 90;
	
	pantallaEscuadraSaviorRex = new Rect(0,20,320,60);
	pantallaEscuadraDisponibles = new Rect(0,20+400,320,60);
	
	persDisponiblesRect = new Rect(0,20+400,400,200);
	squadPersonajesRect = new Rect(0,20,400,400);
	squadNombrePersonajeSize = new Vector2(200,60);
	
	
	//Misión
	missionTitlePosition = new Vector2(56,100);
	missionTitleSize = new Vector2(240,60);
	missionHeightSeparation = 40;
	
	missionStorySize = new Vector2(400,900);
	
	// The victory text starts at x 508, the left edge of the stats group rect.
	missionVictoryPosition = new Vector2(508,100);
	missionConditionsSize = new Vector2(440,120);
	
	
	// titulo_tuto_Rect shares this rect's x, y and width and covers its top 120 of 440 rows.
	cintillo_tuto_Rect =  new Rect (0+80,120,832,440);
	titulo_tuto_Rect =  new Rect (80,120,832,120);
	
	//Guardar
	sec_x = 60;
	// sec_y works out to 120 + 40 = 160, and sec_largo matches the 832 width of the tutorial rects
	// above.
	sec_y = 120 + 40;
	sec_largo = 832;
	sec_alto = 80;
	sec_sep = 66;


	
}
}
