using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Creates and removes floating combat text over characters. Init must run before any other call.
/// As a ScriptableObject it cannot run coroutines itself, so every coroutine is started on
/// escenario.
/// </summary>
[Serializable]
public class GestorGameObjects : ScriptableObject
{
	private Escenario escenario;
	
	//-------------Mensajes de habilidad: se muestran de uno en uno
	private UnityScript.Lang.Array colaMensajes;
	/// <summary>
	/// Skill names go through colaMensajes and are shown one after another. mostrandoCola stays
	/// true while MostrarColaMensajes drains the queue, so only one drain loop runs.
	/// </summary>
	private bool mostrandoCola;
	
	public virtual void Init(Escenario esc) {
		this.escenario = esc;
		this.colaMensajes = new UnityScript.Lang.Array();
		this.mostrandoCola = false;
	}
	
	//-------------Mensajes de combate
	public virtual IEnumerator ImprimirDanno(int danno, Personaje pers) {
		// The health bar is refreshed before the number appears, so both change on the same frame.
		ActualizarBarraDeVida(pers);
		// Yielding on the started coroutine makes the caller wait until the message has finished
		// and been destroyed.
		yield return this.escenario.StartCoroutine(MostrarMensaje(CrearMensaje(danno.ToString(), pers, ETipoMensajeCombate.Danno)));
	}
	
	public virtual IEnumerator ImprimirCritico(int danno, Personaje pers) {
		ActualizarBarraDeVida(pers);
		yield return this.escenario.StartCoroutine(MostrarMensaje(CrearMensaje(danno.ToString(), pers, ETipoMensajeCombate.Critico)));
	}
	
	public virtual IEnumerator ImprimirFallo(Personaje pers) {
		yield return this.escenario.StartCoroutine(MostrarMensaje(CrearMensaje(TextManager.GetText("MensajeCombateFallo"), pers, ETipoMensajeCombate.Fallo)));
	}
	
	public virtual IEnumerator ImprimirVida(int vida, Personaje pers) {
		ActualizarBarraDeVida(pers);
		yield return this.escenario.StartCoroutine(MostrarMensaje(CrearMensaje("+" + vida, pers, ETipoMensajeCombate.Vida)));
	}
	
	public virtual IEnumerator ImprimirSubidaNivel(Personaje pers) {
		Managers.Audio().PlaySound("subirNivel");
		yield return this.escenario.StartCoroutine(MostrarMensaje(CrearMensaje(TextManager.GetText("BarraEstadisticasNivelPersX") + pers.nivel, pers, ETipoMensajeCombate.SubidaNivel)));
	}
	
	public virtual IEnumerator CrearSanar(int vida, Personaje pers) {
		Managers.Audio().PlaySound("sanar");
		yield return this.escenario.StartCoroutine(ImprimirVida(vida, pers));
	}
	
	//-------------Efectos de los ataques
	public virtual IEnumerator CrearFuego(int danno, Personaje defensor, bool esCritico) {
		Managers.Audio().PlaySound("fuego");
		yield break;
	}
	
	public virtual IEnumerator CrearHielo(int danno, Personaje defensor, bool esCritico) {
		Managers.Audio().PlaySound("hielo");
		yield break;
	}
	
	public virtual void CrearEscupitajo(int danno, Personaje defensor, bool esCritico) {
	}
	
	public virtual void CrearGolpe(Personaje pers) {
		GameObject pers3D = (GameObject)this.escenario.GetPersonajes()[pers.identificador];
		ControladorAnimaciones persControlAnim = (ControladorAnimaciones)pers3D.GetComponent(typeof(ControladorAnimaciones));
		persControlAnim.Damaged();
	}
	
	public virtual void CrearGolpeCritico(Personaje pers) {
	}
	
