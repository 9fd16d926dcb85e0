/*
 * Single-method contract under which implementers return a Personaje from GetPersonaje.
 */
using UnityEngine;

public interface IPantallaEstadosDelegate {	
	Personaje GetPersonaje();
}
