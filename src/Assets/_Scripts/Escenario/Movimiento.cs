/*
 * Walks a character along an A* path one cell at a time, advancing a little each frame, and turns
 * characters to face each other for attacks and heals. Mover is a coroutine that calls
 * MoverACasilla every frame until it reports arrival. MoverACasilla builds the path once, steps
 * toward the current path cell with MoverACasillaIndividual and turns the model at each cell. The
 * path, its index and the turn flag are fields kept across those frames for the move in progress.
 * They are reset on arrival.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class Movimiento : MonoBehaviour {

	public float speed = 4;

	private Escenario _escenario;
	/// <summary>
	/// Cell numbers of the current path, read at posicionCamino; built only while caminoBuscado is
	/// false.
	/// </summary>
	private Array camino;
	private int posicionCamino;
	private bool caminoBuscado;
	private bool primerGiro;

	public virtual void Start() {
		_escenario = ((Escenario)GetComponent(typeof(Escenario)));
	}
	
	/// <summary>
	/// Starts the footsteps and the walk animation, then yields once per frame until MoverACasilla
	/// returns true. It then stops both, fires the cell-change effect and reports the arrival to
	/// the map. destino is a cell number that Num2Coord splits into x and y.
	/// </summary>
	public virtual IEnumerator Mover(Personaje personaje, int destino) {

		Managers.Audio().PlayPasos(personaje.clase);
		
		// Saved before moving because MoverACasilla overwrites personaje.x and y on arrival, and
		// the effects call needs the old cell.
		Vector2 casillaAnterior = new Vector2(personaje.x, personaje.y);

		ControladorAnimaciones persControlAnim = (ControladorAnimaciones)(_escenario.personajes[personaje.identificador] as GameObject).GetComponent(typeof(ControladorAnimaciones));
		persControlAnim.Mover();

		while (!MoverACasilla((GameObject)_escenario.personajes[personaje.identificador], personaje, (int)_escenario.Num2Coord(destino).x, (int)_escenario.Num2Coord(destino).y)) {
			// Delegar en el Update                
			yield return null;
		}   

		persControlAnim.Parar();
		Managers.Audio().StopPasos();

		Managers.Efectos().MovidoANuevaCasilla(personaje, casillaAnterior);

		_escenario.mapa.LlegadoACasilla(personaje, destino);
	}
	
	/// <summary>
	/// Mueve el personaje por el camino hacia la casilla y sitúa la cámara
	/// </summary>
	/// <returns>
	/// A <see cref="System.Boolean"/>
	/// </returns>
	/// <param name='pers'>
	/// Pers.
	/// </param>
	/// <param name='casillaOrigen'>
	/// Casilla origen.
	/// </param>
	private bool MoverACasilla(GameObject pers, Casilla casillaOrigen, int x, int y) {
		// The Personaje is passed as casillaOrigen, so the path starts from the character's own
		// cell; the current turn owner is also given to AEstrella.
		if (!caminoBuscado)	{			
			AEstrella estrella = new AEstrella();
			estrella.setColumnas(_escenario.tamColumna);
			estrella.setFilas(_escenario.tamFila);
			estrella.setTurno(_escenario.turnos.quienJuega);
			estrella.setCasillas(_escenario.casillas);
			estrella.generarCamino(casillaOrigen.x, casillaOrigen.y, x, y);
			camino = estrella.DevolverCamino();
			caminoBuscado = true;
		}
		
		Vector2 coordenada;
		ControladorAnimaciones controlAnim;

		// Before the first step the model turns from the starting cell toward the first path cell.
		if (!primerGiro) {
			coordenada = _escenario.Num2Coord((int)camino[posicionCamino]);
			controlAnim = (ControladorAnimaciones)pers.GetComponent(typeof(ControladorAnimaciones));
			controlAnim.Girar(HaciaDondeGirar(casillaOrigen.x, casillaOrigen.y, (int)coordenada.x, (int)coordenada.y));
			primerGiro = true;
		}
		
		coordenada = _escenario.Num2Coord((int)camino[posicionCamino]);
		// Intermediate cells advance the index when reached; only the destination cell takes the
		// else branch that ends the move.
		if ((int)camino[posicionCamino] != _escenario.Coord2Num(x, y)) {
			if (MoverACasillaIndividual(pers, (int)coordenada.x, (int)coordenada.y)) {
				posicionCamino++;
				// Reading the next entry right after advancing turns the model toward the
				// following cell as soon as the current one is reached.
				Vector2 coordSiguiente = _escenario.Num2Coord((int)camino[posicionCamino]);
				controlAnim = (ControladorAnimaciones)pers.GetComponent(typeof(ControladorAnimaciones));
				controlAnim.Girar(HaciaDondeGirar((int)coordenada.x, (int)coordenada.y, (int)coordSiguiente.x, (int)coordSiguiente.y));
			}
		}
		else {
			if (MoverACasillaIndividual(pers, (int)coordenada.x, (int)coordenada.y)) {
				posicionCamino = 0;
				caminoBuscado = false;
				primerGiro = false;
						
				int numOrigen = _escenario.Coord2Num(casillaOrigen.x, casillaOrigen.y);
				
				// Swaps the two slots of the cell array. The origin slot takes whatever was at the
				// destination, with its coordinates rewritten to the origin, and the destination
				// slot takes the moving character, whose x and y become the destination.
				_escenario.casillas[numOrigen] = _escenario.casillas[(_escenario.Coord2Num(x, y))];
				_escenario.casillas[(_escenario.Coord2Num(x, y))] = casillaOrigen;
				
				_escenario.casillas[numOrigen].x = casillaOrigen.x;
				_escenario.casillas[numOrigen].y = casillaOrigen.y;
				
				casillaOrigen.x = x;
				casillaOrigen.y = y;
				
				return true;
			}
		}
		
		Vector3 posicion = pers.transform.position;
		
		Managers.Camera().SetPosicionCamara(posicion);
		
		return false;
	}
	
	/// <summary>
	/// Mueve el personaje de forma nativa
	/// </summary>
	/// <returns>
	/// A <see cref="System.Boolean"/>
	/// </returns>
	/// <param name='pers'>
	/// Pers.
	/// </param>
	/// <param name='fil'>
	/// Fil.
	/// </param>
	/// <param name='col'>
	/// Col.
	/// </param>
	private bool MoverACasillaIndividual(GameObject pers, int fil, int col) {
		// The target is the center of cell (fil, col) on the ground plane: cell (2, 3) maps to x =
		// 2.5 and z = 3.5 cell sizes.
		Vector3 finalPosition = new Vector3((fil * Constantes.tamannoCasilla) + (Constantes.tamannoCasilla/2), 0, (col * Constantes.tamannoCasilla) + (Constantes.tamannoCasilla/2));
		
		Vector3 movement = finalPosition - pers.transform.position;
		// This is a fixed-length step toward the target, scaled below by the frame time so the
		// distance covered per second stays at speed.
		movement = movement.normalized * speed;

		movement *= Time.deltaTime;
		
		Vector3 movAux;
		// Only x and z change, so the model keeps its height, and the y of finalPosition is never
		// used.
		pers.transform.position = new Vector3(pers.transform.position.x + movement.x, pers.transform.position.y, pers.transform.position.z);
		pers.transform.position = new Vector3(pers.transform.position.x, pers.transform.position.y, pers.transform.position.z + movement.z);
		
		movAux = finalPosition - pers.transform.position;
		// A remaining vector that no longer points the same way as the step means the step crossed
		// the target. A zero step means the character already stands on it, and both count as
		// arrival.
		if (movAux.normalized != movement.normalized || (movement.x == 0 && movement.z == 0)) {
			// Snaps exactly onto the cell center unless the step was longer than a cell on either
			// axis.
			if (Mathf.Abs(movement.x) <= Constantes.tamannoCasilla && Mathf.Abs(movement.z) <= Constantes.tamannoCasilla) {
				pers.transform.position = new Vector3(finalPosition.x, pers.transform.position.y, pers.transform.position.z);
				pers.transform.position = new Vector3(pers.transform.position.x, pers.transform.position.y, finalPosition.z);
			}
			return true;
		}
		return false;
	}
	
	/// <returns>
	/// A <see cref="System.Single"/>
	/// </returns>
	/// <param name='origenX'>
	/// Origen x.
	/// </param>
	/// <param name='origenY'>
	/// Origen y.
	/// </param>
	/// <param name='destinoX'>
	/// Destino x.
	/// </param>
	/// <param name='destinoY'>
	/// Destino y.
	/// </param>
	private float HaciaDondeGirar(int origenX, int origenY, int destinoX, int destinoY) {
		int mirar = new int();
		
		// Results in degrees: +y is 0, +x 90, -y 180, -x 270, diagonals between them. From (2,2)
		// to (3,3) gives 45, to (1,3) gives 315, and to (2,2) itself stays 0.
		if (destinoY == origenY) {
			if (destinoX > origenX) {
				mirar = 90;
			}
			else {
				if (destinoX < origenX) {
					mirar = 270;
				}
			}
		}
		else {
			if (destinoX == origenX) {
				if (destinoY > origenY) {
					mirar = 0;
				}
				else {
					if (destinoY < origenY) {
						mirar = 180;
					}
				}
			}
			else {
				if (destinoX > origenX) {
					if (destinoY > origenY) {
						mirar = 45;
					}
					else {
						if (destinoY < origenY) {
							mirar = 135;
						}
					}
				}
				else {
					if (destinoY > origenY) {
						mirar = 315;
					}
					else {
						if (destinoY < origenY) {
							mirar = 225;
						}
					}
				}
			}
		}
		return mirar;
	}
	
	/// <summary>
	/// Corutina para realizar el ataque entre personajes
	/// </summary>
	/// <returns>
	/// A <see cref="IEnumerator"/>
	/// </returns>
	/// <param name='atacante'>
	/// Atacante.
	/// </param>
	/// <param name='defensor'>
	/// Defensor.
	/// </param>
	public virtual IEnumerator Atacar(Personaje atacante, Personaje defensor) {
		ControladorAnimaciones atControlAnim = (ControladorAnimaciones)(_escenario.personajes[atacante.identificador] as GameObject).GetComponent(typeof(ControladorAnimaciones));
		
		ControladorAnimaciones defControlAnim = (ControladorAnimaciones)(_escenario.personajes[defensor.identificador] as GameObject).GetComponent(typeof(ControladorAnimaciones));
		
		// Each side turns to face the other before the combat camera frames both positions.
		atControlAnim.Girar(HaciaDondeGirar(atacante.x, atacante.y, defensor.x, defensor.y));
		defControlAnim.Girar(HaciaDondeGirar(defensor.x, defensor.y, atacante.x, atacante.y));
		
		GameObject atacanteGO = ((GameObject)_escenario.personajes[atacante.identificador]);
		
		GameObject defensorGO = ((GameObject)_escenario.personajes[defensor.identificador]);
		
		Managers.Camera().SetCombateCamera(atacanteGO.transform.position, defensorGO.transform.position);
		
		// Waits for the scenario's combat coroutine, so a caller yielding on Atacar resumes only
		// after the exchange ends.
		yield return StartCoroutine(_escenario.combate.Atacar(atacante, defensor, atControlAnim, defControlAnim));
	}
	
	/// <summary>
	/// Corutina que realiza el proceso de sanar a un personaje
	/// </summary>
	/// <returns>
	/// A <see cref="IEnumerator"/>
	/// </returns>
	/// <param name='persSanador'>
	/// Pers sanador.
	/// </param>
	/// <param name='persCurado'>
	/// Pers curado.
	/// </param>
	public virtual IEnumerator Sanar(Personaje persSanador, Personaje persCurado) {
		ControladorAnimaciones sanControlAnim = (ControladorAnimaciones)(_escenario.personajes[persSanador.identificador] as GameObject).GetComponent(typeof(ControladorAnimaciones));
		ControladorAnimaciones curControlAnim = (ControladorAnimaciones)(_escenario.personajes[persCurado.identificador] as GameObject).GetComponent(typeof(ControladorAnimaciones));
		
		sanControlAnim.Girar(HaciaDondeGirar(persSanador.x, persSanador.y, persCurado.x, persCurado.y));
		curControlAnim.Girar(HaciaDondeGirar(persCurado.x, persCurado.y, persSanador.x, persSanador.y));
		
		yield return StartCoroutine(_escenario.combate.Sanar(persSanador, persCurado, sanControlAnim, curControlAnim));
	}
}
