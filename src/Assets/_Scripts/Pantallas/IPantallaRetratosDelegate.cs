/*
 * Contract returning a Personaje plus the parameterless void methods SetPersonajeAnterior and
 * SetPersonajeSiguiente.
 */
using UnityEngine;

public interface IPantallaRetratosDelegate {
	
	Personaje GetPersonaje();
	void SetPersonajeAnterior();
	void SetPersonajeSiguiente();
}
