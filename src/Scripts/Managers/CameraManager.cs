/*
 * Keeps a target position and rotation for the scene's main camera and eases the camera toward
 * them every LateUpdate. The public methods for panning, focusing a square, zooming, rotating and
 * the combat view mostly just set a target and clear a "reached" flag. LateUpdate does the
 * smoothing and sets each flag again once all three axes are within 0.001. OnEnable must run
 * first, because it looks up the "Escenario" and "Main Camera" objects that every other method
 * uses. Panning and focusing clamp the camera to the map with AdjustCameraVector, which depends on
 * the current rotation and height.
 */
using UnityEngine;

[System.Serializable]
public class CameraManager : MonoBehaviour
{
	/// <summary>
	/// OnEnable overwrites both initial values, setting Rotacion0 and Minimo, so these defaults
	/// never reach the other methods.
	/// </summary>
	private EZoom userZoom = EZoom.Maximo;
	private ERotacion userRotation = ERotacion.Rotacion0;
	/// <summary>
	/// Scales panning input in MoverCamara, where it is divided by 1.5 at Maximo zoom.
	/// </summary>
	public float movimientoCamaraRate = 0.2f;
	/// <summary>
	/// Subtracted from all four margins in AdjustCameraVector, so a larger value lets the camera
	/// travel that much further toward each map edge.
	/// </summary>
	public int aumentoMargenes = 10;

	/**
	Para movimientos y rotaciones suaves
	**/
	// To move the camera smoothly
	private Vector3 posicionASeguir = Vector3.zero;
	/// <summary>
	/// Per-axis velocity that SmoothDamp reads and writes by ref; it must persist between frames
	/// for the easing to stay continuous.
	/// </summary>
	private Vector3 velocityPosition = Vector3.zero;
	// To indicate whether the current camera position is the position to follow
	private bool alcanzadaPosicionASeguir = true;
	// To move the camera smoothly
	private Vector3 rotacionASeguir = Vector3.zero;
	private Vector3 velocityRotation = Vector3.zero;
	// To indicate whether the current camera rotation is the rotation to follow
	private bool alcanzadaRotacionASeguir = true;

	/// <summary>
	/// The target pose saved by SetCombateCamera and restored by SetMapaCamera.
	/// </summary>
	private Vector3 posicionAntesCombate;
	private Vector3 rotacionAntesCombate;
	/// <summary>
	/// Makes SetMapaCamera restore the saved pose only once for each combat view.
	/// </summary>
	private bool modoCombate;

	private GameObject cameraObject;
	private Escenario escenario;

	/// <summary>
	/// These are camera heights (y), not zoom factors: MoreZoom moves the camera down to 10 and
	/// LessZoom moves it up to 15.
	/// </summary>
	int MAX_ZOOM = 10;
	int MIN_ZOOM = 15;

	public virtual void OnEnable()
	{
		Debug.Log ("Camera Manager - OnEnable");
		GameObject escenarioGO = GameObject.Find ("Escenario");
		// If "Escenario" is missing, escenario stays null, and AdjustCameraVector reads the map
		// size from it.
		if (escenarioGO)
			escenario = (Escenario)escenarioGO.GetComponent (typeof(Escenario));
		// To retrieve the scene camera
		cameraObject = GameObject.Find ("Main Camera");

		// The targets start at the camera's current pose, so LateUpdate has nothing to ease at
		// startup.
		posicionASeguir = cameraObject.transform.position;
		rotacionASeguir = cameraObject.transform.eulerAngles;

		userRotation = ERotacion.Rotacion0;
		userZoom = EZoom.Minimo;
		// The height is forced on both the target and the real transform, so the camera starts at
		// MIN_ZOOM without animating there.
		posicionASeguir.y = MIN_ZOOM;
		Vector3 nuevaPos = cameraObject.transform.position;
		nuevaPos.y = MIN_ZOOM;
		cameraObject.transform.position = nuevaPos;
	}

	public virtual void OnDisable()
	{
		// Releases the scene references; OnEnable finds them again when the component is
		// re-enabled.
		escenario = null;
		cameraObject = null;
	}