	//-------------Efectos de las habilidades: muestran su nombre
	public virtual void CrearDestelloHabilidad(Personaje pers, string nombreHabilidad) {
		this.colaMensajes.push(new Vector2PersNom(pers, nombreHabilidad, ETipoMensajeCombate.Habilidad));
		// A drain loop that is already running picks up the new entry. Starting a second loop
		// would show two names at once.
		if (!this.mostrandoCola) {
			this.escenario.StartCoroutine(MostrarColaMensajes());
		}
	}
	
	public virtual void CrearOjoAterrador(Personaje pers) {
		CrearDestelloHabilidad(pers, TextManager.GetText("OjoAterradorNombre"));
	}
	
	public virtual void CrearAtaduraAlma(Personaje pers) {
		CrearDestelloHabilidad(pers, TextManager.GetText("AtaduraAlmaNombre"));
	}
	
	public virtual void CrearDeflagracion(Personaje pers) {
		CrearDestelloHabilidad(pers, TextManager.GetText("DeflagracionNombre"));
	}
	
	public virtual void CrearLamentoEspectral(Personaje pers) {
		CrearDestelloHabilidad(pers, TextManager.GetText("LamentoEspectralNombre"));
	}
	
	public virtual void CrearRencor(Personaje pers) {
		CrearDestelloHabilidad(pers, TextManager.GetText("RencorNombre"));
	}
	
	public virtual void CrearRelampagoJuicio(Personaje pers) {
		CrearDestelloHabilidad(pers, TextManager.GetText("RelampagoJuicioNombre"));
	}
	
	public virtual IEnumerator CrearRelampagoInicial(Personaje pers) {
		CrearDestelloHabilidad(pers, TextManager.GetText("RelampagoJuicioNombre"));
		yield break;
	}
	
	//-------------
	IEnumerator MostrarColaMensajes() {
		this.mostrandoCola = true;
		while (this.colaMensajes.length > 0) {
			Vector2PersNom siguiente = (Vector2PersNom)this.colaMensajes[0];
			this.colaMensajes.RemoveAt(0);
			// Entries whose character no longer has a 3D object are dropped, because CrearMensaje
			// would dereference it.
			if (this.escenario.GetPersonajes()[siguiente.personaje.identificador] == null) {
				continue;
			}
			Managers.Audio().PlaySound("habilidad");
			MensajeCombate mensaje = CrearMensaje(siguiente.nombre, siguiente.personaje, siguiente.tipoMensaje);
			// This call is not awaited. The next name starts once haTerminadoHab is set (after
			// 0.25 s), while this one keeps fading until MostrarMensaje destroys it.
			this.escenario.StartCoroutine(MostrarMensaje(mensaje));
			while (!mensaje.haTerminadoHab) {
				yield return null;
			}
		}
		this.mostrandoCola = false;
	}
	
	IEnumerator MostrarMensaje(MensajeCombate mensaje) {
		while (!mensaje.haTerminado) {
			yield return null;
		}
		// Each message object lives only until haTerminado is set, which is tiempoEnPantalla
		// seconds after creation.
		Destroy(mensaje.gameObject);
	}
	
	private MensajeCombate CrearMensaje(string texto, Personaje pers, ETipoMensajeCombate tipoMensaje) {
		// Every message is a new instance of the prefab, and each one is destroyed by
		// MostrarMensaje.
		GameObject mensajeGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/GOGraficos/MensajeCombate"));
		MensajeCombate mensaje = (MensajeCombate)mensajeGO.GetComponent("MensajeCombate");
		GameObject pers3D = (GameObject)this.escenario.GetPersonajes()[pers.identificador];
		mensaje.Init(texto, pers3D.transform, tipoMensaje);
		return mensaje;
	}
	
	private void ActualizarBarraDeVida(Personaje pers) {
		GameObject pers3D = (GameObject)this.escenario.GetPersonajes()[pers.identificador];
		BarraDeVida barraDeVida = (BarraDeVida)pers3D.GetComponent("BarraDeVida");
		barraDeVida.actualizarVida();
	}
}
