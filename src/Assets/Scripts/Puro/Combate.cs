/*
 * Resolves a fight between two Personaje as a chain of nested coroutines that all run on the
 * Escenario passed to Init. Atacar calls RealizarAtacar, which decides who strikes, in what order
 * and how often. Each strike runs through RealizarUnAtaque, which rolls to hit and to crit,
 * computes and applies damage, then plays the animations and text. The ataqueTerminado field ends
 * the chain once a strike kills someone. The venganza fields carry a one-off retaliation strike
 * back to Atacar. After the exchange Atacar gives experience to the surviving ALIADO side and
 * posts "ContinuarCombate". The Calcular* methods compute preview figures without rolling dice,
 * using the *Resumen* effect hooks.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo;
using Boo.Lang;

[Serializable()]
public class Combate : ScriptableObject
{
	/// <summary>
	/// These fields hold the working values of the latest strike or preview. RealizarUnAtaque and
	/// CalcularDanno overwrite them on every call, so their values only mean something during that
	/// call.
	/// </summary>
	private int precisionAtacante;
	private int evasionDefensor;
	private int precisionFinalAtacante;
	private int criticoAtacante;
	private int dannoAtaqueAtacante;
	private int defensaDannoDefensor;
	private float dannoFinal;
	/// <summary>
	/// Set before CrearAnimacionAtaque runs, because that method reads this field, not a parameter,
	/// to pass the critical flag to the fire, ice and spit effects.
	/// </summary>
	private bool esCritico;
	private int precisionDefensor;
	private int evasionAtacante;
	private int precisionFinalDefensor;
	private int criticoDefensor;
	private int dannoAtaqueDefensor;
	private int defensaDannoAtacante;
	private Escenario escenario;
	/// <summary>
	/// Reset at the start of RealizarAtacar. RealizarUnAtaque sets it when the target dies, when a
	/// capital-punishment kill happens, or when Rencor returns true. RealizarAtacar checks it after
	/// every strike and stops the sequence.
	/// </summary>
	private bool ataqueTerminado;

	//-------------Venganza
	private bool venganza = false;
	/// <summary>
	/// Set by RealizarUnAtaque when a character dies within its own attack range and the Venganza
	/// effect holds. Atacar uses it once, then clears it.
	/// </summary>
	private Personaje persVenganza = null;

	//-------------Variables de configuracion del combate
	//Modificadores del ataque
	public int RESTRICCION_DOBLE_ATAQUE = 12;
	/// <summary>
	/// Public tuning values that Unity serializes on the asset. Hit chance is BASE_PRECISION +
	/// destreza − evasion. Example: destreza 15 against velocidad 12 with ESQUIVAR gives evasion
	/// (int)(12 × 1.5) = 18, so the chance is 80 + 15 − 18 = 77.
	/// </summary>
	public int BASE_PRECISION = 80;
	public float BONUS_ESQUIVAR = 1.5f;
	public float BONUS_PROTEGERSE = 1.2f;
	/// <summary>
	/// Crit chance starts at BASE_CRITICO plus the attacker's parangon minus the defender's. For
	/// example, parangon 8 against 5 gives 13.
	/// </summary>
	public int BASE_CRITICO = 10;
	public float MODIFICADOR_CRITICO = 1.3f;
	/// <summary>
	/// A neutral factor of 1, used both as a crit multiplier and as a damage ("alerta") multiplier.
	/// </summary>
	public int SIN_IMPEDIMENTO = 1;
	/// <summary>
	/// Damage factor for an attacker in ESQUIVAR stance who neither crits nor has LinajeHeroes.
	/// </summary>
	public float IMPEDIMENTO_POR_ESQUIVAR = 0.6f;
	/// <summary>
	/// Crit multiplier for an ESQUIVAR attacker without LinajeHeroes. At 1 such a crit deals no
	/// bonus damage and only removes the 0.6 penalty.
	/// </summary>
	public int CRITICO_ESQUIVANDO = 1;
	public int DANNO_MULT = 10;
	/// <summary>
	/// Fallback range for damage that is zero or negative. Unity's integer Random.Range excludes
	/// the max and returns min when both are equal, so these defaults always yield 5.
	/// </summary>
	public int DANNO_MIN_MIN = 5;
	public int DANNO_MIN_MAX = 5;
	//-------------Variables de configuracion del combate

	public virtual void Init(Escenario esc) {
		// Must run before any coroutine here, since every one of them calls StartCoroutine on this
		// Escenario and reads its characters and GestorGameObjects.
		this.escenario = esc;
	}
	
	/// <summary>
	/// Runs the full exchange, then any vengeance strike, then experience and level-up, then posts
	/// the notification. Each step is awaited, so the notification fires only after every animation
	/// has finished.
	/// </summary>
	public virtual IEnumerator Atacar(Personaje atacante, Personaje defensor, ControladorAnimaciones atacanteConAnim, ControladorAnimaciones defensorConAnim) {
		yield return this.escenario.StartCoroutine(RealizarAtacar(atacante, defensor, atacanteConAnim, defensorConAnim));
		// Stores max vitality before experience is granted, so a level-up's vitality gain can be
		// added to current HP.
		int antes = 0;

		// persVenganza is the character who died. In both branches that character strikes the
		// other one. The flag is cleared first, so the retaliation strike cannot chain into
		// another one.
		if (venganza) {
			venganza = false;
			if (persVenganza == atacante) {
				yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
			}
			else {
				yield return this.escenario.StartCoroutine(RealizarUnAtaque(defensor, atacante, defensorConAnim, atacanteConAnim));
			}
		}
		
		bool subioNivel = false;
		GameObject pers3D = null;
		BarraDeVida bv = null;
		
		// Only a surviving ALIADO earns experience. The attacker is checked first, so if both
		// sides are ALIADO only the attacker earns. A dead opponent gives VICTORIA_* and a live
		// one COMBATE_*. An opponent whose grado is neither SOLDADO nor JEFE gives nothing.
		if (atacante.grado == EGradoMilitar.ALIADO && atacante.vitalidadActual > 0) {
			antes = atacante.vitalidad;
			if (defensor.vitalidadActual <= 0) {
				if (defensor.grado == EGradoMilitar.SOLDADO) {
					subioNivel = ProgresoExperiencia.GanarExperiencia(atacante, ETipoExperiencia.VICTORIA_ENEMIGO, defensor.nivel);
				}
				else if  (defensor.grado == EGradoMilitar.JEFE) {
					subioNivel = ProgresoExperiencia.GanarExperiencia(atacante, ETipoExperiencia.VICTORIA_JEFE, defensor.nivel);
				}
			}
			else {
				if (defensor.grado == EGradoMilitar.SOLDADO) {
					subioNivel = ProgresoExperiencia.GanarExperiencia(atacante, ETipoExperiencia.COMBATE_ENEMIGO, defensor.nivel);
				}
				else if (defensor.grado == EGradoMilitar.JEFE) {
					subioNivel = ProgresoExperiencia.GanarExperiencia(atacante, ETipoExperiencia.COMBATE_JEFE, defensor.nivel);
				}
			}
			
			if (subioNivel) {
				pers3D = (GameObject)this.escenario.GetPersonajes()[atacante.identificador];
				bv = (BarraDeVida)pers3D.GetComponent("BarraDeVida");
				// Current HP grows by the same amount as max HP. For example, max 50→55 with 30
				// current gives 35. The health bar is refreshed before the level-up text shows.
				atacante.vitalidadActual = atacante.vitalidadActual + (atacante.vitalidad - antes);
				bv.actualizarVida();
				yield return this.escenario.StartCoroutine(this.escenario.GetGestorGameObjects().ImprimirSubidaNivel(atacante));
			}
		}
		else if (defensor.grado == EGradoMilitar.ALIADO && defensor.vitalidadActual > 0) {
			antes = defensor.vitalidad;
			if (atacante.vitalidadActual <= 0) {
				if (atacante.grado == EGradoMilitar.SOLDADO) {
					subioNivel = ProgresoExperiencia.GanarExperiencia(defensor, ETipoExperiencia.VICTORIA_ENEMIGO, atacante.nivel);
				}
				else if  (atacante.grado == EGradoMilitar.JEFE) {
					subioNivel = ProgresoExperiencia.GanarExperiencia(defensor, ETipoExperiencia.VICTORIA_JEFE, atacante.nivel);
				}
			}
			else {
				if (atacante.grado == EGradoMilitar.SOLDADO) {
					subioNivel = ProgresoExperiencia.GanarExperiencia(defensor, ETipoExperiencia.COMBATE_ENEMIGO, atacante.nivel);
				}
				else if (atacante.grado == EGradoMilitar.JEFE) {
					subioNivel = ProgresoExperiencia.GanarExperiencia(defensor, ETipoExperiencia.COMBATE_JEFE, atacante.nivel);
				}
			}

			if (subioNivel) {
				pers3D = (GameObject)this.escenario.GetPersonajes()[defensor.identificador];
				bv = (BarraDeVida)pers3D.GetComponent("BarraDeVida");
				defensor.vitalidadActual = defensor.vitalidadActual + (defensor.vitalidad - antes);
				bv.actualizarVida();
				yield return this.escenario.StartCoroutine(this.escenario.GetGestorGameObjects().ImprimirSubidaNivel(defensor));
			}
		}
		
		// The cast relies on tipoCasilla PNJ meaning the object really is a PNJ. Any attacked PNJ
		// gets iaPJEnArea set, whatever the outcome.
		if (defensor.tipoCasilla == ETipoCasilla.PNJ) {
			PNJ pnjDef = (PNJ)defensor;
			pnjDef.iaPJEnArea = true;
		}		
		Managers.Notification().PostNotification(this, "ContinuarCombate");
	}
	
	/// <summary>
	/// Sets the strike order. Every strike is followed by an ataqueTerminado check, and each strike
	/// may be followed by one AtaqueExtra strike from the same side.
	/// </summary>
	IEnumerator RealizarAtacar(Personaje atacante, Personaje defensor, ControladorAnimaciones atacanteConAnim, ControladorAnimaciones defensorConAnim) {
		bool iniciativaDefensor = true;
		ataqueTerminado = false;
		
		bool aterrador = Managers.Efectos().OjoAterrador(atacante, defensor);
		int distanciaAtacante = Utils.Distancia(new Vector2(atacante.x, atacante.y), new Vector2(defensor.x, defensor.y));
		
		// The defender cannot counter when OjoAterrador applies, or when the distance lies outside
		// its rangoDesde..rangoHasta. In that case only the attacker strikes, followed by an
		// optional double attack.
		if (aterrador || defensor.rangoHasta < distanciaAtacante || defensor.rangoDesde > distanciaAtacante) {
			yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
			if (ataqueTerminado) {
				yield break;
			}
			
			if (Managers.Efectos().AtaqueExtra(atacante, defensor)) {
				yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
				if (ataqueTerminado) {
					yield break;
				}
			}
			
			// TieneDobleAtaque is evaluated after the earlier strikes. Only the attacker can ever
			// double attack, in every branch.
			if (TieneDobleAtaque(atacante, defensor)) {
				yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
				if (ataqueTerminado) {
					yield break;
				}
				
				if (Managers.Efectos().AtaqueExtra(atacante, defensor)) {
					yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
					if (ataqueTerminado) {
						yield break;
					}
				}
			}	
		}
		else {		
			bool atacanteIniciativa = false;
			// iniciativaDefensor is always true here, so the comparison just tests whether the
			// defender has initiative. The attacker's Iniciativa is only queried in that case.
			bool defensorIniciativa = Managers.Efectos().Iniciativa(defensor, atacante);
			
			if (defensorIniciativa == iniciativaDefensor) {
				atacanteIniciativa = Managers.Efectos().Iniciativa(atacante, defensor);
			}
			
			// The defender strikes first only when it has initiative and the attacker does not.
			// When both have it, the normal order below applies.
			if (defensorIniciativa == iniciativaDefensor && !atacanteIniciativa) {
				// The true argument marks a counterattack, which reaches ProbabilidadAtacando.
				yield return this.escenario.StartCoroutine(RealizarUnAtaque(defensor, atacante, defensorConAnim, atacanteConAnim, true));
				if (ataqueTerminado) {
					yield break;
				}
				
				if (Managers.Efectos().AtaqueExtra(defensor, atacante)) {
					yield return this.escenario.StartCoroutine(RealizarUnAtaque(defensor, atacante, defensorConAnim, atacanteConAnim, true));
					if (ataqueTerminado) {
						yield break;
					}
				}
				
				yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
				if (ataqueTerminado) {
					yield break;
				}
				
				if (Managers.Efectos().AtaqueExtra(atacante, defensor)) {
					yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
					if (ataqueTerminado) {
						yield break;
					}
				}
				
				if (TieneDobleAtaque(atacante, defensor)) {
					yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
					if (ataqueTerminado) {
						yield break;
					}
					
					if (Managers.Efectos().AtaqueExtra(atacante, defensor)) {
						yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
						if (ataqueTerminado) {
							yield break;
						}
					}
				}
			}
			else {
				// Normal order: attacker (plus an optional extra), defender's counter (plus an
				// optional extra), then the attacker's optional double attack (plus an optional
				// extra).
				yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
				if (ataqueTerminado) {
					yield break;
				}
				
				if (Managers.Efectos().AtaqueExtra(atacante, defensor)) {
					yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
					if (ataqueTerminado) {
						yield break;
					}
				}
				
				yield return this.escenario.StartCoroutine(RealizarUnAtaque(defensor, atacante, defensorConAnim, atacanteConAnim, true));
				if (ataqueTerminado) {
					yield break;
				}
				
				if (Managers.Efectos().AtaqueExtra(defensor, atacante)) {
					yield return this.escenario.StartCoroutine(RealizarUnAtaque(defensor, atacante, defensorConAnim, atacanteConAnim, true));
					if (ataqueTerminado) {
						yield break;
					}
				}
				
				if (TieneDobleAtaque(atacante, defensor)) {
					yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
					if (ataqueTerminado) {
						yield break;
					}
					
					if (Managers.Efectos().AtaqueExtra(atacante, defensor)) {
						yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
						if (ataqueTerminado) {
							yield break;
						}
					}
				}
			}
		}		
	}
	
	/// <summary>
	/// A regular strike, that is, not a counterattack.
	/// </summary>
	IEnumerator RealizarUnAtaque(Personaje atacante, Personaje defensor, ControladorAnimaciones atacanteConAnim, ControladorAnimaciones defensorConAnim) {
		yield return this.escenario.StartCoroutine(RealizarUnAtaque(atacante, defensor, atacanteConAnim, defensorConAnim, false));
	}
	
	IEnumerator RealizarUnAtaque(Personaje atacante, Personaje defensor, ControladorAnimaciones atacanteConAnim, ControladorAnimaciones defensorConAnim, bool esContraAtaque) {
		// Capital punishment: the defender is registered as dead with no hit roll and no change to
		// vitalidadActual, and the exchange ends. esCritico is not reassigned on this path.
		if (!Managers.Efectos().AntiCastigoCapital(defensor) && Managers.Efectos().CastigoCapital(atacante)) {
			yield return this.escenario.StartCoroutine(CrearAnimacionAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
			this.escenario.GetGestorGameObjects().CrearGolpe(defensor);
			Managers.Muertos().AgregarPersonajeMuerto(defensor);
			Managers.Efectos().Mata(atacante);
			ataqueTerminado = true;
			yield break;	
		}
		
		precisionAtacante = atacante.destreza;
		evasionDefensor = defensor.velocidad;
		
		if (defensor.tipoDefensa == ETipoDefensa.ESQUIVAR) {
		    evasionDefensor = (int)(evasionDefensor * BONUS_ESQUIVAR);
		}
		
		// The chance is not clamped. The roll is 1..100 inclusive, so a value of 100 or more
		// always hits and a value of 0 or less always misses.
		precisionFinalAtacante = BASE_PRECISION + precisionAtacante - evasionDefensor;
		precisionFinalAtacante = Managers.Efectos().ProbabilidadAtacando(atacante, precisionFinalAtacante, defensor, esContraAtaque);
		precisionFinalAtacante = Managers.Efectos().ProbabilidadDefendiendo(atacante, precisionFinalAtacante, defensor);
		
		if (UnityEngine.Random.Range(1,101) <= precisionFinalAtacante) {		
			dannoAtaqueAtacante = atacante.maestriaCombate;
			defensaDannoDefensor = defensor.resistencia;
			
			if (defensor.tipoDefensa == ETipoDefensa.PROTEGERSE) {
				defensaDannoDefensor = (int)(defensaDannoDefensor * BONUS_PROTEGERSE);
			}
			
			criticoAtacante = BASE_CRITICO + (atacante.parangon - defensor.parangon);
			criticoAtacante = Managers.Efectos().ProbabilidadCriticoAtacando(atacante, criticoAtacante, defensor);
			criticoAtacante = Managers.Efectos().ProbabilidadCriticoDefendiendo(atacante, criticoAtacante, defensor);
			
			float modificadorAlerta = 0f;
			float modificadorCritico = 0f;
			esCritico = UnityEngine.Random.Range(1,101) <= criticoAtacante;
			
			// The table gives crit multiplier 1.3 with no penalty for any crit, except an ESQUIVAR
			// attacker without LinajeHeroes, who gets a multiplier of 1. A non-crit uses neutral
			// factors, except that same attacker, who takes the 0.6 penalty.
			if (esCritico) {
				if (atacante.tipoDefensa == ETipoDefensa.ESQUIVAR) {
					if (Managers.Efectos().LinajeHeroes(atacante)) {
						modificadorCritico = this.MODIFICADOR_CRITICO;
						modificadorAlerta = this.SIN_IMPEDIMENTO;
					}
					else {
						modificadorCritico = this.CRITICO_ESQUIVANDO;
						modificadorAlerta = this.SIN_IMPEDIMENTO;
					}
				}
				else {
					modificadorCritico = this.MODIFICADOR_CRITICO;
					modificadorAlerta = this.SIN_IMPEDIMENTO;
				}
			}
			else {
				if (atacante.tipoDefensa == ETipoDefensa.ESQUIVAR) {
					if (Managers.Efectos().LinajeHeroes(atacante)) {
						modificadorCritico = this.SIN_IMPEDIMENTO;
						modificadorAlerta = this.SIN_IMPEDIMENTO;
					}
					else {
						modificadorCritico = this.CRITICO_ESQUIVANDO;
						modificadorAlerta = this.IMPEDIMENTO_POR_ESQUIVAR;
					}
				}
				else {
					modificadorCritico = this.SIN_IMPEDIMENTO;
					modificadorAlerta = this.SIN_IMPEDIMENTO;
				}
			}
			
			// Daño final
			dannoFinal = (dannoAtaqueAtacante * modificadorCritico - defensaDannoDefensor) * modificadorAlerta;
			// Example with maestria 20 against resistencia 10. A plain hit gives (20 − 10) × 10 =
			// 100 and a crit gives (26 − 10) × 10 = 160. The penalized ESQUIVAR non-crit gives (20
			// − 10) × 0.6 × 10 = 60.
			dannoFinal = dannoFinal * this.DANNO_MULT;
			
			// This floor applies before the effect hooks, which may still lower the value.
			// Negative results are then clamped to 0 below.
			if (dannoFinal <= 0) {
			    dannoFinal = UnityEngine.Random.Range(this.DANNO_MIN_MIN,this.DANNO_MIN_MAX);
			}

			// Each hook receives the value truncated to int.
			dannoFinal = Managers.Efectos().DannoAtacando(atacante, (int)dannoFinal, defensor);
			dannoFinal = Managers.Efectos().DannoDefendiendo(atacante, (int)dannoFinal, defensor);
			
			if (dannoFinal < 0) {
			    dannoFinal = 0;
			}
			
			dannoFinal = Mathf.Floor(dannoFinal);
			// HP may go negative. It is written before the animation, so the death check below
			// sees the new value.
			defensor.vitalidadActual = (int)(defensor.vitalidadActual - dannoFinal);

			yield return this.escenario.StartCoroutine(CrearAnimacionAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
			// When Rencor returns true the exchange ends, but this strike still finishes its death
			// check and damage animation.
			bool muertoPorRencor = Managers.Efectos().Rencor(defensor, atacante, (int)dannoFinal);
			
			if (muertoPorRencor) {
				ataqueTerminado = true;
			}
			
			// The distance is measured again to test whether the dying defender could have reached
			// the attacker. Only then can Venganza queue a retaliation.
			if (defensor.vitalidadActual <= 0) {
				int distanciaAtaque = Utils.Distancia(new Vector2(atacante.x, atacante.y), new Vector2(defensor.x, defensor.y));
				if (distanciaAtaque >= defensor.rangoDesde && distanciaAtaque <= defensor.rangoHasta && Managers.Efectos().Venganza(defensor)) {
					venganza = true;
					persVenganza = defensor;
				}
			
				Managers.Muertos().AgregarPersonajeMuerto(defensor);
				Managers.Efectos().InfligeDanno(atacante, (int)dannoFinal, defensor);
				Managers.Efectos().Mata(atacante);
				ataqueTerminado = true;
			}
			else {
				// A surviving defender's RecibeDanno runs before the attacker's InfligeDanno.
				Managers.Efectos().RecibeDanno(defensor, (int)dannoFinal);
				Managers.Efectos().InfligeDanno(atacante, (int)dannoFinal, defensor);
			}

			yield return this.escenario.StartCoroutine(CrearAnimacionDanno(false, esCritico, (int)dannoFinal, atacante, defensor, atacanteConAnim, defensorConAnim));
		}
		else {
			// Cleared before the animation so the fire and ice effects do not show a crit left
			// over from an earlier strike.
			esCritico = false;
			yield return this.escenario.StartCoroutine(CrearAnimacionAtaque(atacante, defensor, atacanteConAnim, defensorConAnim));
			yield return this.escenario.StartCoroutine(CrearAnimacionDanno(true, false, 0, atacante, defensor, atacanteConAnim, defensorConAnim));
		}
	}
	
	/// <summary>
	/// Each side scores parangon plus destreza for OFENSIVA classes, or velocidad otherwise, and
	/// only the attacker's score passes through AstuciaDobleAtaqueDefendiendo. Example: 5 + 20 = 25
	/// against 3 + 9 = 12 gives a difference of 13, which is at least 12, so a double attack
	/// occurs.
	/// </summary>
	private bool TieneDobleAtaque(Personaje atacante, Personaje defensor) {
		int atacanteValoracion = atacante.parangon;
		int defensorValoracion = defensor.parangon;

		atacanteValoracion = Managers.Efectos().AstuciaDobleAtaqueDefendiendo(atacante, atacanteValoracion, defensor);
		
		if (atacante.tipoClase == ETipoClase.OFENSIVA) {
			atacanteValoracion += atacante.destreza;
		}
		else {
			atacanteValoracion += atacante.velocidad;
		}
		
		if (defensor.tipoClase == ETipoClase.OFENSIVA) {
			defensorValoracion += defensor.destreza;
		}
		else {
			defensorValoracion += defensor.velocidad;
		}
		
		return (atacanteValoracion - defensorValoracion >= this.RESTRICCION_DOBLE_ATAQUE);
	}
	
	/// <summary>
	/// Polls once per frame until the attack animation reaches its impact point.
	/// </summary>
	IEnumerator HaImpactadoAnimacionGolpe(ControladorAnimaciones persConAnim) {
		while (!persConAnim.HaImpactadoAnimacionGolpe()) {
			yield return null;
		}
	}
	
	/// <summary>
	/// Polls once per frame until the attacker's animation ends, so the next strike does not
	/// overlap it.
	/// </summary>
	IEnumerator EsperarFinAnimacion(ControladorAnimaciones persConAnim) {
		while (!persConAnim.HaTerminadoAnimacionGolpe()) {
			yield return null;
		}
	}
	
	/// <summary>
	/// Waits for the impact before spawning spell visuals. Fire and ice are awaited, while the spit
	/// is spawned without waiting.
	/// </summary>
	IEnumerator CrearAnimacionAtaque(Personaje atacante, Personaje defensor, ControladorAnimaciones atacanteConAnim, ControladorAnimaciones defensorConAnim) {
		atacanteConAnim.Atacar();
		yield return this.escenario.StartCoroutine(HaImpactadoAnimacionGolpe(atacanteConAnim));

		if (atacante.esMagoFuego) {
			yield return this.escenario.StartCoroutine(this.escenario.GetGestorGameObjects().CrearFuego(0, defensor, esCritico));
		}
		else if (atacante.esMagoHielo) {
			yield return this.escenario.StartCoroutine(this.escenario.GetGestorGameObjects().CrearHielo(0, defensor, esCritico));
		}
		else if (atacante.tipoPersonaje == "Escupidor") {
			this.escenario.GetGestorGameObjects().CrearEscupitajo(0, defensor, esCritico);
		}
	}
	
	/// <summary>
	/// Fire and ice mages skip the generic hit effect and its sound. A crit plays the class attack
	/// sound again together with "critico". The coroutine finishes only after the attacker's
	/// animation ends.
	/// </summary>
	IEnumerator CrearAnimacionDanno(bool esFallo, bool esCritico, int danno, Personaje atacante, Personaje defensor, ControladorAnimaciones atacanteConAnim, ControladorAnimaciones defensorConAnim) {
		if (!atacante.esMagoFuego && !atacante.esMagoHielo) {
			this.escenario.GetGestorGameObjects().CrearGolpe(defensor);
			if (esFallo) {
			    Managers.Audio().PlaySound("fallo");
			}
            else {
                Managers.Audio().PlayAtaque(atacante.clase);  
            }
		}
		
		if (esCritico) {
			Managers.Audio().PlayAtaque(atacante.clase);
			Managers.Audio().PlaySound("critico");
			this.escenario.GetGestorGameObjects().CrearGolpeCritico(defensor);
		}
	
		if (esFallo) {
			yield return this.escenario.StartCoroutine(this.escenario.GetGestorGameObjects().ImprimirFallo(defensor));
		}
		else if (esCritico) {
			yield return this.escenario.StartCoroutine(this.escenario.GetGestorGameObjects().ImprimirCritico(danno, defensor));
		}
		else {
			yield return this.escenario.StartCoroutine(this.escenario.GetGestorGameObjects().ImprimirDanno(danno, defensor));
		}

		yield return this.escenario.StartCoroutine(EsperarFinAnimacion(atacanteConAnim));
	}
	
	/// <summary>
	/// Heals 30% of max vitality using integer math, capped at the missing HP. For example, max 47
	/// gives 14; with 40 current, the cap lowers it to 7. Unlike Atacar, this posts no
	/// notification; the map's DidFinishSanar is called before any level-up display.
	/// </summary>
	public virtual IEnumerator Sanar(Personaje atacante, Personaje defensor, ControladorAnimaciones atacanteConAnim, ControladorAnimaciones defensorConAnim) {
		int antes = 0;
		bool subioNivel = false;
		GameObject pers3D = null;
		BarraDeVida bv = null;
		
		antes = atacante.vitalidad;
		atacanteConAnim.Atacar();
		yield return this.escenario.StartCoroutine(HaImpactadoAnimacionGolpe(atacanteConAnim));
		
		int vidaActual = defensor.vitalidadActual;
		int vidaACurar = defensor.vitalidad * 30 / 100;
		
		if(vidaACurar + vidaActual > defensor.vitalidad){
			vidaACurar = defensor.vitalidad - vidaActual;
		}

		defensor.vitalidadActual = defensor.vitalidadActual + vidaACurar;		
		yield return this.escenario.StartCoroutine(this.escenario.GetGestorGameObjects().CrearSanar(vidaACurar, defensor));
		yield return this.escenario.StartCoroutine(EsperarFinAnimacion(atacanteConAnim));
		Managers.Efectos().SeCura(defensor, vidaACurar);
		
		subioNivel = ProgresoExperiencia.GanarExperiencia(atacante, ETipoExperiencia.SANAR, defensor.nivel);
		this.escenario.mapa.DidFinishSanar(atacante,defensor);
		if (subioNivel) {
			pers3D = (GameObject)this.escenario.GetPersonajes()[atacante.identificador];
			bv = (BarraDeVida)pers3D.GetComponent("BarraDeVida");
			atacante.vitalidadActual = atacante.vitalidadActual + (atacante.vitalidad - antes);
			bv.actualizarVida();
			yield return this.escenario.StartCoroutine(this.escenario.GetGestorGameObjects().ImprimirSubidaNivel(atacante));
		}
	}
	
	/// <summary>
	/// A deterministic preview: no crit and no random fallback. The ESQUIVAR penalty applies
	/// whatever LinajeHeroes says. The 5 minimum is applied after the hooks and flooring, whereas a
	/// real strike applies its fallback before the hooks. Example: 20 against 10 with ESQUIVAR
	/// gives 60.
	/// </summary>
	public virtual int CalcularDanno(Personaje atacante, Personaje defensor) {
		dannoAtaqueAtacante = atacante.maestriaCombate;
		defensaDannoDefensor = defensor.resistencia;
		
		if (defensor.tipoDefensa == ETipoDefensa.PROTEGERSE) {
			defensaDannoDefensor = (int)(defensaDannoDefensor * BONUS_PROTEGERSE);
		}
		
		float MODIFICADORMALUSENEMIGO = 1;
		if (atacante.tipoDefensa == ETipoDefensa.ESQUIVAR) {
			MODIFICADORMALUSENEMIGO = this.IMPEDIMENTO_POR_ESQUIVAR;
		}
		
		// Daño final
		float dannoFinal = (dannoAtaqueAtacante - defensaDannoDefensor) * MODIFICADORMALUSENEMIGO;
		
		dannoFinal = dannoFinal * this.DANNO_MULT;
		dannoFinal = Managers.Efectos().DannoAtacandoResumen(atacante, (int)dannoFinal, defensor);
		dannoFinal = Managers.Efectos().DannoDefendiendoResumen(atacante, (int)dannoFinal, defensor);
		
		dannoFinal = Mathf.Floor(dannoFinal);
		
		if (dannoFinal <= 0) {
		    dannoFinal = 5;
		}
		
		return (int) dannoFinal;
	}
	
	/// <summary>
	/// The same hit formula as a strike, but using the preview hooks and clamped to 0..100. The
	/// local variable shadows the field of the same name.
	/// </summary>
	public virtual int CalcularPosibilidadAcertar(Personaje atacante, Personaje defensor) {
		precisionAtacante = atacante.destreza;
		evasionDefensor = defensor.velocidad;
		
		if (defensor.tipoDefensa == ETipoDefensa.ESQUIVAR) {
		    evasionDefensor = (int)(evasionDefensor * BONUS_ESQUIVAR);
		}
		
		int precisionFinalAtacante = BASE_PRECISION + precisionAtacante - evasionDefensor;
		precisionFinalAtacante = Managers.Efectos().ProbabilidadAtacandoResumen(atacante, precisionFinalAtacante, defensor);
		precisionFinalAtacante = Managers.Efectos().ProbabilidadDefendiendoResumen(atacante, precisionFinalAtacante, defensor);
		
		if (precisionFinalAtacante < 0) precisionFinalAtacante = 0;
		if (precisionFinalAtacante > 100) precisionFinalAtacante = 100;
		
		return precisionFinalAtacante;
	}
	
	/// <summary>
	/// The crit formula from RealizarUnAtaque, using the preview hooks and clamped to 0..100.
	/// </summary>
	public virtual int CalcularPosibilidadCritico(Personaje atacante, Personaje defensor) {
		int criticoAtacante = BASE_CRITICO + (atacante.parangon - defensor.parangon);
		criticoAtacante = Managers.Efectos().ProbabilidadCriticoAtacandoResumen(atacante, criticoAtacante, defensor);
		criticoAtacante = Managers.Efectos().ProbabilidadCriticoDefendiendoResumen(atacante, criticoAtacante, defensor);
			
		if (criticoAtacante < 0) criticoAtacante = 0;
		if (criticoAtacante > 100) criticoAtacante = 100;
		
		return criticoAtacante;
	}
	
	/// <summary>
	/// Counts only a double attack. AtaqueExtra strikes are not included.
	/// </summary>
	public virtual int CalcularNumeroAtaques(Personaje atacante, Personaje defensor) {
		if (this.TieneDobleAtaque(atacante, defensor)) {
			return 2;
		}
		
		return 1;
	}
	
}
