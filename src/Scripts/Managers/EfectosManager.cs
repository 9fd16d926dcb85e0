/*
 * Dispatches game events for a character to its abilities (habilidades) and status conditions
 * (condicionesEstado), casting each entry to Habilidad or Efecto. Boolean hooks return true at the
 * first entry that answers true, except Iniciativa, which asks every entry. Several boolean hooks
 * look only at abilities. Void hooks notify every ability and then every condition. Integer hooks
 * thread one value through each ability and then each condition, so each handler receives the
 * previous one's result and order matters. Death, movement and scene start are handled
 * differently: they create a fresh Auras object bound to the scene's "Escenario" and delegate to
 * it.
 */
using UnityEngine;

[System.Serializable]
public class EfectosManager : MonoBehaviour
{
	// Hook methods / Efectos comunes

	public virtual bool OjoAterrador (Personaje pers, Personaje rival)
	{
		// Only abilities are consulted; conditions are never asked. The loop stops at the first
		// true, so later abilities are not called.
		for (int i=0; i<pers.habilidades.length; i++)
			if ((pers.habilidades [i] as Habilidad).OjoAterrador (pers, rival))
				return true;
		return false;
	}

	public virtual bool CastigoCapital (Personaje pers)
	{
		// Abilities only; the loop returns on the first ability that reports true.
		for (int i=0; i<pers.habilidades.length; i++)
			if ((pers.habilidades [i] as Habilidad).CastigoCapital (pers))
				return true;
		return false;
	}

	public virtual bool AntiCastigoCapital (Personaje pers)
	{
		// Abilities only, with the same first-true short-circuit.
		for (int i=0; i<pers.habilidades.length; i++)
			if ((pers.habilidades [i] as Habilidad).AntiCastigoCapital (pers))
				return true;
		return false;
	}

	public virtual bool Venganza (Personaje pers)
	{
		// Abilities only, with the same first-true short-circuit.
		for (int i=0; i<pers.habilidades.length; i++)
			if ((pers.habilidades [i] as Habilidad).Venganza (pers))
				return true;
		return false;
	}

	public virtual bool Rencor (Personaje defensor, Personaje atacante, int danno)
	{
		// Asks the defender's abilities, passing the attacker and the damage taken, and stops at
		// the first true.
		for (int i=0; i<defensor.habilidades.length; i++)
			if ((defensor.habilidades [i] as Habilidad).Rencor (defensor, atacante, danno))
				return true;
		return false;
	}

	public virtual bool Iniciativa(Personaje pers, Personaje rival)
	{
		bool ret = false;
		// Does not short-circuit: every ability and every condition receives the call even after
		// one has returned true, and the result is true if any did.
		for (int i=0; i<pers.habilidades.length; i++)
			if ((pers.habilidades [i] as Efecto).Iniciativa (pers, rival))
				ret = true;

		for (int i=0; i<pers.condicionesEstado.Count; i++)
			if ((pers.condicionesEstado[i] as Efecto).Iniciativa (pers, rival))
				ret = true;

		return ret;
	}

	public virtual bool LinajeHeroes (Personaje pers)
	{
		// Abilities only, with the same first-true short-circuit.
		for (int i=0; i<pers.habilidades.length; i++)
			if ((pers.habilidades [i] as Habilidad).LinajeHeroes (pers))
				return true;
		return false;
	}
	
	public virtual bool AtaqueExtra (Personaje pers, Personaje rival)
	{
		// Abilities are asked before conditions; the first true ends the search.
		for (int i=0; i<pers.habilidades.length; i++)
			if ((pers.habilidades [i] as Efecto).AtaqueExtra (pers, rival))
				return true;
		for (int i=0; i<pers.condicionesEstado.Count; i++)
			if ((pers.condicionesEstado[i] as Efecto).AtaqueExtra (pers, rival))
				return true;
		return false;
	}

	public virtual void NuevoTurno (Personaje pers)
	{
		for (int i=0; i<pers.habilidades.length; i++)
			(pers.habilidades [i] as Efecto).NuevoTurno (pers);
		for (int i=0; i<pers.condicionesEstado.Count; i++)
			(pers.condicionesEstado [i] as Efecto).NuevoTurno (pers);
		// Conditions are reduced only after every ability and condition has handled the turn
		// start.
		Condiciones.ReducirCondiciones (pers);
	}