	/**
	 * The LateUpdate is used to perform the smooth camera movement and rotation
	 **/
	public virtual void LateUpdate ()
	{
		// Movimiento y rotacion de la cámara
		if (!alcanzadaRotacionASeguir) {
			// Each axis eases with a smooth time of 0.3 s and is written back before the next axis
			// reads eulerAngles. DeltaAngle in the completion check handles wrap-around, so 350°
			// against 10° counts as 20° apart.
			float newAngle = Mathf.SmoothDampAngle (cameraObject.transform.eulerAngles.x, rotacionASeguir.x, ref velocityRotation.x, 0.3f);
			Vector3 nuevoAngulo = cameraObject.transform.eulerAngles;
			nuevoAngulo.x = newAngle;
			cameraObject.transform.eulerAngles = nuevoAngulo;

			newAngle = Mathf.SmoothDampAngle (cameraObject.transform.eulerAngles.y, rotacionASeguir.y, ref velocityRotation.y, 0.3f);
			nuevoAngulo = cameraObject.transform.eulerAngles;
			nuevoAngulo.y = newAngle;
			cameraObject.transform.eulerAngles = nuevoAngulo;

			newAngle = Mathf.SmoothDampAngle (cameraObject.transform.eulerAngles.z, rotacionASeguir.z, ref velocityRotation.z, 0.3f);
			nuevoAngulo = cameraObject.transform.eulerAngles;
			nuevoAngulo.z = newAngle;
			cameraObject.transform.eulerAngles = nuevoAngulo;

			if (Mathf.Abs (Mathf.DeltaAngle (cameraObject.transform.eulerAngles.x, rotacionASeguir.x)) < 0.001f)
				if (Mathf.Abs (Mathf.DeltaAngle (cameraObject.transform.eulerAngles.y, rotacionASeguir.y)) < 0.001f)
					if (Mathf.Abs (Mathf.DeltaAngle (cameraObject.transform.eulerAngles.z, rotacionASeguir.z)) < 0.001f)
						alcanzadaRotacionASeguir = true;
		}

		if (!alcanzadaPosicionASeguir) {
			// Position is eased per axis like rotation, but completion below uses plain coordinate
			// differences.
			float newPosition = Mathf.SmoothDampAngle (cameraObject.transform.position.x, posicionASeguir.x, ref velocityPosition.x, 0.3f);
			Vector3 nuevaPos = cameraObject.transform.position;
			nuevaPos.x = newPosition;
			cameraObject.transform.position = nuevaPos;

			newPosition = Mathf.SmoothDampAngle (cameraObject.transform.position.y, posicionASeguir.y, ref velocityPosition.y, 0.3f);
			nuevaPos = cameraObject.transform.position;
			nuevaPos.y = newPosition;
			cameraObject.transform.position = nuevaPos;

			newPosition = Mathf.SmoothDampAngle (cameraObject.transform.position.z, posicionASeguir.z, ref velocityPosition.z, 0.3f);
			nuevaPos = cameraObject.transform.position;
			nuevaPos.z = newPosition;
			cameraObject.transform.position = nuevaPos;

			// All three axes must be within 0.001 before the flag is set; until then LateUpdate
			// keeps moving the camera each frame.
			if (Mathf.Abs (cameraObject.transform.position.x - posicionASeguir.x) < 0.001f)
				if (Mathf.Abs (cameraObject.transform.position.y - posicionASeguir.y) < 0.001f)
					if (Mathf.Abs (cameraObject.transform.position.z - posicionASeguir.z) < 0.001f)
						alcanzadaPosicionASeguir = true;
		}
	}

	/**
	 * Auxiliary method to prevent the camera from exceeding some borders
	 **/
	private Vector3 AdjustCameraVector (Vector3 vectorCam)
	{
		// Margins scale with the camera's actual height, not the target height. For example, at
		// height 15 with Rotacion0: minX = maxX = 11.7, minZ = 1.5 and maxZ = 12. After
		// subtracting aumentoMargenes = 10 these become 1.7, 1.7, -8.5 and 2.
		float minX, maxX, minZ, maxZ;
		minX = minZ = maxX = maxZ = 0.0f;
		float altura = this.cameraObject.transform.position.y;

		switch (userRotation) {
		case ERotacion.Rotacion0:
			minX = maxX = altura * 3.9f / 5; 
			minZ = altura * 0.5f / 5;
			maxZ = altura * 4f / 5;
			break;
		case ERotacion.Rotacion90:
			minX = altura * 0.5f / 5;
			maxX = altura * 4f / 5; 
			minZ = maxZ = altura * 3.9f / 5;
			break;
		case ERotacion.Rotacion180:
			minX = maxX = altura * 3.9f / 5; 
			minZ = altura * 4f / 5;
			maxZ = altura * 0.5f / 5;
			break;
		case ERotacion.Rotacion270:
			minX = altura * 4f / 5;
			maxX = altura * 0.5f / 5; 
			minZ = maxZ = altura * 3.9f / 5;
			break;
		}

		minX -= aumentoMargenes;
		maxX -= aumentoMargenes;
		minZ -= aumentoMargenes;
		maxZ -= aumentoMargenes;

		// x is clamped to [minX, tamColumna·tamannoCasilla − maxX] and z to [minZ,
		// tamFila·tamannoCasilla − maxZ]. The upper bound is only tested when the lower bound
		// holds.
		if (vectorCam.x < minX)
			vectorCam.x = minX;
		else if (vectorCam.x > (escenario.tamColumna * Constantes.tamannoCasilla - maxX))
			vectorCam.x = escenario.tamColumna * Constantes.tamannoCasilla - maxX;

		if (vectorCam.z < minZ)
			vectorCam.z = minZ;
		else if (vectorCam.z > (escenario.tamFila * Constantes.tamannoCasilla - maxZ))
			vectorCam.z = escenario.tamFila * Constantes.tamannoCasilla - maxZ;

		return vectorCam;
	}

