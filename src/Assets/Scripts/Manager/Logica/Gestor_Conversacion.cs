using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class Gestor_Conversacion : UnityEngine.MonoBehaviour
{
	private UnityEngine.Matrix4x4 _aspectMatrix;

	private ARConvBase _aspectRatio;

	public string escenaActual;

	public int fraseActual;

	public UnityEngine.GUISkin guiSkin1;

	public UnityEngine.GUISkin guiSkin2;

	public UnityEngine.GUISkin guiSkin3;

	public UnityEngine.GUISkin guiSkinT;

	public UnityEngine.Texture2D fondo;

	private UnityEngine.Texture2D cintillo;

	private UnityEngine.Texture2D imagen_mover;

	private UnityEngine.Texture2D imagen_atacar;

	private UnityEngine.Texture2D imagen_defensa;

	private UnityEngine.Texture2D imagen_turno;

	private bool loaded_tutorial;

	public string dr;

	public bool inicio;

	private UnityEngine.Texture2D bocadillo;

	public UnityEngine.Texture2D personaje1;

	public UnityEngine.Texture2D personaje2;

	public UnityEngine.Texture2D personajeI;

	public UnityEngine.Texture2D personajeD;

	public UnityEngine.Texture2D per1_estado;

	public UnityEngine.Texture2D per2_estado;

	public float P1_centro_extra;

	public float P2_centro_extra;

	public bool bper1;

	public bool bper2;

	public bool importante;

	private UnityEngine.Texture2D cancelar;

	public bool SegI;

	public bool SegD;

	private UnityEngine.Texture2D flecha;

	public float alpha_total;

	public float tiempo;

	public float tiempo2;

	public float tiempo3;

	public float cont;

	public float tinicio;

	public int sel_per;

	public int atras;

	public int siguiente;

	public string lado;

	public Hashtable listaEstados;

	public Hashtable listaPersonajes;

	public Hashtable listaComentarios;

	public Hashtable listaFondos;

	public Hashtable listaPosicion;

	public Hashtable listaDetras;

	public Hashtable listaEstadoD;

	public bool rahal;

	public int salida;

	public int interrupcion;

	public bool gui;

	public bool prueba;

	public bool fundido;

	public float oscuridad;

	public bool batalla;

	public bool discurso;

	private int numEscenaPrueba;

	private string CalcularEscenaPrueba(int numPrueba)
	{
		return CalcularEscenaPrueba2(numPrueba);
	}

	private string CalcularEscenaPrueba2(int numPrueba)
	{
		int indice = 0;
		System.Collections.IEnumerator enumerator = UnityScript.Lang
			.UnityRuntimeServices.GetEnumerator(listaPosicion.Keys);
		while (enumerator.MoveNext())
		{
			string escena = (string)enumerator.Current;
			if (indice == numPrueba)
			{
				return escena;
			}
			indice++;
		}
		return null;
	}

	private void PonerAPuntoEscena()
	{
		if (!prueba)
		{
			escenaActual = Managers.Loader().EscenaConversacion();
		}
		else
		{
			escenaActual = CalcularEscenaPrueba(
				numEscenaPrueba
			);
		}
		fraseActual = -1;
		gui = true;
		cont = UnityEngine.Time.time;
		tinicio = 0;
		alpha_total = 0;
		inicio = true;
		tiempo = 120;
		tiempo2 = 40;
		tiempo3 = 2;
		ImportanciaEscena();
		Managers.Audio().PlayConversacion(escenaActual);
		if (
			(
				escenaActual == "Devastacion"
				|| (
					escenaActual == "Sin_retorno"
					|| escenaActual == "El_contrato"
				)
			)
		)
		{
			UnityEngine.GameObject estadoPartidaGO
				= UnityEngine.GameObject.Find("EstadoPartida");
			if (estadoPartidaGO == null)
			{
				estadoPartidaGO = UnityEngine.GameObject.Find(
					"EstadoPartida(Clone)"
				);
			}
			EstadoPartida estadoPartida
				= estadoPartidaGO.GetComponent<EstadoPartida>();
			if (estadoPartida.rahalReclutado)
			{
				rahal = true;
			}
			else
			{
				rahal = false;
			}
		}
		else
		{
			rahal = true;
		}
		UnityEngine.Resources.UnloadUnusedAssets();
	}

	public virtual void Awake()
	{
		PonerAPuntoEscena();
	}

	public virtual void Start()
	{
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatio = Managers.Aspect().GetConvAspectRatio();
		SegI = false;
		SegD = false;
		bper1 = false;
		bper2 = false;
		atras = 0;
		P1_centro_extra = _aspectRatio.P1_centro_extra_default;
		P2_centro_extra = _aspectRatio.P2_centro_extra_default;
		salida = 0;
		interrupcion = 0;
		fundido = false;
		oscuridad = 0;
		batalla = false;
		discurso = false;
		bocadillo = ImageManager.LoadImage(
			"TexConversacion/GraficosConversacion/cajatexto"
		);
		cintillo = ImageManager.LoadImage(
			"TexConversacion/GraficosConversacion/cintillo_mapas"
		);
		flecha = ImageManager.LoadImage(
			"TexConversacion/GraficosConversacion/flecha"
		);
		cancelar = ImageManager.LoadImage("Common/x");
	}

	private void LoadTutorialImages()
	{
		loaded_tutorial = true;
		imagen_mover = ImageManager.LoadImage(
			"TexConversacion/GraficosConversacion/caminar"
		);
		imagen_atacar = ImageManager.LoadImage(
			"TexConversacion/GraficosConversacion/atacar"
		);
		imagen_defensa = ImageManager.LoadImage(
			"TexConversacion/GraficosConversacion/defensa"
		);
		imagen_turno = ImageManager.LoadImage(
			"TexConversacion/GraficosConversacion/newTurn"
		);
	}

	public virtual void SiguienteConversacion()
	{
		PonerAPuntoEscena();
	}

	public virtual void recibePosiciones(Hashtable _lista)
	{
		listaPosicion = _lista;
	}

	public virtual void recibeFondos(Hashtable _lista)
	{
		listaFondos = _lista;
	}

	public virtual void recibeEstados(Hashtable _lista)
	{
		listaEstados = _lista;
	}

	public virtual void recibeComentarios(Hashtable _lista)
	{
		listaComentarios = _lista;
	}

	public virtual void recibePersonajes(Hashtable _lista)
	{
		listaPersonajes = _lista;
	}

	public virtual void recibeDetras(Hashtable _lista)
	{
		listaDetras = _lista;
	}

	public virtual void recibeEstadoD(Hashtable _lista)
	{
		listaEstadoD = _lista;
	}

	public virtual void listado_General()
	{
		for (int i = 0; i < listaEstados.Count; i++)
		{
			ArrayList posiciones = listaPosicion[i] as ArrayList;
			ArrayList fondos = listaFondos[i] as ArrayList;
			ArrayList estados = listaEstados[i] as ArrayList;
			ArrayList personajes = listaPersonajes[i] as ArrayList;
			ArrayList comentarios = listaComentarios[i] as ArrayList;
			ArrayList detras = listaDetras[i] as ArrayList;
			ArrayList estadosDetras = listaEstadoD[i] as ArrayList;
		}
	}

	public virtual void Charla()
	{
		fraseActual++;
		ArrayList posiciones = listaPosicion[escenaActual] as ArrayList;
		ArrayList estados = listaEstados[escenaActual] as ArrayList;
		ArrayList personajes = listaPersonajes[escenaActual] as ArrayList;
		ArrayList detras = listaDetras[escenaActual] as ArrayList;
		ArrayList estadosDetras = listaEstadoD[escenaActual] as ArrayList;
		if (
			!rahal
			&& (
				fraseActual < posiciones.Count
				&& Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
					personajes[fraseActual],
					"Rahal"
				)
			)
		)
		{
			fraseActual++;
		}
		if (fraseActual < posiciones.Count)
		{
			Selector(
				(string)detras[fraseActual],
				(string)estadosDetras[fraseActual],
				(string)posiciones[fraseActual],
				"secundario"
			);
			Selector(
				(string)personajes[fraseActual],
				(string)estados[fraseActual],
				(string)posiciones[fraseActual],
				"principal"
			);
		}
		else
		{
			FinConversacion();
		}
		if (fraseActual == posiciones.Count - 1 && !discurso)
		{
			salida = 1;
			tinicio = UnityEngine.Time.time;
		}
		if (interrupcion == 2)
		{
			interrupcion = 0;
		}
	}

	public virtual void FinConversacion()
	{
		sel_per = 1;
		personajeI = null;
		personajeD = null;
		tinicio = UnityEngine.Time.time;
		salida = 0;
		alpha_total = 0;
		interrupcion = 0;
		if (!prueba)
		{
			FlujoHistoria.FinDeConversacion(escenaActual);
		}
		else
		{
			numEscenaPrueba = (numEscenaPrueba + 1) % listaPosicion.Count;
			fraseActual = -1;
			escenaActual = CalcularEscenaPrueba(
				numEscenaPrueba
			);
			UnityEngine.Resources.UnloadUnusedAssets();
		}
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.matrix = _aspectMatrix;
		UnityEngine.GUI.skin = guiSkin1;
		UnityEngine.GUI.color = UnityEngine.Color.white;
		if (fraseActual < 0)
		{
			Charla();
		}
		ArrayList posiciones = listaPosicion[escenaActual] as ArrayList;
		ArrayList fondos = listaFondos[escenaActual] as ArrayList;
		ArrayList estados = listaEstados[escenaActual] as ArrayList;
		ArrayList personajes = listaPersonajes[escenaActual] as ArrayList;
		ArrayList comentarios = listaComentarios[escenaActual] as ArrayList;
		ArrayList detras = listaDetras[escenaActual] as ArrayList;
		ArrayList estadosDetras = listaEstadoD[escenaActual] as ArrayList;
		if (fraseActual >= personajes.Count)
		{
			fraseActual = personajes.Count - 1;
		}
		Escenario((string)fondos[fraseActual]);
		if (inicio)
		{
			UnityEngine.GUI.skin = guiSkin2;
			string titulo = (string)fondos[fraseActual];
			if (titulo == "Batalla")
			{
				batalla = true;
				discurso = false;
			}
			else if (titulo == "Discurso")
			{
				discurso = true;
				batalla = false;
			}
			else
			{
				batalla = false;
				discurso = false;
			}
			if (!batalla && !discurso)
			{
				if (
					titulo != "La partida"
					&& titulo != "La apuesta"
					&& titulo != "El contrato"
					&& titulo != "La novia"
					&& titulo != "El novio"
					&& titulo != "La boda"
					&& titulo != "El descanso"
					&& titulo != "Castigo capital"
					&& titulo != "Corona solar"
					&& titulo != "The farewell"
					&& titulo != "The bet"
					&& titulo != "The contract"
					&& titulo != "The bride"
					&& titulo != "The groom"
					&& titulo != "The wedding"
					&& titulo != "Rest in peace"
					&& titulo != "Forja de almas"
					&& titulo != "Santuario sagrado"
					&& titulo != "Juicio"
					&& titulo != "Ejecucion"
					&& titulo != "Asesinato"
					&& titulo != "Vision"
					&& titulo != "Emboscada"
					&& titulo != "Providencia"
					&& titulo != "Sorpresa"
					&& titulo != "conductor"
					&& titulo != "helicoptero"
					&& titulo != "juego"
					&& titulo != "hoguera"
				)
				{
					UnityEngine.GUI.DrawTexture(
						new UnityEngine.Rect(
							_aspectRatio.fondo_inicio_x,
							_aspectRatio.fondo_inicio_y,
							_aspectRatio.fondo_ancho,
							_aspectRatio.fondo_largo
						),
						fondo
					);
				}
				else
				{
					UnityEngine.GUI.color = UnityEngine.Color.black;
					UnityEngine.GUI.DrawTexture(
						new UnityEngine.Rect(
							_aspectRatio.fondo_inicio_x,
							_aspectRatio.fondo_inicio_y,
							_aspectRatio.fondo_ancho,
							_aspectRatio.fondo_largo
						),
						fondo
					);
				}
				UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, 0.7f);
				UnityEngine.GUI.DrawTexture(
					new UnityEngine.Rect(
						_aspectRatio.cintillo_inicio_x,
						_aspectRatio.cintillo_inicio_y,
						_aspectRatio.cintillo_ancho,
						_aspectRatio.cintillo_largo
					),
					cintillo
				);
				UnityEngine.GUI.color = UnityEngine.Color.white;
				UnityEngine.GUI.Label(
					new UnityEngine.Rect(
						_aspectRatio.titulo_inicio_x,
						_aspectRatio.titulo_inicio_y,
						_aspectRatio.titulo_ancho,
						_aspectRatio.titulo_largo
					),
					titulo
				);
			}
			else if (batalla)
			{
				Selector(
					(string)personajes[fraseActual],
					(string)estados[fraseActual],
					(string)posiciones[fraseActual],
					"principal"
				);
				Selector(
					(string)personajes[fraseActual + 1],
					(string)estados[fraseActual + 1],
					(string)posiciones[fraseActual + 1],
					"principal"
				);
				inicio = false;
			}
			else
			{
				Selector(
					(string)personajes[fraseActual],
					(string)estados[fraseActual],
					(string)posiciones[fraseActual],
					"principal"
				);
				inicio = false;
				Charla();
			}
		}
		else
		{
			if (
				(!batalla && !discurso)
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Castigo capital")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Corona solar")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Forja de almas")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Santuario sagrado")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Juicio")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Ejecucion")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Asesinato")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Vision")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Sorpresa")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Emboscada")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Providencia")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "conductor")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "helicoptero")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "juego")
				|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "hoguera")
			)
			{
				UnityEngine.GUI.DrawTexture(
					new UnityEngine.Rect(
						_aspectRatio.fondo_inicio_x,
						_aspectRatio.fondo_inicio_y,
						_aspectRatio.fondo_ancho,
						_aspectRatio.fondo_largo
					),
					fondo
				);
			}
			else if (batalla || discurso)
			{
				UnityEngine.GUI.color = UnityEngine.Color.white;
				UnityEngine.GUI.DrawTexture(
					new UnityEngine.Rect(
						_aspectRatio.cintillo_antes_discurso.x,
						_aspectRatio.cintillo_antes_discurso.y,
						_aspectRatio.screenSize.x,
						_aspectRatio.screenSize.y
					),
					cintillo
				);
			}
			if (discurso)
			{
				UnityEngine.GUI.color = UnityEngine.Color.white;
				Selector(
					(string)personajes[fraseActual],
					(string)estados[fraseActual],
					(string)posiciones[fraseActual],
					"principal"
				);
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[fraseActual], "izquierda"))
				{
					UnityEngine.GUI.DrawTexture(
						new UnityEngine.Rect(
							_aspectRatio.P1_inicio_x,
							_aspectRatio.P1_inicio_y,
							_aspectRatio.Pprin_ancho,
							_aspectRatio.Pprin_alto
						),
						personaje1
					);
				}
				else
				{
					UnityEngine.GUI.DrawTexture(
						new UnityEngine.Rect(
							_aspectRatio.P2_inicio_x + _aspectRatio.Pprin_ancho,
							_aspectRatio.P2_inicio_y,
							0f - _aspectRatio.Pprin_ancho,
							_aspectRatio.Pprin_alto
						),
						personaje2
					);
				}
			}
			else if (
				!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "La partida")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "La apuesta")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "El contrato")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "La novia")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "El novio")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "La boda")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "El descanso")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Castigo capital")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Corona solar")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "The farewell")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "The bet")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "The contract")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "The bride")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "The groom")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "The wedding")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Rest in peace")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Forja de almas")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Santuario sagrado")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Juicio")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Ejecucion")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Asesinato")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Vision")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Sorpresa")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Emboscada")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "Providencia")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Tutorial")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "conductor")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "helicoptero")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "juego")
				&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(fondos[fraseActual], "hoguera")
			)
			{
				if (fraseActual == 0)
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[fraseActual], "centro"))
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "desconocido"))
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
						}
						else
						{
							UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, alpha_total);
						}
						if (
							Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Heraldo")
							|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Herald")
						)
						{
							P1_centro_extra
								= _aspectRatio.P1_centro_extra_badrim;
						}
						else
						{
							P1_centro_extra
								= _aspectRatio.P1_centro_extra_default;
						}
						lado = "izquierda";
						siguiente = fraseActual + 1;
						while (siguiente < posiciones.Count)
						{
							if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[siguiente], "izquierda"))
							{
								lado = "derecha";
								break;
							}
							if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[siguiente], "derecha"))
							{
								lado = "izquierda";
								break;
							}
							siguiente++;
						}
						if (lado == "izquierda")
						{
							Selector(
								(string)personajes[fraseActual],
								(string)estados[fraseActual],
								"izquierda",
								"principal"
							);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.P1_inicio_x + P1_centro_extra,
									_aspectRatio.P1_inicio_y,
									_aspectRatio.Pprin_ancho,
									_aspectRatio.Pprin_alto
								),
								personaje1
							);
						}
						else
						{
							Selector(
								(string)personajes[fraseActual],
								(string)estados[fraseActual],
								"derecha",
								"principal"
							);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.P2_inicio_x
									+ _aspectRatio.Pprin_ancho
									+ P2_centro_extra,
									_aspectRatio.P2_inicio_y,
									0f - _aspectRatio.Pprin_ancho,
									_aspectRatio.Pprin_alto
								),
								personaje2
							);
						}
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[fraseActual], "izquierda"))
					{
						Selector(
							(string)detras[fraseActual],
							(string)estadosDetras[fraseActual],
							(string)posiciones[fraseActual],
							"secundario"
						);
						if (SegI)
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.PI_inicio_x,
									_aspectRatio.PI_inicio_y,
									_aspectRatio.Psec_ancho,
									_aspectRatio.Psec_alto
								),
								personajeI
							);
						}
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "desconocido"))
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
						}
						else
						{
							UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, alpha_total);
						}
						UnityEngine.GUI.DrawTexture(
							new UnityEngine.Rect(
								_aspectRatio.P1_inicio_x,
								_aspectRatio.P1_inicio_y,
								_aspectRatio.Pprin_ancho,
								_aspectRatio.Pprin_alto
							),
							personaje1
						);
						Selector(
							(string)detras[fraseActual + 1],
							(string)estadosDetras[fraseActual + 1],
							(string)posiciones[fraseActual + 1],
							"secundario"
						);
						if (SegD)
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.PD_inicio_x + _aspectRatio.Psec_ancho,
									_aspectRatio.PD_inicio_y,
									0f - _aspectRatio.Psec_ancho,
									_aspectRatio.Psec_alto
								),
								personajeD
							);
						}
						Selector(
							(string)personajes[fraseActual + 1],
							(string)estados[fraseActual + 1],
							(string)posiciones[fraseActual + 1],
							"principal"
						);
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual + 1], "desconocido"))
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
						}
						else
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
						}
						UnityEngine.GUI.DrawTexture(
							new UnityEngine.Rect(
								_aspectRatio.P2_inicio_x + _aspectRatio.Pprin_ancho,
								_aspectRatio.P2_inicio_y,
								0f - _aspectRatio.Pprin_ancho,
								_aspectRatio.Pprin_alto
							),
							personaje2
						);
					}
					else
					{
						Selector(
							(string)detras[fraseActual],
							(string)estadosDetras[fraseActual],
							(string)posiciones[fraseActual],
							"secundario"
						);
						if (SegD)
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.PD_inicio_x + _aspectRatio.Psec_ancho,
									_aspectRatio.PD_inicio_y,
									0f - _aspectRatio.Psec_ancho,
									_aspectRatio.Psec_alto
								),
								personajeD
							);
						}
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "desconocido"))
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
						}
						else
						{
							UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, alpha_total);
						}
						UnityEngine.GUI.DrawTexture(
							new UnityEngine.Rect(
								_aspectRatio.P2_inicio_x + _aspectRatio.Pprin_ancho,
								_aspectRatio.P2_inicio_y,
								0f - _aspectRatio.Pprin_ancho,
								_aspectRatio.Pprin_alto
							),
							personaje2
						);
						Selector(
							(string)detras[fraseActual + 1],
							(string)estadosDetras[fraseActual + 1],
							(string)posiciones[fraseActual + 1],
							"secundario"
						);
						if (SegI)
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.PI_inicio_x,
									_aspectRatio.PI_inicio_y,
									_aspectRatio.Psec_ancho,
									_aspectRatio.Psec_alto
								),
								personajeI
							);
						}
						Selector(
							(string)personajes[fraseActual + 1],
							(string)estados[fraseActual + 1],
							(string)posiciones[fraseActual + 1],
							"principal"
						);
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual + 1], "desconocido"))
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
						}
						else
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
						}
						UnityEngine.GUI.DrawTexture(
							new UnityEngine.Rect(
								_aspectRatio.P1_inicio_x,
								_aspectRatio.P1_inicio_y,
								_aspectRatio.Pprin_ancho,
								_aspectRatio.Pprin_alto
							),
							personaje1
						);
					}
				}
				else
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "flashback"))
					{
						fundido = true;
						tinicio = UnityEngine.Time.time;
					}
					else
					{
						fundido = false;
					}
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[fraseActual], "centro"))
					{
						if (
							!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[fraseActual - 1], "centro")
							&& interrupcion == 0
						)
						{
							interrupcion = 1;
							alpha_total = 0;
							tinicio = UnityEngine.Time.time;
						}
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "desconocido"))
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
						}
						else
						{
							UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, alpha_total);
						}
						Selector(
							(string)personajes[fraseActual],
							(string)estados[fraseActual],
							"izquierda",
							"principal"
						);
						if (
							Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Acolitos")
							|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Acolytes")
						)
						{
							P1_centro_extra
								= _aspectRatio.P1_centro_extra_acolitos;
						}
						else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Duelo"))
						{
							P1_centro_extra
								= _aspectRatio.P1_centro_extra_duelo;
						}
						else if (
							Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Heraldo")
							|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Herald")
						)
						{
							P1_centro_extra
								= _aspectRatio.P1_centro_extra_badrim;
						}
						else
						{
							P1_centro_extra
								= _aspectRatio.P1_centro_extra_default;
						}
						lado = "izquierda";
						siguiente = fraseActual + 1;
						while (siguiente < posiciones.Count)
						{
							if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[siguiente], "izquierda"))
							{
								lado = "derecha";
								break;
							}
							if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[siguiente], "derecha"))
							{
								lado = "izquierda";
								break;
							}
							siguiente++;
						}
						if (lado == "izquierda")
						{
							Selector(
								(string)personajes[fraseActual],
								(string)estados[fraseActual],
								"izquierda",
								"principal"
							);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.P1_inicio_x + P1_centro_extra,
									_aspectRatio.P1_inicio_y,
									_aspectRatio.Pprin_ancho,
									_aspectRatio.Pprin_alto
								),
								personaje1
							);
						}
						else
						{
							Selector(
								(string)personajes[fraseActual],
								(string)estados[fraseActual],
								"derecha",
								"principal"
							);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.P2_inicio_x
									+ _aspectRatio.Pprin_ancho
									+ P2_centro_extra,
									_aspectRatio.P2_inicio_y,
									0f - _aspectRatio.Pprin_ancho,
									_aspectRatio.Pprin_alto
								),
								personaje2
							);
						}
					}
					else
					{
						if (SegI)
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.PI_inicio_x,
									_aspectRatio.PI_inicio_y,
									_aspectRatio.Psec_ancho,
									_aspectRatio.Psec_alto
								),
								personajeI
							);
						}
						if (SegD)
						{
							UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.PD_inicio_x + _aspectRatio.Psec_ancho,
									_aspectRatio.PD_inicio_y,
									0f - _aspectRatio.Psec_ancho,
									_aspectRatio.Psec_alto
								),
								personajeD
							);
						}
						if (sel_per == 1)
						{
							if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "desconocido"))
							{
								UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
								UnityEngine.GUI.DrawTexture(
									new UnityEngine.Rect(
										_aspectRatio.P1_inicio_x,
										_aspectRatio.P1_inicio_y,
										_aspectRatio.Pprin_ancho,
										_aspectRatio.Pprin_alto
									),
									personaje1
								);
							}
							else
							{
								UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, alpha_total);
								UnityEngine.GUI.DrawTexture(
									new UnityEngine.Rect(
										_aspectRatio.P1_inicio_x,
										_aspectRatio.P1_inicio_y,
										_aspectRatio.Pprin_ancho,
										_aspectRatio.Pprin_alto
									),
									personaje1
								);
							}
							atras = fraseActual - 1;
							while (
								atras > 0
								&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[atras], "derecha")
								&& !discurso
							)
							{
								if (
									Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[fraseActual - 1], "centro")
									&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
										personajes[fraseActual - 1],
										personajes[fraseActual]
									)
								)
								{
									break;
								}
								if (
									Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[atras], "centro")
									&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
										personajes[atras],
										personajes[fraseActual]
									)
								)
								{
									break;
								}
								atras--;
							}
							if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[atras], "desconocido"))
							{
								UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
							}
							else
							{
								UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
							}
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.P2_inicio_x + _aspectRatio.Pprin_ancho,
									_aspectRatio.P2_inicio_y,
									0f - _aspectRatio.Pprin_ancho,
									_aspectRatio.Pprin_alto
								),
								personaje2
							);
						}
						else
						{
							if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "desconocido"))
							{
								UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
							}
							else
							{
								UnityEngine.GUI.color = new UnityEngine.Color(1f, 1f, 1f, alpha_total);
							}
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.P2_inicio_x + _aspectRatio.Pprin_ancho,
									_aspectRatio.P2_inicio_y,
									0f - _aspectRatio.Pprin_ancho,
									_aspectRatio.Pprin_alto
								),
								personaje2
							);
							atras = fraseActual - 1;
							while (
								atras > 0
								&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[atras], "izquierda")
								&& !discurso
							)
							{
								if (
									Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[fraseActual - 1], "centro")
									&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
										personajes[fraseActual - 1],
										personajes[fraseActual]
									)
								)
								{
									break;
								}
								if (
									Boo.Lang.Runtime.RuntimeServices.EqualityOperator(posiciones[atras], "centro")
									&& !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
										personajes[atras],
										personajes[fraseActual]
									)
								)
								{
									break;
								}
								atras--;
							}
							if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[atras], "desconocido"))
							{
								UnityEngine.GUI.color = new UnityEngine.Color(0f, 0f, 0f, alpha_total);
							}
							else
							{
								UnityEngine.GUI.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, alpha_total);
							}
							UnityEngine.GUI.DrawTexture(
								new UnityEngine.Rect(
									_aspectRatio.P1_inicio_x,
									_aspectRatio.P1_inicio_y,
									_aspectRatio.Pprin_ancho,
									_aspectRatio.Pprin_alto
								),
								personaje1
							);
						}
					}
				}
			}
			UnityEngine.GUI.color = UnityEngine.Color.white;
			if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "nadie"))
			{
				if (fundido)
				{
					UnityEngine.GUI.color = new UnityEngine.Color(
						1f - oscuridad,
						1f - oscuridad,
						1f - oscuridad,
						1f
					);
					if (fondo != null)
					{
						UnityEngine.GUI.DrawTexture(
							new UnityEngine.Rect(
								_aspectRatio.fondo_inicio_x,
								_aspectRatio.fondo_inicio_y,
								_aspectRatio.fondo_ancho,
								_aspectRatio.fondo_largo
							),
							fondo
						);
					}
					UnityEngine.GUI.DrawTexture(
						new UnityEngine.Rect(
							_aspectRatio.P1_inicio_x,
							_aspectRatio.P1_inicio_y,
							_aspectRatio.Pprin_ancho,
							_aspectRatio.Pprin_alto
						),
						personaje1
					);
					UnityEngine.GUI.DrawTexture(
						new UnityEngine.Rect(
							_aspectRatio.P2_inicio_x + _aspectRatio.Pprin_ancho,
							_aspectRatio.P2_inicio_y,
							0f - _aspectRatio.Pprin_ancho,
							_aspectRatio.Pprin_alto
						),
						personaje2
					);
				}
				UnityEngine.GUI.DrawTexture(
					new UnityEngine.Rect(
						_aspectRatio.boc_inicio_x,
						_aspectRatio.boc_inicio_y,
						_aspectRatio.boc_ancho,
						_aspectRatio.boc_largo
					),
					bocadillo
				);
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Tutorial"))
				{
					UnityEngine.GUI.skin = guiSkinT;
				}
				string comentario = (string)comentarios[fraseActual];
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Tutorial"))
				{
					UnityEngine.GUI.Label(
						new UnityEngine.Rect(
							_aspectRatio.texto_inicio_x,
							_aspectRatio.texto_inicio_y,
							_aspectRatio.texto_ancho,
							_aspectRatio.texto_largo
						),
						comentario
					);
				}
				else
				{
					if (!loaded_tutorial)
					{
						LoadTutorialImages();
					}
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "atacar"))
					{
						_aspectRatio.texto_tuty_extra
							= _aspectRatio.texto_tuty_extra_atacar;
					}
					else
					{
						_aspectRatio.texto_tuty_extra = 0;
					}
					UnityEngine.GUI.Label(
						new UnityEngine.Rect(
							_aspectRatio.texto_inicio_x
							+ _aspectRatio.texto_tutx_extra,
							_aspectRatio.texto_inicio_y
							- _aspectRatio.texto_tuty_extra,
							_aspectRatio.texto_ancho
							- _aspectRatio.texto_tut_extra_x_con_imagen,
							_aspectRatio.texto_largo
						),
						comentario
					);
					UnityEngine.Texture2D imagenTutorial = null;
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "mover"))
					{
						imagenTutorial = imagen_mover;
					}
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "atacar"))
					{
						imagenTutorial = imagen_atacar;
					}
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "defensa"))
					{
						imagenTutorial = imagen_defensa;
					}
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "turno"))
					{
						imagenTutorial = imagen_turno;
					}
					UnityEngine.GUI.DrawTexture(
						new UnityEngine.Rect(
							_aspectRatio.tut_imagen_inicio_x,
							_aspectRatio.tut_imagen_inicio_y,
							_aspectRatio.tut_imagen_ancho,
							_aspectRatio.tut_imagen_largo
						),
						imagenTutorial
					);
				}
				UnityEngine.GUI.skin = guiSkin3;
				if (
					!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "desconocido")
					|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Laocorn espiritu")
					|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Minerva espiritu")
				)
				{
					string nombre = (string)personajes[fraseActual];
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Lunamaria"))
					{
						nombre = "Lunamaría";
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Asakim"))
					{
						nombre = "Ásakim";
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Espiritu del Emperador"))
					{
						nombre = "Emperador";
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Dolian tallador"))
					{
						nombre = "Dolian";
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Laocorn espiritu"))
					{
						nombre = "Laocorn";
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Karst herido"))
					{
						nombre = "Karst";
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Minerva espiritu"))
					{
						nombre = "Reina Minerva";
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Spirit Minerva"))
					{
						nombre = "Queen Minerva";
					}
					else if (
						Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Laocorn tallador")
						|| Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Laocorn preso")
					)
					{
						nombre = "Laocorn";
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Lunamaria herida"))
					{
						nombre = "Lunamaría";
					}
					else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Providence"))
					{
						nombre = "Alexander";
					}
					else if (
						Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Duelo")
						&& Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "enfadado")
					)
					{
						nombre = "Zanaah";
					}
					else if (
						Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Duelo")
						&& Boo.Lang.Runtime.RuntimeServices.EqualityOperator(estados[fraseActual], "alegre")
					)
					{
						nombre = "Dolian";
					}
					if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(personajes[fraseActual], "Tutorial"))
					{
						UnityEngine.GUI.Label(
							new UnityEngine.Rect(
								_aspectRatio.nombre_inicio_x,
								_aspectRatio.nombre_inicio_y,
								_aspectRatio.nombre_ancho,
								_aspectRatio.nombre_largo
							),
							nombre
						);
					}
				}
				else
				{
					UnityEngine.GUI.Label(
						new UnityEngine.Rect(
							_aspectRatio.nombre_inicio_x,
							_aspectRatio.nombre_inicio_y,
							_aspectRatio.nombre_ancho,
							_aspectRatio.nombre_largo
						),
						TextManager.GetText("ConversacionDesconocido")
					);
				}
				if (fraseActual < posiciones.Count - 2)
				{
					UnityEngine.GUI.DrawTexture(
						new UnityEngine.Rect(
							_aspectRatio.flecha_inicio_x,
							_aspectRatio.flecha_inicio_y,
							_aspectRatio.flecha_escala,
							_aspectRatio.flecha_escala
						),
						flecha
					);
				}
				if (
					(
						!importante
						&& Utils.DibujarBotonConMargen(
							new UnityEngine.Rect(
								_aspectRatio.cancelar_x,
								_aspectRatio.cancelar_y,
								_aspectRatio.cancelar_escala,
								_aspectRatio.cancelar_escala
							),
							cancelar,
							(int)_aspectRatio.cancelMargin
						)
					)
				)
				{
					Managers.Input().ConsumirEstado();
					gui = true;
					CancelarConversacion();
				}
			}
		}
		gui = false;
	}

	public virtual void Escenario(string fon)
	{
		if ((!gui && salida != 2))
		{
			return;
		}
		string lugar = fon;
		if (lugar == "Acantilado de Koor" || lugar == "Cliff of Koor")
		{
			CambiarImagenFondo("Acantilado");
		}
		else if (lugar == "Costa khodana" || lugar == "Khodan coast")
		{
			CambiarImagenFondo("Costa_khoda");
		}
		else if (lugar == "Cazador abisal" || lugar == "Abyssal Hunter")
		{
			CambiarImagenFondo("Barco_Pirata");
		}
		else if (
			lugar == "Campamento imperial"
			|| lugar == "Campamento del XII"
			|| lugar == "Campamento adastreano"
			|| lugar == "Imperial camp"
			|| lugar == "XII camp"
			|| lugar == "Adastrean camp"
		)
		{
			CambiarImagenFondo("Campamento");
		}
		else if (lugar == "Las Puertas del Cielo" || lugar == "Gates of heaven")
		{
			CambiarImagenFondo("Castillo_Ducados");
		}
		else if (lugar == "La Perla Blanca" || lugar == "White pearl")
		{
			CambiarImagenFondo("Perla_Blanca");
		}
		else if (lugar == "Fortaleza de la Niebla" || lugar == "Stronghold of the Fog")
		{
			CambiarImagenFondo("Fortaleza_Niebla");
		}
		else if (lugar == "Coliseo" || lugar == "Coliseum")
		{
			CambiarImagenFondo("Coliseo");
		}
		else if (lugar == "Centro comercial" || lugar == "Badrim mall")
		{
			CambiarImagenFondo("Comercial");
		}
		else if (lugar == "Castillo de Sir Rowen" || lugar == "Castle of Sir Rowen")
		{
			CambiarImagenFondo("Castillo_Logus");
		}
		else if (
			lugar == "Mazmorra del lamento"
			|| lugar == "Carcel del remordimiento"
			|| lugar == "Dungeon of sorrows"
			|| lugar == "Prison of regrets"
		)
		{
			CambiarImagenFondo("Mazmorra");
		}
		else if (lugar == "Catedral del martirio" || lugar == "Cathedral of agony")
		{
			CambiarImagenFondo("Iglesia_Pureza");
		}
		else if (lugar == "Torre de la pureza" || lugar == "Tower of purity")
		{
			CambiarImagenFondo("Templo_Martirio");
		}
		else if (lugar == "Tiempo sellado" || lugar == "Sealed time")
		{
			CambiarImagenFondo("Torre_sellada");
		}
		else if (lugar == "Los jardines del amanecer" || lugar == "Gardens of Dawn")
		{
			CambiarImagenFondo("Jardines_Palacio");
		}
		else if (lugar == "Sala del trono" || lugar == "Throne room")
		{
			CambiarImagenFondo("Palacio_Emperador");
		}
		else if (lugar == "La Corona Roja" || lugar == "Red crown")
		{
			CambiarImagenFondo("Corona_Roja");
		}
		else if (lugar == "Clementia")
		{
			CambiarImagenFondo("Pueblo_Eclipse");
		}
		else if (lugar == "Terra incognita")
		{
			CambiarImagenFondo("Terra_Incognita");
		}
		else if (
			lugar == "Barrio de los artesanos"
			|| lugar == "dia"
			|| lugar == "Plaza de Tarsos"
			|| lugar == "Craftsman Discrict"
			|| lugar == "Tarsos Square"
		)
		{
			CambiarImagenFondo("Pueblo_Generico");
		}
		else if (lugar == "Valle de la herida" || lugar == "Valley of Injury")
		{
			CambiarImagenFondo("Valle_Herida");
		}
		else if (lugar == "Pueblo de Anderssen" || lugar == "Anderssen")
		{
			CambiarImagenFondo("Pueblo_Niebla");
		}
		else if (lugar == "Puerto de Vera Landa" || lugar == "Harbour of Vera Landa")
		{
			CambiarImagenFondo("Puerto");
		}
		else if (lugar == "Frontera de los Ducados" || lugar == "Frontier of Duchies Union")
		{
			CambiarImagenFondo("Frontera_Ducados");
		}
		else if (lugar == "Aldea de Zer Esbal" || lugar == "Zer Esbal town")
		{
			CambiarImagenFondo("Pueblo_Llamas");
		}
		else if (lugar == "Aldea de Mor Liofe" || lugar == "Mor Liofe town")
		{
			CambiarImagenFondo("Mor_Liofe");
		}
		else if (lugar == "Sempir Parab")
		{
			CambiarImagenFondo("Sempir");
		}
		else if (lugar == "Sala de estrategia" || lugar == "Strategy room")
		{
			CambiarImagenFondo("Sala_Estrategia");
		}
		else if (lugar == "Sala ritual" || lugar == "Hall of rites")
		{
			CambiarImagenFondo("Aposentos_Logus");
		}
		else if (lugar == "Aposentos reales" || lugar == "Royal chamber")
		{
			CambiarImagenFondo("Aposentos_Reales");
		}
		else if (lugar == "Consejo del regente" || lugar == "Throne of Regent")
		{
			CambiarImagenFondo("Consejo_Regente");
		}
		else if (
			lugar == "Sendero de Rera Athos"
			|| lugar == "Abismo de los olvidados"
			|| lugar == "Paso de la medianoche"
			|| lugar == "Midnight pass"
			|| lugar == "Path of Rera Athos"
			|| lugar == "Abyss of the Forsaken ones"
		)
		{
			CambiarImagenFondo("Bosque_brumoso");
		}
		else if (lugar == "Bosque de Kirios" || lugar == "Kirios forest")
		{
			CambiarImagenFondo("Bosque_Kirios");
		}
		else if (
			(
				lugar == "La partida"
				|| lugar == "The farewell"
			)
		)
		{
			CambiarImagenEnding("ending1");
		}
		else if (
			(
				lugar == "La apuesta"
				|| lugar == "The bet"
			)
		)
		{
			CambiarImagenEnding("ending2");
		}
		else if (
			(
				lugar == "El contrato"
				|| lugar == "The contract"
			)
		)
		{
			if (
				rahal
			)
			{
				CambiarImagenEnding("ending4b");
			}
			else
			{
				CambiarImagenEnding("ending4a");
			}
		}
		else if (
			(
				lugar == "La novia"
				|| lugar == "The bride"
			)
		)
		{
			CambiarImagenEnding("ending5a");
		}
		else if (
			(
				lugar == "El novio"
				|| lugar == "The groom"
			)
		)
		{
			CambiarImagenEnding("ending5b");
		}
		else if (
			(
				lugar == "La boda"
				|| lugar == "The wedding"
			)
		)
		{
			CambiarImagenEnding("ending5c");
		}
		else if (
			(
				lugar == "El descanso"
				|| lugar == "Rest in peace"
			)
		)
		{
			CambiarImagenEnding("ending3");
		}
		else if (
			lugar == "Castigo capital"
		)
		{
			CambiarImagenDon("Castigo");
		}
		else if (
			lugar == "Corona solar"
		)
		{
			CambiarImagenDon("Espejismo");
		}
		else if (
			lugar == "Forja de almas"
		)
		{
			CambiarImagenDon("Forja");
		}
		else if (
			lugar == "Santuario sagrado"
		)
		{
			CambiarImagenDon("Santuario");
		}
		else if (
			lugar == "Ejecucion"
		)
		{
			CambiarImagenDon("Ejecucion");
		}
		else if (lugar == "Emboscada")
		{
			CambiarImagenDon("Emboscada");
		}
		else if (lugar == "Providencia")
		{
			CambiarImagenDon("Providencia");
		}
		else if (lugar == "Sorpresa")
		{
			CambiarImagenDon("Sorpresa");
		}
		else if (lugar == "Asesinato")
		{
			CambiarImagenDon("Asesinato");
		}
		else if (lugar == "Vision")
		{
			CambiarImagenDon("Vision");
		}
		else if (lugar == "Juicio")
		{
			CambiarImagenDon("Juicio");
		}
		else if (
			lugar == "conductor"
		)
		{
			CambiarImagenDon("conductor");
		}
		else if (
			lugar == "helicoptero"
		)
		{
			CambiarImagenDon("helicoptero");
		}
		else if (
			lugar == "juego"
		)
		{
			CambiarImagenDon("juego");
		}
		else if (lugar == "hoguera")
		{
			CambiarImagenDon("hoguera");
		}
	}

	public virtual void Selector(
		string per,
		string est,
		string pos,
		string tipo
	)
	{
		if ((!gui && salida != 2))
		{
			return;
		}
		int desplazamiento = 0;
		if (pos == "izquierda")
		{
			if (tipo == "principal")
			{
				sel_per = 1;
				if (
					(
						(
							(
								est != "normal"
								&& est != "desconocido"
							)
							&& est != "anonimo"
						)
						&& est != "flashback"
					)
				)
				{
					bper1 = true;
				}
				else
				{
					bper1 = false;
				}
			}
			else if (per != string.Empty)
			{
				SegI = true;
				desplazamiento += 2;
			}
			else
			{
				SegI = false;
			}
		}
		else if (tipo == "principal")
		{
			sel_per = 2;
			if (
				(
					(est != "normal" && est != "desconocido")
				   && est != "anonimo"
				)
			)
			{
				bper2 = true;
			}
			else
			{
				bper2 = false;
			}
		}
		else if (per != string.Empty)
		{
			SegD = true;
			desplazamiento += 2;
		}
		else
		{
			SegD = false;
		}
		string nombre = per;
		if (
			nombre == "Dolian"
			|| nombre == "Dolian tallador"
			|| nombre == "Laocorn"
			|| nombre == "Laocorn tallador"
			|| nombre == "Laocorn preso"
			|| nombre == "Sarik"
			|| nombre == "Zanaah"
			|| nombre == "Aslan"
			|| nombre == "Lunamaria"
			|| nombre == "Lunamaria herida"
			|| nombre == "Rahal"
			|| nombre == "Tor"
			|| nombre == "Guilliam"
			|| nombre == "Heinkel"
			|| nombre == "Zeiss"
			|| nombre == "Asakim"
			|| nombre == "Rogarn"
			|| nombre == "Olympia"
			|| nombre == "Schneider"
			|| nombre == "Alexander"
			|| nombre == "Kingsley"
			|| nombre == "Badrim"
			|| nombre == "Aegir"
			|| nombre == "Jannafer"
			|| nombre == "Karst"
			|| nombre == "Lelcar"
			|| nombre == "Sham"
			|| nombre == "Kerik"
			|| nombre == "Erebo"
			|| nombre == "Keres"
			|| nombre == "Skotos"
			|| nombre == "Duelo"
			|| nombre == "Rassar"
			|| nombre == "Willgut"
			|| nombre == "Ritcher"
			|| nombre == "Helena"
		)
		{
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			nombre == "Laocorn espiritu"
		)
		{
			per = "Laocorn";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Infectados"
				|| nombre == "Infected"
			)
		)
		{
			per = "Infectados";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Heraldo"
				|| nombre == "Herald"
			)
		)
		{
			per = "Heraldo";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Joven Dolian"
				|| nombre == "Young Dolian"
			)
		)
		{
			per = "Joven Dolian";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Contramaestre"
				|| nombre == "Boatswain"
			)
		)
		{
			per = "Contramaestre";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Duques"
				|| nombre == "Dukes"
			)
		)
		{
			per = "Duques";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Superviviente"
				|| nombre == "Survivor"
			)
		)
		{
			per = "Superviviente";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Asesino"
				|| nombre == "Assassin"
			)
		)
		{
			per = "Asesino";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Emperador"
				|| nombre == "Emperor"
			)
		)
		{
			per = "Emperador";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Doncella"
				|| nombre == "Maid"
			)
		)
		{
			per = "Doncella";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			nombre == "Karst herido"
		)
		{
			per = "Karst_herido";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Pirata"
				|| nombre == "Pirate"
			)
		)
		{
			per = "berserker";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				(
					nombre == "Logus"
					|| nombre == "Falso Logus"
				)
				|| (
					nombre == "Fake Logus"
				)
			)
		)
		{
			per = "Logus";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				(
					(
						nombre == "Sargento"
						|| nombre == "Soldado"
					)
					|| nombre == "Sergeant"
				)
				|| nombre == "Soldier"
			)
		)
		{
			per = "Heroe_Kensei";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Rey Fairbrook"
				|| nombre == "King Fairbrook"
			)
		)
		{
			per = "Fairbrook";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Acolitos"
				|| nombre == "Acolytes"
			)
		)
		{
			per = "Magos";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				(
					(
						nombre == "Reina Minerva"
						|| nombre == "Minerva espiritu"
					)
					|| nombre == "Queen Minerva"
				)
				|| nombre == "Spirit Minerva"
			)
		)
		{
			per = "Minerva";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Alto Maestre"
				|| nombre == "Grand Master"
			)
		)
		{
			per = "Alto_Maestre";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Guardia Custodia"
				|| nombre == "Keeper"
			)
		)
		{
			per = "Custodio";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Guardia de honor"
				|| nombre == "Honor Guard"
			)
		)
		{
			per = "Paladin";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (
			(
				nombre == "Espiritu del Emperador"
				|| nombre == "Spirit Emperor"
			)
		)
		{
			per = "Espiritu_Emperador";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
		else if (nombre == "Providence")
		{
			per = "Alexander_true";
			if (pos == "izquierda")
			{
				CambiarImagenPersonaje(per, est, 1 + desplazamiento);
			}
			else
			{
				CambiarImagenPersonaje(per, est, 2 + desplazamiento);
			}
		}
	}

	public virtual void Update()
	{
		if ((!inicio && salida == 0))
		{
			cont = UnityEngine.Time.time - tinicio;
			alpha_total += cont / tiempo;
		}
		if (
			(
				alpha_total >= 1f && !inicio)
				&& salida == 0
		)
		{
			cont = 0;
			alpha_total = 1;
		}
		if ((interrupcion == 1 && salida == 0))
		{
			cont = UnityEngine.Time.time - tinicio;
			alpha_total += cont / tiempo;
		}
		if (
			(
				alpha_total >= 1f
				&& interrupcion == 1
		   )
			&& salida == 0
		)
		{
			cont = 0;
			alpha_total = 1;
			interrupcion = 2;
		}
		if (salida == 1)
		{
			cont = UnityEngine.Time.time - tinicio;
			alpha_total -= cont / tiempo2;
		}
		if (fundido)
		{
			cont = UnityEngine.Time.time - tinicio;
			oscuridad += cont / tiempo3;
		}
		if (
			(
				oscuridad >= 1f
				&& fundido
		   )
		)
		{
			Charla();
			fundido = false;
			oscuridad = 0;
		}
		if (
			(
				alpha_total <= 0
				&& salida == 1
			)
		)
		{
			cont = 0;
			alpha_total = 0;
			salida = 2;
			Charla();
		}
	}

	public virtual void ComprobarPosicionDelClic(int x, int y)
	{
		gui = true;
		if (!inicio)
		{
			Charla();
		}
		else
		{
			inicio = false;
		}
	}

	public virtual void CambiarImagenFondo(string imagen)
	{
		dr = "Conversacion/Fondos/" + imagen;
		fondo = ImageManager.LoadImage(dr);
	}

	public virtual void CambiarImagenEnding(string imagen)
	{
		dr = "Conversacion/Endings/" + imagen;
		fondo = ImageManager.LoadImage(dr);
	}

	public virtual void CambiarImagenDon(string imagen)
	{
		dr = "Conversacion/DonesAnima/" + imagen;
		fondo = ImageManager.LoadImage(dr);
	}

	public virtual void CambiarImagenPersonaje(
		string per,
		string est,
		int pos
	)
	{
		if (per == "Duelo")
		{
			bper1 = false;
			bper2 = false;
		}
		if (pos == 1)
		{
			if (bper1)
			{
				dr = "TexConversacion/PerfilesConversacion/" + per + "_"
					+ est;
			}
			else
			{
				dr = "TexConversacion/PerfilesConversacion/" + per;
			}
			personaje1 = ImageManager.LoadImage(dr);
		}
		else if (pos == 2)
		{
			if (bper2)
			{
				dr = "TexConversacion/PerfilesConversacion/" + per + "_"
					+ est;
			}
			else
			{
				dr = "TexConversacion/PerfilesConversacion/" + per;
			}
			personaje2 = ImageManager.LoadImage(dr);
		}
		else if (pos == 3)
		{
			dr = "TexConversacion/PerfilesConversacion/" + per;
			personajeI = ImageManager.LoadImage(dr);
		}
		else if (pos == 4)
		{
			dr = "TexConversacion/PerfilesConversacion/" + per;
			personajeD = ImageManager.LoadImage(dr);
		}
	}

	public virtual void ImportanciaEscena()
	{
		if (
			(
				(
					(
						(
							(
								(
									(
										(
											(
												(
													(
														(
															escenaActual
															== "La_partida"
														)
														|| escenaActual
														== "El_contrato"
													)
													|| escenaActual
													== "La_apuesta"
												)
												|| escenaActual
												== "El_novio"
											)
											|| escenaActual
											== "La_novia"
										)
										|| escenaActual
										== "La_boda"
									)
									|| escenaActual
									== "El_descanso"
								)
								|| escenaActual
								== string.Empty
							)
							|| escenaActual
							== string.Empty
						)
						|| escenaActual
						== "Tutorial_movimiento"
					)
					|| escenaActual
					== "Fallo_Tutorial_movimiento"
				)
				|| escenaActual
				== "Tutorial_ataque"
			)
			|| escenaActual
			== "Fallo_Tutorial_ataque"
		)
		{
			importante = true;
		}
		else if (
			(
				(
					(
						(
							(
								escenaActual
								== "Tutorial_defensa"
							)
							|| escenaActual
							== "Fallo_Tutorial_defensa"
						)
						|| escenaActual
						== "Tutorial_turno"
					)
					|| escenaActual
					== "Lecciones"
				)
				|| escenaActual
				== "Reflexion"
			)
		)
		{
			importante = true;
		}
		else
		{
			importante = false;
		}
	}

	public virtual void CancelarConversacion()
	{
		string escena = escenaActual;
		if (
			(
				escena == "inicio_narrador"
				|| escena == "Entrenamiento_principio"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Entrenamiento_principio");
		}
		else if (
			(
				escena == "Tutorial_movimiento"
				|| escena == "Fallo_Tutorial_movimiento"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Tutorial_movimiento");
		}
		else if (
			(
				escena == "Tutorial_ataque"
				|| escena == "Fallo_Tutorial_ataque"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Tutorial_ataque");
		}
		else if (
			(
				escena == "Tutorial_defensa"
				|| escena == "Fallo_Tutorial_defensa"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Tutorial_defensa");
		}
		else if (
			escena == "Tutorial_turno"
		)
		{
			FlujoHistoria.FinDeConversacion("Tutorial_turno");
		}
		else if (
			(
				escena == "Entrenamiento_final"
				|| (
					escena == "Historia"
					|| escena == "Estallido"
				)
				|| escena == "Reencuentro"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Reencuentro");
		}
		else if (
			(
				escena == "Nuevas_ordenes"
				|| escena == "Discurso"
				|| escena == "Heinkel"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Heinkel");
		}
		else if (
			(
				escena == "Fantasmas"
				|| escena == "Discusion"
				|| escena == "Separacion"
				|| escena == "Trucos_sucios"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Trucos_sucios");
		}
		else if (
			(
				escena == "Falsedad"
				|| escena == "Revelaciones"
				|| escena == "Triste_pasado"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Triste_pasado");
		}
		else if (
			(
				(
					escena == "Dolian"
					|| escena == "Hermandad"
					|| escena == "Alto_mando"
				)
				|| escena == "Capitanes"
				|| escena == "Colores"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Colores");
		}
		else if (
			escena == "Traicion"
		)
		{
			FlujoHistoria.FinDeConversacion("Traicion");
		}
		else if (
			(
				(
					(
						(
							escena == "Duelo"
							|| escena == "Ideales_muertos"
						)
						|| escena == "Tiempo_despues"
					)
					|| escena == "Artesanos"
				)
				|| escena == "Savior_Rex"
				|| escena == "Pretorianos"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Pretorianos");
		}
		else if (
			(
				(
					(
						(
							escena == "Medias_verdades"
							|| escena == "Odre_de_vino"
						)
						|| escena == "Secuestro"
					)
					|| escena == "Pacto"
				)
				|| escena == "Princesa_blanca"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Princesa_blanca");
		}
		else if (
			(
				(
					(
						(
							(
								(
									escena == "Antenor"
									|| escena == "Dos_caras"
								)
								|| escena == "Razones_personales"
							)
							|| escena == "Informe"
						)
						|| escena == "Ejecucion"
					)
					|| escena == "Voluntad_heroica"
				)
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Voluntad_heroica");
		}
		else if (
			escena == "Forja_de_almas"
		)
		{
			FlujoHistoria.FinDeConversacion("Forja_de_almas");
		}
		else if (
			(
				(
					(
						(
							escena == "Milagro"
							|| escena == "Elecciones"
						)
						|| escena == "Piratas"
					)
					|| escena == "Legados"
				)
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Legados");
		}
		else if (
			escena == "Corona_solar"
		)
		{
			FlujoHistoria.FinDeConversacion("Corona_solar");
		}
		else if (
			(
				(
					(
						(
							(
								(
									(
										(
											escena == "Apodos"
											|| escena == "Vinculos"
										)
										|| escena == "Pacto_roto"
									)
									|| escena == "Planes_de_boda"
								)
								|| escena == "Princesa_roja"
							)
							|| escena == "Espirales"
						)
						|| escena == "Estrategias"
					)
					|| escena == "Arrogancia"
				)
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Arrogancia");
		}
		else if (
			(
				(
					(
						escena == "Camino_tenebroso"
						|| escena == "Liberacion"
					)
					|| escena == "Mi_propia_decision"
				)
				|| escena == "No_hay_pureza"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("No_hay_pureza");
		}
		else if (
			escena == "Custodio"
		)
		{
			FlujoHistoria.FinDeConversacion("Custodio");
		}
		else if (
			escena == "Castigo_capital"
		)
		{
			FlujoHistoria.FinDeConversacion("Castigo_capital");
		}
		else if (
			(
				(
					escena == "Mentira_envenenada"
					|| escena == "Providencia"
				)
				|| escena == "Dudas"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Dudas");
		}
		else if (
			(
				(
					escena == "Hermanos"
					|| escena == "Imperio_roto"
				)
				|| escena == "Revancha"
				|| escena == "Encrucijada"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Encrucijada");
		}
		else if (
			(
				(
					(
						escena == "Rahal_muere"
						|| escena == "Rahal_vive"
					)
					|| escena == "Sham"
					|| escena == "Lealtad"
				)
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Lealtad");
		}
		else if (
			escena == "Espectro"
		)
		{
			FlujoHistoria.FinDeConversacion("Espectro");
		}
		else if (
			escena == "Santuario_sagrado"
		)
		{
			FlujoHistoria.FinDeConversacion("Santuario_sagrado");
		}
		else if (
			(
				(
					escena == "Remordimientos"
					|| escena == "Devastacion"
				)
				|| escena == "Trinidad"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Trinidad");
		}
		else if (
			(
				escena == "Padre_e_hijo"
				|| escena == "Sin_retorno"
			)
		)
		{
			FlujoHistoria.FinDeConversacion("Sin_retorno");
		}
		else if (
			escena == "Relampago_del_juicio"
		)
		{
			FlujoHistoria.FinDeConversacion("Relampago_del_juicio");
		}
		else if (
			escena == "Renacimiento"
		)
		{
			FlujoHistoria.FinDeConversacion("Renacimiento");
		}
		else
		{
			FlujoHistoria.FinDeConversacion(escenaActual);
		}
	}
}
