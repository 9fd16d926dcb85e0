using System;
using System.Collections;
using UnityEngine;

/**
 * === Script que maneja la animación de los personajes y las rotaciones ==
 */
[Serializable]
public class ControladorAnimaciones : MonoBehaviour {
	public float tiempoGiro;
	public float tiempoAnimacionImpacto;
	public float tiempoFadeOut;

	// The target animation or animations
	private Animation animationTarget;
	// Referencia al transform de este personaje
	private Transform thisTransform;
	
	// Turn
	private float velocidadGiro;
	private float rotacionPersonaje;

	public ControladorAnimaciones () {
		tiempoGiro = 0.3f;
		tiempoAnimacionImpacto = 0.7f;
		tiempoFadeOut = 1f;
	}
	
	public virtual void Start () {
		animationTarget = (Animation) GetComponent(typeof(Animation));
		thisTransform = transform;
		rotacionPersonaje = thisTransform.eulerAngles.y;
		
		//Animación de idle por defecto, y loop para que permanezca el resto del tiempo
		animationTarget.wrapMode = WrapMode.Loop;
		animationTarget["attack"].wrapMode = WrapMode.ClampForever;
		animationTarget["hit"].wrapMode = WrapMode.ClampForever;
		animationTarget.Play("idle");
		// Integer Range excludes 100, so the idle start point ranges from 0.00 to 0.99 of the
		// cycle.
		int valorAleatorio = UnityEngine.Random.Range(0, 100);
		//Desincronizar un poco la animación del idleentre soldados de una misma clase.
		animationTarget["idle"].normalizedTime = valorAleatorio / 100f;
	}
	
	public virtual void Update () {
		//Lógica para devolver a la animación de idle una vez terminada la que esté sonando
		if (animationTarget.IsPlaying("attack")) {
			if (animationTarget["attack"].normalizedTime >= 1f)
				animationTarget.Play("idle");
		}
		else if (animationTarget.IsPlaying("hit")) {
			if (animationTarget["hit"].normalizedTime >= 1f)
				animationTarget.Play("idle");
		}
		else if (animationTarget.IsPlaying("evade")) {
			if (animationTarget["evade"].normalizedTime >= 1f)
				animationTarget.Play("idle");
		}
	}

	public virtual void Mover () {
		animationTarget.Play("walk");
	}

	public virtual void Atacar () {
		animationTarget.Play("attack");
	}

	public virtual void Damaged () {// Animación de recibir el golpe
		// Does nothing when the model has no hit clip.
		if (animationTarget["hit"] != null) {
			if (animationTarget.IsPlaying("hit")) {
				Debug.Log("Damaged");
				// Restarts a hit that is already playing, so a second hit replays from the
				// beginning.
				animationTarget.Rewind("hit");
			}
			animationTarget.Play("hit");			
		}
	}

	public virtual void Evade () {// Animación de esquivar el golpe
		if (animationTarget["evade"] != null) {
			if (animationTarget.IsPlaying("evade")) {
				Debug.Log("Evade");
				animationTarget.Rewind("evade");
			}
			animationTarget.Play("evade");			
		}
	}

	public virtual void Parar () {
		animationTarget.Play("idle");
	}
	
	public virtual void LateUpdate () {
		//Aplicar las rotaciones para que los personajes miren en la dirección del movimiento
		float rotacionTemp = Mathf.SmoothDampAngle(thisTransform.eulerAngles.y, rotacionPersonaje, ref velocidadGiro, tiempoGiro);
		Vector3 rotation = thisTransform.eulerAngles;
		rotation.y = rotacionTemp;
		thisTransform.eulerAngles = rotation;
	}
	
	public virtual void Girar (float grados) {
		rotacionPersonaje = grados;
	}
	
	public virtual bool HaImpactadoAnimacionGolpe () {
		// True when no attack is playing, or once it passes tiempoAnimacionImpacto of its length
		// (0.7 by default).
		return (!animationTarget.IsPlaying("attack") || animationTarget["attack"].normalizedTime >= tiempoAnimacionImpacto);
	}

	public virtual bool HaTerminadoAnimacionGolpe () {
		return (!animationTarget.IsPlaying("attack") || animationTarget["attack"].normalizedTime >= 1f);
	}

	public virtual IEnumerator FadeOutPersonaje () {

		//Si nadie pega durante el combate (p. ej., ataque de taumaresina), generará un error en este algoritmo
		Material materialPers = null;
		Color colorPers;
		Color colorOutline;
		float finalStep = 0;
		// Fraction of the fade per second. With tiempoFadeOut 1, alpha reaches 0 after about one
		// second.
		float step = 1f / tiempoFadeOut;
		
		Material materialSombra = null;
		Color colorSombra;
		float alfaInicialSombra;
		
		Component[] sks = gameObject.GetComponentsInChildren(typeof(SkinnedMeshRenderer));
		
		// The shadow is the first MeshRenderer among the children. Its starting alpha is kept so
		// it fades from that value rather than from 1.
		MeshRenderer mr = (MeshRenderer)gameObject.GetComponentInChildren(typeof(MeshRenderer));
		materialSombra = mr.material;
		colorSombra = materialSombra.GetColor("_Color");
		alfaInicialSombra = colorSombra.a;
		
		while (finalStep < 1f) {
			finalStep += step * Time.deltaTime;
			for (int i = 0, n = sks.Length; i < n; i++) {
				materialPers = ((SkinnedMeshRenderer)sks[i]).material;
				
				colorPers = materialPers.GetColor("_Color");
		      	colorOutline = materialPers.GetColor("_OutlineColor");
      			
		      	// Body and outline share one alpha, going from 1 to 0.
		      	colorPers.a = colorOutline.a = Mathf.Lerp(1f, 0f, finalStep);
		      
		      	materialPers.SetColor("_Color", colorPers);
		      	materialPers.SetColor("_OutlineColor", colorOutline);
			}
			colorSombra.a = Mathf.Lerp(alfaInicialSombra, 0f, finalStep);
		    materialSombra.SetColor("_Color", colorSombra);
      		
			// One fade step per frame.
			yield return null;
		}
	}
}
