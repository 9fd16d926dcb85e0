/*
 * Root of conditions and abilities. It holds the name, description and aura flags, and offers
 * empty hooks that subclasses override to react to turns and damage or to adjust probability and
 * damage values. Each value hook gets a number and by default returns it unchanged, so an override
 * can apply its change to whatever it was given. The Resumen twins take the same inputs without
 * the counter-attack flag, and the shown subclasses repeat the formula in them without random
 * rolls or visual flashes.
 */
using UnityEngine;

[System.Serializable]
public class Efecto {

	/// <summary>
	/// isAura is set by aura conditions such as ConEscolta. causaAura is set by HabLiderazgo, which
	/// also overrides CondicionCausada and AlcanceAura.
	/// </summary>
	public bool isAura;
	public bool causaAura;

	public string nombre;
	public string descripcion;

	public Efecto(string nom) {
		// Description starts empty, and subclasses fill it from TextManager in their constructors.
		this.descripcion = string.Empty;
		this.nombre = nom;
	}

	protected virtual Escenario GetEscenario() {
        GameObject esce = GameObject.Find("Escenario");
        return (Escenario)esce.GetComponent(typeof(Escenario));
    }

	protected virtual void CrearDestelloHabilidad(Personaje personaje, string nombreHabilidad) {
		this.GetEscenario().GetGestorGameObjects().CrearDestelloHabilidad(personaje,nombreHabilidad);
	}

	/// <summary>
	/// Forwards with vieneDeCargado false. Subclasses such as HabSanador override the two-argument
	/// form, so both entry points reach them.
	/// </summary>
	public virtual void Agregar(Personaje pers) {
		this.Agregar(pers, false);
	}


	public virtual void Agregar(Personaje pers, bool vieneDeCargado) {
	}

	public virtual void Remover(Personaje pers) {
	}

	public virtual bool AtaqueExtra(Personaje pers, Personaje rival) {
		return false;
	}

	public virtual bool Iniciativa(Personaje pers, Personaje rival) {
		return false;
	}

	public virtual void NuevoTurno(Personaje pers) {
	}

	public virtual void FinTurno(Personaje pers) {
	}

	public virtual void RecibeDanno(Personaje pers, int danno) {
	}

	public virtual void InfligeDanno(Personaje atacante, int danno, Personaje defensor) {

	}

	public virtual void Mata(Personaje pers) {

	}

	public virtual void SeCura(Personaje pers, int vida) {

	}

	/// <summary>
	/// SinCondicion and a reach of 0 are the defaults for effects that spread no aura.
	/// </summary>
	public virtual E_CONDICION CondicionCausada() {
		return E_CONDICION.SinCondicion;
	}

	public virtual int AlcanceAura() {
		return 0;
	}

	public virtual bool IsAuraParaAliados() {
		return true;
	}

	public virtual int ProbabilidadAtacando(Personaje atacante, int probabilidad, Personaje defensor, bool esContraAtaque) {
		return probabilidad;
	}


	public virtual int ProbabilidadDefendiendo(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad;
	}


	public virtual int DannoAtacando(Personaje atacante, int danno, Personaje defensor) {
		return danno;
	}


	public virtual int DannoDefendiendo(Personaje atacante, int danno, Personaje defensor) {
		return danno;
	}	

	public virtual int ProbabilidadCriticoAtacando(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad;
	}

	public virtual int ProbabilidadCriticoDefendiendo(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad;
	}

	public virtual int AstuciaDobleAtaqueDefendiendo(Personaje atacante, int astucia, Personaje defensor) {
		return astucia;
	}

	public virtual int DannoAtacandoResumen(Personaje atacante, int danno, Personaje defensor) {
		return danno;
	}


	public virtual int DannoDefendiendoResumen(Personaje atacante, int danno, Personaje defensor) {
		return danno;
	}

	public virtual int ProbabilidadAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad;
	}


	public virtual int ProbabilidadDefendiendoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad;
	}

	public virtual int ProbabilidadCriticoAtacandoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad;
	}

	public virtual int ProbabilidadCriticoDefendiendoResumen(Personaje atacante, int probabilidad, Personaje defensor) {
		return probabilidad;
	}
}
