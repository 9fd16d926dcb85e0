using System;
using UnityEngine;

/*
 * Script que se autodestruye tras un cierto tiempo.
 */
[Serializable]
public class Autodestruct : MonoBehaviour {

	// Duración
	public float tiempoEnPantalla = 1;
	// Variable temporal
	private float tiempoCreado;

	public virtual void Awake () {
		tiempoCreado = Time.time;
	}
	
	public virtual void Update () {
		// Destroys on the first frame after more than tiempoEnPantalla seconds have passed since
		// Awake.
		if (tiempoCreado + tiempoEnPantalla < Time.time) {
			Destroy(gameObject);
		}
	}

}