	public virtual void FinTurno (Personaje pers)
	{
		// Every ability and then every condition is notified; nothing is returned or reduced.
		for (int i=0; i<pers.habilidades.length; i++)
			(pers.habilidades [i] as Efecto).FinTurno (pers);
		for (int i=0; i<pers.condicionesEstado.Count; i++)
			(pers.condicionesEstado [i] as Efecto).FinTurno (pers);
	}

	public virtual void RecibeDanno (Personaje pers, int danno)
	{
		// Every ability and condition of the character receiving the damage is notified.
		for (int i=0; i<pers.habilidades.length; i++)
			(pers.habilidades [i] as Efecto).RecibeDanno (pers, danno);
		for (int i=0; i<pers.condicionesEstado.Count; i++)
			(pers.condicionesEstado [i] as Efecto).RecibeDanno (pers, danno);
	}

	public virtual void InfligeDanno (Personaje atacante, int danno, Personaje defensor)
	{
		// Notifies the attacker's effects, not the defender's.
		for (int i=0; i<atacante.habilidades.length; i++)
			(atacante.habilidades [i] as Efecto).InfligeDanno (atacante, danno, defensor);
		for (int i=0; i<atacante.condicionesEstado.Count; i++)
			(atacante.condicionesEstado [i] as Efecto).InfligeDanno (atacante, danno, defensor);
	}
	
	public virtual void Mata (Personaje pers)
	{
		// Notifies the character's own effects on the Mata event.
		for (int i=0; i<pers.habilidades.length; i++)
			(pers.habilidades [i] as Efecto).Mata (pers);
		for (int i=0; i<pers.condicionesEstado.Count; i++)
			(pers.condicionesEstado [i] as Efecto).Mata (pers);
	}

	// Efectos directos (No son invocados desde ella, siendo ejecutados en su defecto)

	public virtual void Muere (Personaje pers)
	{
		// Creates a new Auras instance for every call; a scene object named "Escenario" must exist
		// for the lookup to succeed.
		Auras auras = (Auras)ScriptableObject.CreateInstance (typeof(Auras));
		GameObject escenarioGO = GameObject.Find ("Escenario");
		auras.escenario = (Escenario)escenarioGO.GetComponent (typeof(Escenario));
		auras.Muere (pers);
	}

	public virtual void SeCura (Personaje pers, int vida)
	{
		for (int i=0; i<pers.habilidades.length; i++)
			(pers.habilidades [i] as Efecto).SeCura (pers, vida);
		for (int i=0; i<pers.condicionesEstado.Count; i++)
			(pers.condicionesEstado [i] as Efecto).SeCura (pers, vida);
	}

	public virtual void MovidoANuevaCasilla(Personaje pers, Vector2 casillaAnterior)
	{
		// Convenience overload that passes force = false.
		this.MovidoANuevaCasilla (pers, casillaAnterior, false);
	}


	public virtual void MovidoANuevaCasilla(Personaje pers, Vector2 casillaAnterior, bool force)
	{
		// Delegates to Auras with the previous square so it can compare the old and new positions,
		// using the same per-call Auras setup as Muere.
		Auras auras = (Auras)ScriptableObject.CreateInstance (typeof(Auras));
		GameObject escenarioGO = GameObject.Find ("Escenario");
		auras.escenario = (Escenario)escenarioGO.GetComponent (typeof(Escenario));
		auras.MovidoANuevaCasilla (pers, casillaAnterior, force);
	}

	public virtual void IniciarEscenario (Personaje pers)
	{
		Auras auras = (Auras)ScriptableObject.CreateInstance (typeof(Auras));
		GameObject escenarioGO = GameObject.Find ("Escenario");
		auras.escenario = (Escenario)escenarioGO.GetComponent (typeof(Escenario));
		// Applies the character's auras when the scenario starts, again through a freshly created
		// Auras instance.
		auras.AgregarAuras (pers);
	}

