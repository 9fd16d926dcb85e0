/*
 * Turns raw mouse or touch input into a queue of EInput events (click, double click, right click,
 * pan, pinch, rotate) that other scripts read through GetColaEventos, along with the click
 * position and pan vector. Update clears the queue and those fields first, so events last only
 * until the next Update. Touch gestures run through an EControlEstado state machine that spans
 * frames. WaitingForNoFingers blocks new gestures until every finger or the left button is
 * released.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class InputManager : MonoBehaviour {

	public Vector2 panVector;
	public float pinchMovement;
	public int positionX, positionY;
	public bool updateWithMouse;
	
	//Tamaño de los movimientos para consider que el jugador quiere cambiar la actitud de la camara
	public int zoomEpsilon = 160;
	public float rotateEpsilon = 30;
	public int movimientoCamaraEpsilon = 40;

	//Tiempo maximo entre dos "Tap" para considerar que son un doble "Tap"
	public float TIEMPO_MAXIMO_DOBLE_CLIC = 0.2f;

	
	private EControlEstado state;

	//Variables para Touch
	private int[] fingerDown;
	private Vector2[] fingerDownPosition;
	/// <summary>
	/// Records the frame in which each finger was stored, so a Began touch counts as the first
	/// finger only in that same frame.
	/// </summary>
	private int[] fingerDownFrame;
	//Tiempo del primer toque hecho
	private float firstTouchTime;
	private float tiempoTouchUp;
	/// <summary>
	/// Holds the unscaled pixel length of the current drag, which separates a tap from a pan.
	/// </summary>
	private float totalPanMovement;

	//Cola de los eventos
	private System.Collections.Queue colaEventos;
	
	private Vector3 _scale;
	
	public InputManager() {
		state = EControlEstado.EsperandoPrimerDedo;
		fingerDown = new int[2];
		fingerDownPosition = new Vector2[2];
		fingerDownFrame = new int[2];
	}
	
	
	public void Awake()  {
		// The queue is created here because OnEnable, which Unity calls right after Awake, clears
		// it.
		colaEventos = new System.Collections.Queue();
	}
	
	public void Start()  {
		_scale = Managers.Aspect().GetScale();
	}

	public void OnLevelWasLoaded() {
		this.ResetControlState();
		this.CleanColaEventos();
	}

	// Esto se llama cada vez que el objeto es activado (Cada vez que cambiamos de escena, se destruye la escena actual, y se construye una nueva)
	public void OnEnable()  {
		this.ResetControlState();
		this.CleanColaEventos();
	}
	
	// Esto se llama cuando el objeto es destruido.
	public void OnDisable()  {
		this.ResetControlState();
		this.CleanColaEventos();
	}
	
	private void  ResetControlState() {
		// While waiting for no fingers, a touch or button already held is ignored until it is
		// released, so a gesture cannot carry over.
		state = EControlEstado.WaitingForNoFingers;
		fingerDown[0] = -1;
		fingerDown[1] = -1;
		totalPanMovement = 0;
	}
	
	private void  CleanColaEventos() {
		colaEventos.Clear();
		panVector = Vector2.zero;
		pinchMovement = 0;
		positionX = -1;
		positionY = -1;
	}
	
	public System.Collections.Queue GetColaEventos() {
		return colaEventos;
	}
	
	/// <summary>
	/// Lets a consumer end the current gesture, so the rest of its input is ignored until release.
	/// </summary>
	public void  ConsumirEstado() {
		this.ResetControlState();
	}
	
	private void  AgregarClick(int x, int y) {
		colaEventos.Enqueue(EInput.Click);
		positionX = x;
		positionY = y;
	}
	
	private void  AgregarDoubleClickMouse(int x, int y) {
		colaEventos.Enqueue(EInput.DoubleClickMouse);
		positionX = x;
		positionY = y;
	}
	
	private void  AgregarRightClickMouse(int x, int y) {
		colaEventos.Enqueue(EInput.RightClickMouse);
		positionX = x;
		positionY = y;
	}
	
	private void  AgregarPan(Vector2 panMov) {
		colaEventos.Enqueue(EInput.Pan);
		panVector = panMov;
	}
	
	private void  AgregarPinchIn() {
		colaEventos.Enqueue(EInput.PinchIn);
	}
	
	private void  AgregarPinchOut() {
		colaEventos.Enqueue(EInput.PinchOut);
	}
	
	private void  AgregarRotateRight() {
		colaEventos.Enqueue(EInput.RotateRight);
	}
	
	private void  AgregarRotateLeft() {
		colaEventos.Enqueue(EInput.RotateLeft);
	}

	// para el caso de que se utilice el ratón en vez del Touch.

	private void UpdateMouse() {
		// Releasing the left button while waiting makes the mouse ready again, and
		// ProhibidaEntradaInput stops all mouse handling.
		if(state == EControlEstado.WaitingForNoFingers && !Input.GetMouseButton(0)) {
			state = EControlEstado.EsperandoPrimerDedo;
		} else if (state != EControlEstado.ProhibidaEntradaInput) {
			
			if(Input.GetMouseButtonDown(0)) {
				fingerDownPosition[0] = Input.mousePosition;
			} else if(Input.GetMouseButtonUp(0)){
				state = EControlEstado.WaitingForNoFingers;
				// Here firstTouchTime holds the previous release time. For example, with releases
				// at 5.00 s and 5.15 s, the first queues a Click if its drag was short, and the
				// second, 0.15 s < 0.2 s later, queues a DoubleClickMouse.
				if(Time.realtimeSinceStartup - firstTouchTime < TIEMPO_MAXIMO_DOBLE_CLIC)
				{
					AgregarDoubleClickMouse((int)(fingerDownPosition[0].x),(int)(fingerDownPosition[0].y));
				} else if (totalPanMovement < movimientoCamaraEpsilon * _scale.x) {
					// The raw drag length is compared with the epsilon scaled by _scale.x. With
					// scale 1, a press dragged 40 px or more queues nothing on release.
					AgregarClick((int)(fingerDownPosition[0].x),(int)(fingerDownPosition[0].y));
				}
				firstTouchTime = Time.realtimeSinceStartup;
				totalPanMovement = 0;
			} else {
				if (Input.GetMouseButton(0)) { // Porque si no el raton nos deja al pulsarlo.
					if(state != EControlEstado.MoverCamara)
					{
						// The first movement only switches to panning and moves the reference
						// point, so panning begins on the next frame, each time by the per-frame
						// delta.
						if(((Vector2)Input.mousePosition - fingerDownPosition[0]).magnitude > 0)
						{
							state = EControlEstado.MoverCamara;
							fingerDownPosition[0] = Input.mousePosition;
						}
					} else {
						Vector2 panMov = (Vector2)Input.mousePosition - fingerDownPosition[0];
						fingerDownPosition[0] = Input.mousePosition;
						totalPanMovement += panMov.magnitude;
						//Normalizamos la resolucion de las imágenes con  la resolución del movimiento
						panMov.x = panMov.x/_scale.x;
						panMov.y = panMov.y/_scale.x;
						AgregarPan(panMov);
					}
				}
				// Right-button releases are checked only in frames without a left press or
				// release, and they use the current pointer position.
				if (Input.GetMouseButtonUp(1)) {
					AgregarRightClickMouse((int) Input.mousePosition[0], (int) Input.mousePosition[1]);
				}
					
			}
		}
	}
	public void  Update() {
		this.CleanColaEventos();
		if (updateWithMouse) {
			this.UpdateMouse();
		} else {
			int nFingers = Input.touchCount;
			int i ;
			Touch touch = default(Touch);
			Touch touch0 = default(Touch);
			Touch touch1 = default(Touch);
			bool foundFinger0 = false;
			bool foundFinger1 = false;
			
			// These are separate ifs, so one frame can advance through several states. A touch
			// that is already ending or cancelled does not start a gesture.
			if(state == EControlEstado.EsperandoPrimerDedo && nFingers > 0)
			{
				touch = Input.touches[0];
				if(touch.phase != TouchPhase.Canceled && touch.phase != TouchPhase.Ended)
				{
					state = EControlEstado.EsperandoLevantarDedo;
					firstTouchTime = Time.realtimeSinceStartup;
					fingerDown[0] = touch.fingerId;
					fingerDownPosition[0] = touch.position;
					fingerDownFrame[0] = Time.frameCount;
				}
			}

			if(state == EControlEstado.EsperandoLevantarDedo)
			{
				tiempoTouchUp = Time.realtimeSinceStartup;
				if(nFingers == 0)
				{
					firstTouchTime = tiempoTouchUp;
					state = EControlEstado.EsperandoSegundoToque;
				} else if (nFingers == 1) {
					touch = Input.touches[0];
					// Any nonzero movement of the single finger turns the touch into a pan, with
					// no threshold.
					if((touch.position - fingerDownPosition[0]).magnitude > 0)
					{
						state = EControlEstado.MoverCamara;
						fingerDown[0] = touch.fingerId;
						fingerDownPosition[0] = touch.position;
						fingerDownFrame[0] = Time.frameCount;
					}
				} else if (nFingers >= 2 && Input.touches[1].fingerId != fingerDown[0]) {
					state = EControlEstado.WaitingForMovement;
					fingerDown[1] = Input.touches[1].fingerId;
					fingerDownPosition[1] = Input.touches[1].position;
					fingerDownFrame[1] = Time.frameCount;
				}
			}

			if(state == EControlEstado.EsperandoSegundoToque)
			{
				tiempoTouchUp = Time.realtimeSinceStartup;
				// For example, after a lift at 3.00 s with no new touch, the first frame after
				// 3.20 s sets Clic, and a Click is queued at the first finger's position later in
				// that same frame. A touch inside the window gives DobleClic instead.
				if(firstTouchTime + TIEMPO_MAXIMO_DOBLE_CLIC < tiempoTouchUp)
				{
					state = EControlEstado.Clic;
				} else if (nFingers >= 1) {
					state = EControlEstado.DobleClic;
				}
			}

			if(state == EControlEstado.WaitingForMovement)
			{
				for(i = 0; i < nFingers; i++) 
				{
					touch = Input.touches[i];
					if(touch.phase == TouchPhase.Began)
					{
						// Finger 0 counts as just begun only if it was recorded during this frame.
						if(touch.fingerId == fingerDown[0] && fingerDownFrame[0] == Time.frameCount)
						{
							touch0 = touch;
							foundFinger0 = true;
						} else if (touch.fingerId != fingerDown[0] && touch.fingerId != fingerDown[1])
                      {
							fingerDown[1] = touch.fingerId;
							touch1 = touch;
							foundFinger1 = true;
						}
					}
					if(touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Ended)
					{
						if(touch.fingerId == fingerDown[0])
						{
							touch0 = touch;
							foundFinger0 = true;
						} else if (touch.fingerId == fingerDown[1]) {
							touch1 = touch;
							foundFinger1 = true;
						}
					}
				}
				if(foundFinger0)
				{

					if(foundFinger1)
					{
						Vector2 w0, w1 ,k0, k1;
						// w0 is the segment between the fingers when the gesture started and w1 is
						// that segment now, so the dot product of their unit vectors is the cosine
						// of the turn.
						w0 = fingerDownPosition[1] - fingerDownPosition[0];
						w1 = touch1.position - touch0.position;
						k0 = w0 / (w0.magnitude);
						k1 = w1 / (w1.magnitude);

						float dotAngle = Vector2.Dot(k0, k1);
						if(dotAngle < 1)
						{
							float rotAngle = Mathf.Acos(dotAngle);
							// With rotateEpsilon 30 the limit is 0.524 rad. A 40 degree turn gives
							// acos near 0.698 rad, which is above the limit, so the gesture
							// becomes a rotation.
							if(!(rotAngle <= rotateEpsilon*(Mathf.PI/180)))
							{
								state = EControlEstado.RotandoCamara;
							}
						}
						// Distance change is tested only when no rotation was found, so rotation
						// wins. With scale 1, fingers that start 400 px apart and are now 200 px
						// apart change by 200, which exceeds 160, so the gesture becomes a zoom.
						if(state == EControlEstado.WaitingForMovement) {
							float totalDif = w0.magnitude - w1.magnitude;
							if(!(Mathf.Abs(totalDif) <= zoomEpsilon*_scale.x))
							{
								state = EControlEstado.ZoomCamara;
							}
						}
					}
                } else {
					state = EControlEstado.WaitingForNoFingers;
				}
			}

			if(state == EControlEstado.RotandoCamara || state == EControlEstado.ZoomCamara)
			{
				// This collects the tracked fingers again, and the found flags may already be true
				// from the block above in the same frame.
				for(i = 0; i < nFingers; i++)
				{
					touch = Input.touches[i];
					if(touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Ended)
					{
						if(touch.fingerId == fingerDown[0])
						{
							touch0 = touch;
							foundFinger0 = true;
						} else if (touch.fingerId == fingerDown[1]) {
							touch1 = touch;
							foundFinger1 = true;
						}
					}
				}
				if(foundFinger0)
				{
					if(foundFinger1)
					{
						CameraControl(touch0, touch1);
					}
				} else {
					state = EControlEstado.WaitingForNoFingers;
				}
			}

			if(state == EControlEstado.DobleClic)
			{
				state = EControlEstado.WaitingForNoFingers;
			}

			if(state == EControlEstado.MoverCamara)
			{
				if(nFingers == 1)
				{
					touch = Input.touches[0];
					if(touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Ended)
					{
						Vector2 v = touch.position - fingerDownPosition[0];
						fingerDownPosition[0] = touch.position;
						totalPanMovement += v.magnitude;
						//Normalizamos los tamaño de las imágenes con la resolución del movimiento
						v.x = v.x/_scale.x;
						v.y = v.y/_scale.x;
						AgregarPan(v);
					} else {
						state = EControlEstado.WaitingForNoFingers;
						totalPanMovement = 0;
					}
				} else if (nFingers == 0) {
					// A short drag that ends is treated as a tap: it enters the double-tap window,
					// timed from tiempoTouchUp, the last time stored while waiting for a lift or
					// second touch. A longer drag simply ends.
					if(!(totalPanMovement >= movimientoCamaraEpsilon*_scale.x))
					{
						firstTouchTime = tiempoTouchUp;
						state = EControlEstado.EsperandoSegundoToque;
						totalPanMovement = 0;
					} else {
						state = EControlEstado.WaitingForNoFingers;
						totalPanMovement = 0;
					}
				} else {
					state = EControlEstado.WaitingForNoFingers;
					totalPanMovement = 0;
				}
			}

			if(state == EControlEstado.Clic)
			{
				state = EControlEstado.WaitingForNoFingers;
				AgregarClick((int)(fingerDownPosition[0].x), (int)(fingerDownPosition[0].y));
			}

			if(state == EControlEstado.WaitingForNoFingers && nFingers == 0)
			{
				state = EControlEstado.EsperandoPrimerDedo;
			}
		}
	   
	}

	/// <summary>
	/// Compares the finger segment now with the segment one frame earlier, rebuilt from
	/// deltaPosition. It queues at most one event and then ends the gesture.
	/// </summary>
	private void  CameraControl(Touch touch0, Touch touch1) {

		//Control con la rotación
		if(state == EControlEstado.RotandoCamara)

		{
			Vector2 w0, w1, k0, k1;
			float prod;
			w0 = touch1.position - touch0.position;
			w1 = (touch1.position - touch1.deltaPosition) - (touch0.position - touch0.deltaPosition);
			k0 = w0 / w0.magnitude;
			k1 = w1 / w1.magnitude;

			prod = Vector2.Dot (k0, k1);
			
			// If the segment did not turn this frame, nothing is queued and the state stays, so
			// the next frame tries again.
			if(prod < 1)
			{
				Vector3 v = new Vector3(w0.x, w0.y);
				Vector3 w = new Vector3(w1.x, w1.y);

				// A z component of the current-cross-previous product that is not negative queues
				// RotateLeft, and a negative one queues RotateRight.
				float dirAngle = Vector3.Cross(v,w).normalized.z;

				if(!(dirAngle < 0))
				{
					AgregarRotateLeft();
				} else {
					AgregarRotateRight();
				}
				state = EControlEstado.WaitingForNoFingers;
			}
			
		} else if(state == EControlEstado.ZoomCamara) {

			float l0, l1, difL;
			l0 = (touch1.position - touch0.position).magnitude;
			l1 = ((touch1.position - touch1.deltaPosition) - (touch0.position - touch0.deltaPosition)).magnitude;

			difL = l0 - l1;

			// A shrinking distance queues PinchIn, and a growing or unchanged distance queues
			// PinchOut.
			if(difL < 0) {
				AgregarPinchIn();
			} else {
				AgregarPinchOut();
			}

			state = EControlEstado.WaitingForNoFingers;
		}
	}
}
