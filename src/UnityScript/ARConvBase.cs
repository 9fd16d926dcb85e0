/*
 * Declares the public, serializable layout data shared by the ARConv classes: a screen rect and
 * size, plus positions, sizes and offsets for each on-screen element. It holds data only and no
 * logic. Each subclass in this document assigns every one of these fields in its constructor, so
 * adding a field here means setting it in all four subclasses.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ARConvBase : MonoBehaviour{
	
	
	
	
	/// <summary>
	/// In every subclass, screenRect starts at 0,0, and its width and height equal screenSize.
	/// </summary>
	public Rect screenRect;
	
	public Vector2 screenSize; //varia en cada pantalla
	
	//datos imágenes
	//principales
	public int Pprin_ancho;
	/// <summary>
	/// The image sizes are whole-pixel ints, while every layout value below is a float.
	/// </summary>
	public int Pprin_alto;
	//secundarios
	public int Psec_ancho;
	public int Psec_alto;
	
	//++++++++++++++++++++++++++++++
	//Referentes al tamaño y posición de los elementos de la pantalla
	//+++++++++++++++++++++++++++++++
	//+++++++++++++++++++++++++++++++
	
	//tips
	//textura
	public float tut_imagen_ancho;
	public float tut_imagen_largo;
	public float tut_imagen_inicio_x;
	public float tut_imagen_inicio_y;
	//barra
	public float boc_ancho;
	public float boc_largo;
	public float boc_inicio_x;
	public float boc_inicio_y;
	
	//Sustituir fondo plano por textura
	public float fondo_inicio_x;
	public float fondo_inicio_y;
	public float fondo_ancho;
	public float fondo_largo;
	
	//Título
	public float titulo_inicio_x;
	public float titulo_inicio_y;
	public float titulo_ancho;
	public float titulo_largo;
	
	public float cintillo_inicio_x;
	public float cintillo_inicio_y;
	public float cintillo_ancho;
	public float cintillo_largo;
	
	//texto
	public float texto_ancho;
	public float texto_largo;
	public float texto_inicio_x;
	public float texto_inicio_y;
	public float texto_tutx_extra;
	public float texto_tuty_extra;
	public float texto_tut_extra_x_con_imagen;
	public float texto_tuty_extra_atacar;
	


	//nombre
	public float nombre_ancho;
	public float nombre_largo;
	public float nombre_inicio_x;
	public float nombre_inicio_y;

	
	//Posiciones personajes
	public float P1_inicio_x;
	/// <summary>
	/// P1_inicio_x is -432 in every subclass and P2_inicio_x is positive, so in the 1024-wide
	/// layouts the two sit mirrored about zero (-432 and 432).
	/// </summary>
	public float P1_inicio_y;
	public float P2_inicio_x;
	public float P2_inicio_y;
	public float PI_inicio_x;
	public float PI_inicio_y;
	public float PD_inicio_x;
	public float PD_inicio_y;
	
	public float P1est_inicio_x;
	public float P1est_inicio_y;
	public float P2est_inicio_x;
	public float P2est_inicio_y;

	//Botón cancelar
	public float cancelar_x;
	public float cancelar_y;
	public float cancelar_escala;
	public float cancelMargin;

	//Botón of
	public float flecha_inicio_x;
	public float flecha_inicio_y;
	public float flecha_escala;

	
	/// <summary>
	/// In every subclass, P2_centro_extra_default is the negative of P1_centro_extra_default (for
	/// example 360 and -360). The other three P1 values have no P2 counterpart.
	/// </summary>
	public float P1_centro_extra_default;
	public float P2_centro_extra_default;
	public float P1_centro_extra_badrim;
	public float P1_centro_extra_acolitos;
	public float P1_centro_extra_duelo;

	
	/// <summary>
	/// Every subclass sets this to the same (-200, -40).
	/// </summary>
	public Vector2 cintillo_antes_discurso;
}
