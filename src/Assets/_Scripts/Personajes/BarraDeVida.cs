using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class BarraDeVida : MonoBehaviour {
	// Game camera
	public Camera cam = null;

	// Health bar target
	public Personaje personaje;
	// Health bar X screen location
	public Vector3 posicion;
	// Health bar current health
	public float porcentaje;
	// The texture of the health bar
	public Texture2D barraLlena;
	// The texture of the efects bar
	public Texture2D barraEfectos;
	// Offset
	public Vector3 offset = new Vector3(0, 0, 0);
	// Caja de las barras
	public Vector2 tamannoVacia;
	public Vector2 tamannoLlena;
	public Vector2 tamannoEfectos;
	// Posición defensiva
	private Texture2D textPosicionDef = null;
	private bool showPosicionDef = false;
	// Boss
	private Texture2D isBossTex = null;
	private bool isBoss;
	// DonAnima
	private Texture2D hasAnimaTex = null;
	private bool hasAnima;
	//Efectos
	private Array efectosActivos = new Array();
	private bool hayEfectos;
	private Vector3 _scale;
	private Matrix4x4 _aspectMatrix;
	private AROtrosBase _aspectRatioOtros;
	
	// Use this for initialization
	public virtual void Start() {
		// Aspect values and the camera are read once here, and OnGUI uses these cached copies.
		_scale = Managers.Aspect().GetScale();
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioOtros = Managers.Aspect().GetOtrosAspectRatio();
		tamannoVacia = _aspectRatioOtros.vidaTamannoVacia;
		tamannoLlena = _aspectRatioOtros.vidaTamannoLlena;
		tamannoEfectos = _aspectRatioOtros.vidaTamannoEfectos;
		cam = Camera.main;
	}
	
	// GUI Update
	public virtual void OnGUI () {
		GUI.matrix = _aspectMatrix;
		GUI.depth = 30;
		//Poner la barra en su posición sobre el personaje. Hay que darle la vuelta al eje Y, porque en coordenadas de pantalla las Y van de abajo a arriba,
		//pero GUI las toma de arriba a abajo para dibujar
		posicion = cam.WorldToScreenPoint(transform.position + offset);
		// Divides by the scale to turn screen pixels into the units of _aspectMatrix, so they can
		// be compared with screenSize.
		posicion = new Vector2(posicion.x / _scale.x, posicion.y / _scale.y);
		// Nothing is drawn when the anchor point projects outside the visible area.
		if (posicion.x >= 0 && posicion.x <= _aspectRatioOtros.screenSize.x && posicion.y >= 0 && posicion.y <= _aspectRatioOtros.screenSize.y) {
		
			// Moves the bar down by (screenSize.y - posicion.y) / 16. For example, with
			// screenSize.y 768 and posicion.y 400, 48 - 25 = 23, so posicion.y becomes 377. The
			// shift is largest near the bottom of the screen and zero at the top.
			posicion.y = posicion.y - (((_aspectRatioOtros.screenSize.y / 16) - posicion.y / 16));
			//Dibujar barra efectos
			if (hayEfectos)
				GUI.DrawTexture(new Rect(posicion.x - (tamannoEfectos.x / 2), _aspectRatioOtros.screenSize.y - posicion.y - (tamannoEfectos.y / 2), tamannoEfectos.x, tamannoEfectos.y), barraEfectos);
			//Dibujar caja de vida externa
			GUI.BeginGroup(new Rect(posicion.x - (tamannoVacia.x / 2), _aspectRatioOtros.screenSize.y - posicion.y - (tamannoVacia.y / 2), tamannoVacia.x, tamannoVacia.y));
			//Dibujar caja de vida negra
			GUI.color = new Color(0, 0, 0, 1);
			// The black tint turns the full texture into the dark background box. White is
			// restored next so later textures are drawn untinted.
			GUI.DrawTexture(new Rect(0, 0, tamannoVacia.x, tamannoVacia.y), barraLlena);
			GUI.color = new Color(1, 1, 1, 1);
			//Dibujar caja de vida interior
			GUI.BeginGroup(new Rect(2, 2, tamannoLlena.x * porcentaje, tamannoLlena.y));
			GUI.DrawTexture(new Rect(0, 0, tamannoLlena.x, tamannoLlena.y), barraLlena);
			// Groups close in reverse order of opening. Every BeginGroup needs its EndGroup.
			GUI.EndGroup();
			GUI.EndGroup();
			//Añadir elementos a la barra de izquierda a derecha, usando una variable para calcular el espacio necesario en orden de prioridad
			int numElementosExtra = 0;
			//Posición defensiva, siempre primer lugar - siguiente elemento a la izquierda
			if (showPosicionDef) {
				numElementosExtra++;
				GUI.DrawTexture(new Rect(posicion.x - (tamannoVacia.x / 2) - _aspectRatioOtros.vidaPosDefensiva, _aspectRatioOtros.screenSize.y - posicion.y - (_aspectRatioOtros.vidaPosDefensiva / 2), _aspectRatioOtros.vidaPosDefensiva, _aspectRatioOtros.vidaPosDefensiva), textPosicionDef);
			}
			//DonAnima, siempre segundo lugar - siguiente elemento a la izquierda
			if (hasAnima) {
				// The anima icon sits one slot left of the bar, or two slots when the defensive
				// icon already took the first slot.
				int xDonAnima = -_aspectRatioOtros.vidaAnima;
				if (numElementosExtra == 1)
					xDonAnima -= _aspectRatioOtros.vidaAnima;
				GUI.DrawTexture(new Rect(posicion.x - (tamannoVacia.x / 2) + xDonAnima, _aspectRatioOtros.screenSize.y - posicion.y - (_aspectRatioOtros.vidaAnima / 2), _aspectRatioOtros.vidaAnima, _aspectRatioOtros.vidaAnima), hasAnimaTex);
			}
			// The boss icon always uses the first slot and ignores numElementosExtra.
			if (isBoss)
				GUI.DrawTexture(new Rect(posicion.x - (tamannoVacia.x / 2) - _aspectRatioOtros.vidaBoss, _aspectRatioOtros.screenSize.y - posicion.y - (_aspectRatioOtros.vidaBoss / 2), _aspectRatioOtros.vidaBoss, _aspectRatioOtros.vidaBoss), isBossTex);
		}
	}

	// Update this barHP with the values from the selected Personaje(s)
	public virtual void establecerPersonaje(Personaje pers) {
		personaje = pers;
		// PNJ bars are red, and only JEFE gets the target icon. Every other character is green and
		// loads the dodge or protect icon by class type, matching Personaje.SetPosicionDefensa.
		if (personaje.tipoCasilla == ETipoCasilla.PNJ) {
			barraLlena = ImageManager.LoadImage("TexEscenario/Vidas/Vida_roja");
			if (personaje.grado == EGradoMilitar.JEFE) {
				isBoss = true;
				isBossTex = ImageManager.LoadImage("TexEscenario/Otros/Objetivo");
			}
		}
		else {
			barraLlena = ImageManager.LoadImage("TexEscenario/Vidas/Vida_verde");
			if (pers.tipoClase == ETipoClase.OFENSIVA)
				textPosicionDef = ImageManager.LoadImage("TexEscenario/Otros/PosEsquivar");
			else
				textPosicionDef = ImageManager.LoadImage("TexEscenario/Otros/PosProteger");
		}
		barraEfectos = ImageManager.LoadImage("TexEscenario/Vidas/Vida_efectos");
		hasAnimaTex = ImageManager.LoadImage("TexEscenario/Otros/IconoAnima");
		// Health fraction used as the inner width factor. For example, 30 of 40 gives 0.75.
		porcentaje = UnityBuiltins.parseFloat(personaje.vitalidadActual) / personaje.vitalidad;
	}

	public virtual void actualizarVida() {
		// The fraction is only refreshed here, so call this after vitalidadActual changes. OnGUI
		// never recomputes it.
		porcentaje = UnityBuiltins.parseFloat(personaje.vitalidadActual) / personaje.vitalidad;
	}

	public virtual void OnDisable () {
	}

	public virtual void SetPosicionDefensa () {
		showPosicionDef = true;
	}

	public virtual void ResetPosicionDefensa () {
		showPosicionDef = false;
	}

	public virtual void SetDonAnima () {
		hasAnima = true;
	}

	public virtual void AgregarCondicionVisual (E_CONDICION condicion) {
		// Each call pushes one entry. The effects bar stays visible while any entry remains.
		efectosActivos.push(condicion);
		hayEfectos = true;
	}

	public virtual void RemoverCondicionVisual (E_CONDICION condicion) {
		efectosActivos.remove(condicion);
		// hayEfectos clears only once the list is empty.
		if (efectosActivos.length == 0)
			hayEfectos = false;
	}
}
