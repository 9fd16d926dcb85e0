/*
 * Declares the screen, message, vida and betaRect fields that each shown subclass assigns in its
 * constructor. Main has an empty body.
 */
using UnityEngine;

[System.Serializable]
public class AROtrosBase : MonoBehaviour {
	public Rect screenRect;
	public Vector2 screenSize;
	
	public Vector3 messageOffset;
	public Vector2 messageSize;
	
	public Vector2 vidaTamannoVacia;
	public Vector2 vidaTamannoLlena;
	public Vector2 vidaTamannoEfectos;
	public int vidaPosDefensiva;
	public int vidaAnima;
	public int vidaBoss;
	
	public Rect betaRect;

	public virtual void Main() {
		
	}
}
