/*
 * The constructor fills every AROtrosBase field for a 1024x640 screen. Apart from screen size and
 * betaRect width, the values match the 16x9, 3x2 and 4x3 variants.
 */
using UnityEngine;

[System.Serializable]
public class AROtros16x10 : AROtrosBase {
	public AROtros16x10() {
		screenRect = new Rect(0, 0, 1024, 640);
		screenSize = new Vector2(1024, 640);
		
		messageOffset = new Vector3(480, 70, 0);
		messageSize = new Vector2(960, 140);
		
		vidaTamannoVacia = new Vector2(84, 18);
		vidaTamannoLlena = new Vector2(80, 14);
		vidaTamannoEfectos = new Vector2(100, 34);
		vidaPosDefensiva = 36;
		vidaAnima = 36;
		vidaBoss = 36;
		
		betaRect = new Rect(0, 0, 1024, 55);
	}
}
