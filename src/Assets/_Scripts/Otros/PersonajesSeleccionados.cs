/*
 * Keeps a single instance alive across scene loads that holds a queue of character resource names,
 * handed out first in, first out by GetPersonajeDisponible.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class PersonajesSeleccionados : MonoBehaviour {

	public Array personajesDisponibles = new Array();

	public virtual void Awake() {
		// The count includes this instance, so more than one means another exists, and this whole
		// game object is destroyed.
		if (((PersonajesSeleccionados[])Object.FindObjectsOfType(typeof(PersonajesSeleccionados))).Length > 1) {
			Debug.Log("PersonajesSeleccionados: Already found instance of script in scene; destroying.");
			Object.DestroyImmediate(gameObject);
		} else {
			Object.DontDestroyOnLoad(gameObject);
		}
	}
	
	public virtual bool HayPersonajesDisponibles() {
		return (personajesDisponibles.Count > 0) ? true : false;
	}
	
	public virtual string GetPersonajeDisponible() {
		string res = (string)personajesDisponibles[0];
		personajesDisponibles.RemoveAt(0);
		return res;
	}
	
	public virtual void AgregarPersonajeDisponible(string nombreRecurso) {
		Debug.Log(nombreRecurso);
		personajesDisponibles.push(nombreRecurso);
	}
}