	public virtual int ProbabilidadAtacando (Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque)
	{
		// Folds the value through the attacker's effects in order. For example, if an ability
		// returned value + 10 and a condition returned half, a starting 60 would become 70 and
		// then 35. With the order reversed it would become 30 and then 40.
		for (int i=0; i<atacante.habilidades.length; i++)
			probabilidad = (atacante.habilidades[i] as Efecto).ProbabilidadAtacando(atacante, probabilidad, defensor, esContraAtaque);
		for (int i=0; i<atacante.condicionesEstado.Count; i++)
			probabilidad = (atacante.condicionesEstado[i] as Efecto).ProbabilidadAtacando(atacante, probabilidad, defensor, esContraAtaque);
		return probabilidad;
	}
	
	public virtual int ProbabilidadDefendiendo (Personaje atacante, int probabilidad, Personaje defensor)
	{
		// Folds the value through the defender's effects, abilities first.
		for (int i=0; i<defensor.habilidades.length; i++)
			probabilidad = (defensor.habilidades[i] as Efecto).ProbabilidadDefendiendo(atacante, probabilidad, defensor);
		for (int i=0; i<defensor.condicionesEstado.Count; i++)
			probabilidad = (defensor.condicionesEstado[i] as Efecto).ProbabilidadDefendiendo(atacante, probabilidad, defensor);
		return probabilidad;
	}
	
	public virtual int DannoAtacando (Personaje atacante, int danno, Personaje defensor)
	{
		// The attacker's effects adjust outgoing damage in sequence; the final value is returned
		// unchanged if there are no effects.
		for (int i=0; i<atacante.habilidades.length; i++)
			danno = (atacante.habilidades[i] as Efecto).DannoAtacando(atacante, danno, defensor);
		for (int i=0; i<atacante.condicionesEstado.Count; i++)
			danno = (atacante.condicionesEstado[i] as Efecto).DannoAtacando(atacante, danno, defensor);
		return danno;
	}
	
	public virtual int DannoDefendiendo (Personaje atacante, int danno, Personaje defensor)
	{
		// The defender's effects adjust incoming damage in sequence, after whatever the caller
		// already applied.
		for (int i=0; i<defensor.habilidades.length; i++)
			danno = (defensor.habilidades[i] as Efecto).DannoDefendiendo(atacante, danno, defensor);
		for (int i=0; i<defensor.condicionesEstado.Count; i++)
			danno = (defensor.condicionesEstado[i] as Efecto).DannoDefendiendo(atacante, danno, defensor);
		return danno;
	}
	
	public virtual int ProbabilidadCriticoAtacando (Personaje atacante, int probabilidad, Personaje defensor)
	{
		// The critical chance is folded through the attacker's abilities and then conditions.
		for (int i=0; i<atacante.habilidades.length; i++)
			probabilidad = (atacante.habilidades[i] as Efecto).ProbabilidadCriticoAtacando(atacante, probabilidad, defensor);
		for (int i=0; i<atacante.condicionesEstado.Count; i++)
			probabilidad = (atacante.condicionesEstado[i] as Efecto).ProbabilidadCriticoAtacando(atacante, probabilidad, defensor);
		return probabilidad;
	}
	
	public virtual int ProbabilidadCriticoDefendiendo (Personaje atacante, int probabilidad, Personaje defensor)
	{
		// The critical chance is folded through the defender's abilities and then conditions.
		for (int i=0; i<defensor.habilidades.length; i++)
			probabilidad = (defensor.habilidades[i] as Efecto).ProbabilidadCriticoDefendiendo(atacante, probabilidad, defensor);
		for (int i=0; i<defensor.condicionesEstado.Count; i++)
			probabilidad = (defensor.condicionesEstado[i] as Efecto).ProbabilidadCriticoDefendiendo(atacante, probabilidad, defensor);
		return probabilidad;
	}
	
	public virtual int AstuciaDobleAtaqueDefendiendo (Personaje atacante, int astucia, Personaje defensor)
	{
		// The value is folded through the defender's effects, not the attacker's.
		for (int i=0; i<defensor.habilidades.length; i++)
			astucia = (defensor.habilidades[i] as Efecto).AstuciaDobleAtaqueDefendiendo(atacante, astucia, defensor);
		for (int i=0; i<defensor.condicionesEstado.Count; i++)
			astucia = (defensor.condicionesEstado[i] as Efecto).AstuciaDobleAtaqueDefendiendo(atacante, astucia, defensor);
		return astucia;
	}


