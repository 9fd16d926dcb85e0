/*
 * Plain serializable record, not a Unity component, of a character's progression: level,
 * experience, weapon and armour levels, and base and improvement values for six stats. The PJ
 * constructor copies each of those int fields one by one, so later changes to that PJ do not reach
 * the record. The empty constructor leaves every field at 0.
 */
using System;

[Serializable]
public class EstadoPJ
{
    public int nivel;
    public int experiencia;
    
    public int nivelArma;
    public int nivelArmadura;
    	
	public int vitalidadBase;
	public int maestriaCombateBase;
	public int destrezaBase;
	public int resistenciaBase;
	public int velocidadBase;
	public int parangonBase;
	
	public int vitalidadMejora;
	public int maestriaCombateMejora;
	public int destrezaMejora;
	public int resistenciaMejora;
	public int velocidadMejora;
	public int parangonMejora;
	
	public EstadoPJ()
	{
		
	}

	public EstadoPJ(PJ pj)
	{
	    this.nivel = pj.nivel;
	    this.experiencia = pj.experiencia;
	   
	    this.nivelArma = pj.nivelArma;
	    this.nivelArmadura = pj.nivelArmadura;
        
		this.vitalidadBase = pj.vitalidadBase;
		this.maestriaCombateBase = pj.maestriaCombateBase;
		this.destrezaBase = pj.destrezaBase;
		this.resistenciaBase = pj.resistenciaBase;
		this.velocidadBase = pj.velocidadBase;
		this.parangonBase = pj.parangonBase;
		
		this.vitalidadMejora = pj.vitalidadMejora;
		this.maestriaCombateMejora = pj.maestriaCombateMejora;
		this.destrezaMejora = pj.destrezaMejora;
		this.resistenciaMejora = pj.resistenciaMejora;
		this.velocidadMejora = pj.velocidadMejora;
		this.parangonMejora = pj.parangonMejora;
	}
}
