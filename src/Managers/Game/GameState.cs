/*
 * Base for game states, each a MonoBehaviour. Update calls ProcesarEntradaUsuario every frame, and
 * the empty virtual hooks let each state override only the callbacks it handles. OnEnable and
 * OnDisable throw unless they are overridden.
 */
using UnityEngine;

[System.Serializable]
public class GameState : MonoBehaviour 
{
	public virtual void OnEnable () 
	{
		// Any state that reaches this base version, either by not overriding it or by calling
		// base, fails at once.
		throw new System.Exception("Error OnEnable");
	}

	public virtual void OnDisable () 
	{
		throw new System.Exception("Error OnDisable");
	}

	public virtual void Update () 
	{		
		// GameManager.PreloadState disables the previous state, so only the active state processes
		// input each frame.
		ProcesarEntradaUsuario();
	}
	
	protected virtual void ProcesarEntradaUsuario()
	{
	}
	
	public virtual void Main () 
	{	
	}

	// Ganchos que redefinen los estados: mensajes de Unity, notificaciones y delegados de los menus
	public virtual void Start () {}
	public virtual void ContinuarCombate () {}
	public virtual void FinishComprobarMuertos () {}
	public virtual void CombateTerminado () {}
	public virtual void PersonajeLlegoACasilla () {}
	public virtual void ContinuarPasandoTurno () {}
	public virtual void ContinuarSanar () {}
	public virtual void SanarTerminado () {}
	public virtual void Aceptar () {}
	public virtual void Cancelar () {}
	public virtual void AccionMover () {}
	public virtual void AccionAtacar () {}
	public virtual void AccionSanar () {}
	public virtual void AccionDefensa () {}
	public virtual void AccionCancelar () {}
	public virtual void OpcionesReiniciarMapa () {}
	public virtual void OpcionesCargar () {}
	public virtual void OpcionesSalir () {}
	public virtual void Guardar (int slot) {}
	public virtual void CargarGuardarCancelar () {}
	protected virtual void ComprobarPosicionDelClic (int x, int y) {}
}
