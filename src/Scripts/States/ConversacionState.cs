/*
 * Game state that forwards clicks to the conversation handler. On enable it finds the conversation
 * object by name, falling back to its "(Clone)" name, and posts "OcultarHUD". On disable it drops
 * its references and unloads unused assets.
 */
using UnityEngine;

[System.Serializable]
public class ConversacionState : GameState
{	
	private GameObject conversacionGO;
	private Gestor_Conversacion conversacion;

	public override void OnEnable () {
		conversacionGO = GameObject.Find("Conversacion");
		
		if (conversacionGO == null)
			conversacionGO = GameObject.Find("Conversacion(Clone)");

		conversacion = (Gestor_Conversacion)conversacionGO.GetComponent(typeof(Gestor_Conversacion));

		Managers.Notification().PostNotification(this, "OcultarHUD");
	}

	public override void OnDisable () {
		conversacionGO = null;
		conversacion = null;
		Resources.UnloadUnusedAssets();
	}

	protected override void ProcesarEntradaUsuario()
	{
		// Only Click events are forwarded, with the input position; every other queued input is
		// ignored.
		foreach (EInput tipoInput in Managers.Input().GetColaEventos()) {
			if (tipoInput == EInput.Click) {
				conversacion.ComprobarPosicionDelClic(Managers.Input().positionX, Managers.Input().positionY);
			}
		}       
    }
}