	/**
	 * Method to move the camera H & V
	 **/
	public virtual void MoverCamara (float X, float Y)
	{
		// With the default rate 0.2, Maximo zoom pans at 0.2 / 1.5 ≈ 0.133 per input unit per
		// second, because input is also scaled by deltaTime.
		float rate = movimientoCamaraRate;
		if (userZoom == EZoom.Maximo)
			rate = movimientoCamaraRate / 1.5f;
		X *= rate * Time.deltaTime;
		Y *= rate * Time.deltaTime;

		Vector3 nuevaPos = this.cameraObject.transform.position;
		// Maps screen input axes onto world x/z for the current yaw. For example, at Rotacion90 a
		// positive X moves the camera toward +z.
		switch (userRotation) {
		case ERotacion.Rotacion0:
			nuevaPos.x = nuevaPos.x - X;
			nuevaPos.z = nuevaPos.z - Y;
			break;
		case ERotacion.Rotacion90:
			nuevaPos.x = nuevaPos.x - Y;
			nuevaPos.z = nuevaPos.z + X;
			break;
		case ERotacion.Rotacion180:
			nuevaPos.x = nuevaPos.x + X;
			nuevaPos.z = nuevaPos.z + Y;
			break;
		case ERotacion.Rotacion270:
			nuevaPos.x = nuevaPos.x + Y;
			nuevaPos.z = nuevaPos.z - X;
			break;
		}
		// Panning moves the transform directly, without easing, then clamps it to the map.
		this.cameraObject.transform.position = nuevaPos;
		
		this.cameraObject.transform.position = this.AdjustCameraVector (this.cameraObject.transform.position);

		// Only x and z are copied into the target, so LateUpdate does not pull the camera back
		// while any zoom easing on y continues.
		posicionASeguir.x = this.cameraObject.transform.position.x;
		posicionASeguir.z = this.cameraObject.transform.position.z;
	}

	/**
	 * Method executed when the user select a bussy square in menu mode
	 **/
	public virtual void SetPosicionCamara (Vector3 pos)
	{
		// Places the camera 2 units back from the square along the current facing. The offset
		// stays zero if the rotation matches none of the four cases.
		Vector3 camAdjust = new Vector3 ();

		switch (userRotation) {
		case ERotacion.Rotacion0:
			camAdjust = new Vector3 (0, 0, -2);
			break;
		case ERotacion.Rotacion90:
			camAdjust = new Vector3 (-2, 0, 0);
			break;
		case ERotacion.Rotacion180:
			camAdjust = new Vector3 (0, 0, 2);
			break;
		case ERotacion.Rotacion270:
			camAdjust = new Vector3 (2, 0, 0);
			break;
		}
		
		// The target height is kept, so focusing a square never changes the zoom.
		float alturaActual = posicionASeguir.y;

		this.posicionASeguir = pos + camAdjust;
		this.posicionASeguir.y = alturaActual;

		this.posicionASeguir = this.AdjustCameraVector (this.posicionASeguir);

		// The camera eases to the square through LateUpdate.
		alcanzadaPosicionASeguir = false;
	}

	/**
	 * Method executed when the user change the selectiuon square in menu mode
	 **/
	public virtual void SetPosicionCamaraInstantea (Vector3 pos)
	{
		Vector3 camAdjust = new Vector3 ();
		
		switch (userRotation) {
		case ERotacion.Rotacion0:
			camAdjust = new Vector3 (0, 0, -2);
			break;
		case ERotacion.Rotacion90:
			camAdjust = new Vector3 (-2, 0, 0);
			break;
		case ERotacion.Rotacion180:
			camAdjust = new Vector3 (0, 0, 2);
			break;
		case ERotacion.Rotacion270:
			camAdjust = new Vector3 (2, 0, 0);
			break;
		}

		// Same offset and clamp as SetPosicionCamara, but applied to the transform at once. Height
		// snaps to the target y, which ends any zoom still being eased.
		Vector3 nuevaPos = pos + camAdjust;
		nuevaPos.y = posicionASeguir.y;
		this.cameraObject.transform.position = this.AdjustCameraVector (nuevaPos);
		posicionASeguir = cameraObject.transform.position;

		// The flag is set to reached, so LateUpdate does not move the camera afterwards.
		alcanzadaPosicionASeguir = true;
	}