	public virtual int DannoAtacandoResumen (Personaje atacante, int danno, Personaje defensor)
	{
		// Uses a separate set of "Resumen" hooks with the same ability-then-condition order as
		// DannoAtacando; handlers implement each set independently.
		for (int i=0; i<atacante.habilidades.length; i++)
			danno = (atacante.habilidades[i] as Efecto).DannoAtacandoResumen(atacante, danno, defensor);
		for (int i=0; i<atacante.condicionesEstado.Count; i++)
			danno = (atacante.condicionesEstado[i] as Efecto).DannoAtacandoResumen(atacante, danno, defensor);
		return danno;
	}
	
	public virtual int DannoDefendiendoResumen (Personaje atacante, int danno, Personaje defensor)
	{
		// Defender-side "Resumen" damage fold, abilities first.
		for (int i=0; i<defensor.habilidades.length; i++)
			danno = (defensor.habilidades[i] as Efecto).DannoDefendiendoResumen(atacante, danno, defensor);
		for (int i=0; i<defensor.condicionesEstado.Count; i++)
			danno = (defensor.condicionesEstado[i] as Efecto).DannoDefendiendoResumen(atacante, danno, defensor);
		return danno;
	}
	
	public virtual int ProbabilidadAtacandoResumen (Personaje atacante, int probabilidad, Personaje defensor)
	{
		// Attacker-side "Resumen" probability fold.
		for (int i=0; i<atacante.habilidades.length; i++)
			probabilidad = (atacante.habilidades[i] as Efecto).ProbabilidadAtacandoResumen(atacante, probabilidad, defensor);
		for (int i=0; i<atacante.condicionesEstado.Count; i++)
			probabilidad = (atacante.condicionesEstado[i] as Efecto).ProbabilidadAtacandoResumen(atacante, probabilidad, defensor);
		return probabilidad;
	}
	
	public virtual int ProbabilidadDefendiendoResumen (Personaje atacante, int probabilidad, Personaje defensor)
	{
		// Defender-side "Resumen" probability fold.
		for (int i=0; i<defensor.habilidades.length; i++)
			probabilidad = (defensor.habilidades[i] as Efecto).ProbabilidadDefendiendoResumen(atacante, probabilidad, defensor);
		for (int i=0; i<defensor.condicionesEstado.Count; i++)
			probabilidad = (defensor.condicionesEstado[i] as Efecto).ProbabilidadDefendiendoResumen(atacante, probabilidad, defensor);
		return probabilidad;
	}

	public virtual int ProbabilidadCriticoAtacandoResumen (Personaje atacante, int probabilidad, Personaje defensor)
	{
		// Attacker-side "Resumen" critical-chance fold.
		for (int i=0; i<atacante.habilidades.length; i++)
			probabilidad = (atacante.habilidades[i] as Efecto).ProbabilidadCriticoAtacandoResumen(atacante, probabilidad, defensor);
		for (int i=0; i<atacante.condicionesEstado.Count; i++)
			probabilidad = (atacante.condicionesEstado[i] as Efecto).ProbabilidadCriticoAtacandoResumen(atacante, probabilidad, defensor);
		return probabilidad;
	}
	
	public virtual int ProbabilidadCriticoDefendiendoResumen (Personaje atacante, int probabilidad, Personaje defensor)
	{
		// Defender-side "Resumen" critical-chance fold.
		for (int i=0; i<defensor.habilidades.length; i++)
			probabilidad = (defensor.habilidades[i] as Efecto).ProbabilidadCriticoDefendiendoResumen(atacante, probabilidad, defensor);
		for (int i=0; i<defensor.condicionesEstado.Count; i++)
			probabilidad = (defensor.condicionesEstado[i] as Efecto).ProbabilidadCriticoDefendiendoResumen(atacante, probabilidad, defensor);
		return probabilidad;
	}

	public virtual void RemoverEfectos(Personaje pers)
	{
		// Conditions are removed before abilities.
		Condiciones.RemoverCondiciones (pers);
		Habilidades.RemoverHabilidades (pers);
	}
}
