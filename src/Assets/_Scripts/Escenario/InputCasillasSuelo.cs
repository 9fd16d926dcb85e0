/*
 * Turns a screen point into floor grid coordinates by raycasting from the main camera against
 * layer 8 only, with (-1,-1) when nothing is hit.
 */
using UnityEngine;

[System.Serializable]
public class InputCasillasSuelo : MonoBehaviour {

	private Camera _cam;

	public virtual void Awake() {
		_cam = ((Camera)GameObject.Find("Main Camera").GetComponent(typeof(Camera)));
	}
	
	public virtual Vector2 GetCasillaSeleccionada(int x, int y) {
		Vector2 coordenada = new Vector2();
		int layerMask = 1 << 8;
		Ray ray = _cam.ScreenPointToRay(new Vector3(x, y));
		RaycastHit hit = new RaycastHit();
		if (Physics.Raycast(ray, out hit, Mathf.Infinity, layerMask)) {
			// The world x and z of the hit are divided by the cell size and truncated, so a hit
			// 2.7 cells along x gives column 2.
			coordenada.x = (int)((hit.point.x) / Constantes.tamannoCasilla);
			coordenada.y = (int)((hit.point.z) / Constantes.tamannoCasilla);
		}
		else {
			coordenada.x = -1;
			coordenada.y = -1;
		}
		return coordenada;
	}
}
