/*
 * Sets ARConvBase's layout fields for a 1024 by 768 screen in the constructor. Widths and x values
 * match ARConv16x10. The 128 extra rows move the bottom elements down by the full 128
 * (boc_inicio_y 436+128=564, texto_inicio_y 488+128=616, flecha_inicio_y 540+128=668). The middle
 * elements move by half of that (titulo_inicio_y 210+64=274, cintillo_inicio_y 246+64=310).
 */
using UnityEngine;
using System;

[System.Serializable]
public class ARConv4x3 : ARConvBase{
	
	
	public ARConv4x3(){

		screenRect = new Rect(0,0,1024,768);			
		screenSize = new Vector2(1024,768);

		
		Pprin_ancho = 1024;
		Pprin_alto = 1024;
		Psec_ancho = 640;
		Psec_alto = 640;
		
		
		//textura tips
		tut_imagen_inicio_x = 30;
		tut_imagen_inicio_y = 588;
		tut_imagen_ancho = 140;
		tut_imagen_largo = 140;
		
		//barra
		boc_inicio_x = 0;
		boc_inicio_y = 564;
		boc_ancho = 1024;
		boc_largo = 190;

		//fondo
		fondo_inicio_x = 0;
		fondo_inicio_y = 0;
		fondo_ancho = 1024;
		fondo_largo = 768;


		//titulo
		titulo_inicio_x = 122;
		titulo_inicio_y = 274;
		titulo_ancho = 800;
		titulo_largo = 200;

		cintillo_inicio_x = 0;
		cintillo_inicio_y = 310;
		cintillo_ancho = 1024;
		cintillo_largo = 128;

		//texto
		texto_ancho = 904;
		texto_largo = 140;
		texto_inicio_x = 40;
		texto_inicio_y = 616;
		texto_tutx_extra = 160;
		texto_tuty_extra = 20;
		texto_tut_extra_x_con_imagen = 90;
		texto_tuty_extra_atacar = 20;
		
		//nombre
		nombre_ancho = 400;
		nombre_largo = 100;
		nombre_inicio_x = 20;
		nombre_inicio_y = 570;

		//Personajes
		P1_inicio_x = -432;
		// Both characters' y values move by the same 64 as the title: -230 + 64 = -166.
		P1_inicio_y = -166;
		P2_inicio_x = 432;
		P2_inicio_y = -166;
		
		PD_inicio_x = 384;
		PD_inicio_y = 60;
		PI_inicio_x = -64;
		PI_inicio_y = 60;
		
		P1est_inicio_x = 0;
		P1est_inicio_y = 0;
		P2est_inicio_x = 0;
		P2est_inicio_y = 0;

		//Botón cancelar
		cancelar_x = 964;
		cancelar_y = 8;
		cancelar_escala = 50;
		cancelMargin = 30;


		//flecha F
		flecha_inicio_x = 954;
		flecha_inicio_y = 668;
		flecha_escala = 64;
		
		
		//centro extra
		P1_centro_extra_default = 360;
		P2_centro_extra_default = -360;
		P1_centro_extra_badrim = 150;
		P1_centro_extra_acolitos = 430;
		P1_centro_extra_duelo = 430;

		cintillo_antes_discurso = new Vector2 (-200, -40);
	}

}