	/**
	 * Method to execute when a character attacks from normal mode
	 **/
	public virtual void SetCombateCamera(Vector3 posAtac, Vector3 posDef)
	{
		// Each call overwrites the saved pose, so a second call before SetMapaCamera saves the
		// first combat view rather than the map view.
		posicionAntesCombate = posicionASeguir;
		rotacionAntesCombate = rotacionASeguir;
		modoCombate = true;

		float distance = Vector3.Distance(posAtac, posDef);
		// Only the x/z plane is used; the first returned point becomes the camera's combat
		// position.
		Vector2[] camPoints = Utils.PointsInPerpendicularBisector(new Vector2(posAtac.x, posAtac.z), new Vector2(posDef.x, posDef.z), distance);

		// The combat view is placed at a fixed height of 5, independent of the zoom height.
		this.posicionASeguir = new Vector3(camPoints[0].x, 5, camPoints[0].y);
		alcanzadaPosicionASeguir = false;

		Vector3 destCenter = (posAtac+posDef)/2;
		Vector3 targetDir = destCenter - this.posicionASeguir;
		// The target rotation faces the midpoint between the two fighters as seen from the new
		// camera position.
		rotacionASeguir = Quaternion.LookRotation(targetDir).eulerAngles;
		alcanzadaRotacionASeguir = false;
	}

	/**
	 * Auxiliary method to put the camera in its original position.
	 **/
	public virtual void SetMapaCamera()
	{
		// Does nothing unless a combat view is active, so repeated calls cannot restore a stale
		// pose.
		if (modoCombate) {
			modoCombate = false;
			posicionASeguir = posicionAntesCombate;
			rotacionASeguir = rotacionAntesCombate;
			alcanzadaPosicionASeguir = false;
			alcanzadaRotacionASeguir = false;
		}
	}

	/**
	 * Method to increment the scene zoom
	 **/
	public virtual void MoreZoom()
	{
		this.userZoom = EZoom.Maximo;
		// Only the target height changes; LateUpdate eases the camera down to it.
		this.posicionASeguir.y = MAX_ZOOM;
		this.alcanzadaPosicionASeguir = false;
	}

	/**
	 * Method to decrement the scene zoom
	 **/
	public virtual void LessZoom()
	{
		this.userZoom = EZoom.Minimo;
		this.posicionASeguir.y = MIN_ZOOM;
		this.alcanzadaPosicionASeguir = false;
	}

	/**
	 * Method to change the scene zoom
	 **/
	public virtual void ChangeZoom()
	{
		// Toggles between the two heights: Minimo moves to 10, and anything else moves to 15.
		if (this.userZoom == EZoom.Minimo)
			this.MoreZoom ();
		else
			this.LessZoom ();
	}
	
	/**
	 * Method to rotate right the scene camera
	 **/
	public virtual void RotateRight()
	{
		// Steps the yaw target clockwise through 0 → 90 → 180 → 270 → 0. userRotation changes
		// immediately, so panning and clamping use the new orientation while the view is still
		// easing. SmoothDampAngle turns 270 → 0 by +90°, not −270°.
		switch (userRotation) {
		case ERotacion.Rotacion0:
			this.userRotation = ERotacion.Rotacion90;
			this.rotacionASeguir.y = 90;
		  break;
		case ERotacion.Rotacion90:
			this.userRotation = ERotacion.Rotacion180;
			this.rotacionASeguir.y = 180;
			break;
		case ERotacion.Rotacion180:
			this.userRotation = ERotacion.Rotacion270;
			this.rotacionASeguir.y = 270;
			break;
		case ERotacion.Rotacion270:
			this.userRotation = ERotacion.Rotacion0;
			this.rotacionASeguir.y = 0;
			break;
		}

		this.alcanzadaRotacionASeguir = false;
	}

	/**
	 * Method to rotate left the scene camera
	 **/
	public virtual void RotateLeft()
	{
		// Steps the yaw target counter-clockwise through 0 → 270 → 180 → 90 → 0; pitch and roll
		// targets are unchanged.
		switch (userRotation) {
		case ERotacion.Rotacion0:
			this.userRotation = ERotacion.Rotacion270;
			this.rotacionASeguir.y = 270;
			break;
		case ERotacion.Rotacion90:
			this.userRotation = ERotacion.Rotacion0;
			this.rotacionASeguir.y = 0;
			break;
		case ERotacion.Rotacion180:
			this.userRotation = ERotacion.Rotacion90;
			this.rotacionASeguir.y = 90;
			break;
		case ERotacion.Rotacion270:
			this.userRotation = ERotacion.Rotacion180;
			this.rotacionASeguir.y = 180;
			break;
		}

		this.alcanzadaRotacionASeguir = false;
	}
}
