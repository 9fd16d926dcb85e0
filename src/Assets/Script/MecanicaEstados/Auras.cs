/*
 * Keeps aura conditions in step with where characters stand on the escenario grid. Any Habilidad
 * or Condicion with causaAura names a condition, a range and whether it targets allies. When a
 * character moves, MovidoANuevaCasilla strips the auras it holds, removes those it cast around its
 * old square, recasts them around the new one, then gathers auras from every other PJ and PNJ in
 * range. Muere does only the two removals. The escenario field must be set before any call, since
 * every path reads its lists or grid.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;

[System.Serializable]
public class Auras : ScriptableObject 
{
	/// <summary>
	/// Supplies the PJs and PNJs lists, the grid size and the cell and character lookups.
	/// </summary>
	public Escenario escenario;

	public Auras()
	{
	}

	/// <summary>
	/// Drops every condition with isAura set that pers holds, whoever cast it; AgregarAuras later
	/// restores those still in range. Types are gathered first and removed in a second pass, so the
	/// scan over condicionesEstado ends before any removal.
	/// </summary>
	private void RemoverAuras(Personaje pers)
	{	
		ArrayList estadosAQuitar = new ArrayList();
		
		for(int i = 0; i<pers.condicionesEstado.Count; i++)
		{
			Condicion est = (Condicion)pers.condicionesEstado[i];
			if(est.isAura)
				estadosAQuitar.Add(est.condicionEstado);
		}
		
		for(int i = 0; i<estadosAQuitar.Count; i++)
			Condiciones.RemoverCondicion(pers, (E_CONDICION)estadosAQuitar[i]);
	}

	/// <summary>
	/// Takes back the auras pers casts, from both its abilities and its conditions, around
	/// casillaAnterior rather than pers.x and pers.y, because the current position may already be
	/// the new one.
	/// </summary>
	private void RemoverAurasDeOtros(Personaje pers, Vector2 casillaAnterior)
	{
		for(int i = 0; i<pers.habilidades.Count; i++)
		{
			Habilidad hab = (Habilidad)pers.habilidades[i];
			if(hab.causaAura)
			{
				E_CONDICION condicionCausada = hab.CondicionCausada();
				int alcance = hab.AlcanceAura();
				bool mismoTipo = hab.IsAuraParaAliados();
				RemoverCondicionCasillasAlrededor(pers, casillaAnterior, condicionCausada, alcance, mismoTipo);
			}
		}
		
		for(int i = 0; i<pers.condicionesEstado.Count; i++)
		{
			Condicion estado = (Condicion)pers.condicionesEstado[i];
			if(estado.causaAura)
			{
				E_CONDICION condicionCausada = estado.CondicionCausada();	
				int alcance = estado.AlcanceAura();
				bool mismoTipo = estado.IsAuraParaAliados();
				RemoverCondicionCasillasAlrededor(pers, casillaAnterior, condicionCausada, alcance, mismoTipo);
			}
		}
	}

	/// <summary>
	/// Casts pers's auras onto the cells around its current square, passing that square as the
	/// origin along with the condition.
	/// </summary>
	private void AgregarAurasAOtros(Personaje pers)
	{
		for(int i = 0; i<pers.habilidades.Count; i++)
		{
			Habilidad hab = (Habilidad)pers.habilidades[i];
			if(hab.causaAura)
			{
				E_CONDICION condicionCausada = hab.CondicionCausada();
				int alcance = hab.AlcanceAura();
				bool mismoTipo = hab.IsAuraParaAliados();
				Vector2 casillaOrigen = new Vector2(pers.x, pers.y);
				AgregarCondicionCasillasAlrededor(pers, condicionCausada, alcance, mismoTipo, casillaOrigen);
			}
		}
		for(int i = 0; i<pers.condicionesEstado.Count; i++)
		{
			Condicion estado = (Condicion)pers.condicionesEstado[i];
			if(estado.causaAura)
			{
				E_CONDICION condicionCausada = estado.CondicionCausada();
				int alcance = estado.AlcanceAura();
				bool mismoTipo = estado.IsAuraParaAliados();
				Vector2 casillaOrigen = new Vector2(pers.x, pers.y);
				AgregarCondicionCasillasAlrededor(pers, condicionCausada, alcance, mismoTipo, casillaOrigen);
			}
		}
	}

	/// <summary>
	/// Pulls auras onto pers from every other character. For a PJ source, an allied aura reaches PJ
	/// receivers and an enemy aura reaches PNJ receivers; for a PNJ source the sides flip. Range is
	/// checked with Utils.Distancia against the source's square.
	/// </summary>
	public virtual void AgregarAuras(Personaje pers)
	{
		//De persona a persona
		for(int i = 0; i<escenario.PJs.Count; i++)
		{
			PJ pj = (PJ)escenario.PJs[i];
			for(int j = 0; j<pj.habilidades.Count; j++)
			{
				Habilidad hab = (Habilidad)pj.habilidades[j];
				// pj!=pers keeps a character from receiving its own aura here.
				if(pj!=pers && hab.causaAura)
				{
					E_CONDICION condicionCausada = hab.CondicionCausada();
					int alcance = hab.AlcanceAura();
					bool mismoTipo = hab.IsAuraParaAliados();
					Vector2 casillaOrigen = new Vector2(pj.x, pj.y);
					if(mismoTipo && pers.tipoCasilla == ETipoCasilla.PJ || 
					   (!mismoTipo && pers.tipoCasilla == ETipoCasilla.PNJ)){
						if(Utils.Distancia(new Vector2(pers.x, pers.y), new Vector2(pj.x, pj.y))<=alcance)
							Condiciones.AgregarCondicion(pers, condicionCausada, casillaOrigen, alcance);
					}
				}
			}
			for(int j = 0; j<pj.condicionesEstado.Count; j++)
			{
				Condicion estado = (Condicion)pj.condicionesEstado[j];
				if(pj!=pers && estado.causaAura)
				{
					E_CONDICION condicionCausada = estado.CondicionCausada();
					int alcance = estado.AlcanceAura();
					bool mismoTipo = estado.IsAuraParaAliados();
					Vector2 casillaOrigen = new Vector2(pj.x, pj.y);
					if(mismoTipo && pers.tipoCasilla == ETipoCasilla.PJ || 
					   (!mismoTipo && pers.tipoCasilla == ETipoCasilla.PNJ)){
						if(Utils.Distancia(new Vector2(pers.x, pers.y), new Vector2(pj.x, pj.y))<=alcance)
							Condiciones.AgregarCondicion(pers, condicionCausada, casillaOrigen, alcance);
					}
				}
			}
		}
		// Same scan over PNJs, with the mismoTipo test mirrored.
		for(int i = 0; i<escenario.PNJs.Count; i++)
		{
			PNJ pnj = (PNJ)escenario.PNJs[i];
			for(int j = 0; j<pnj.habilidades.Count; j++)
			{
				Habilidad hab = (Habilidad)pnj.habilidades[j];
				if(pnj!=pers && hab.causaAura)
				{
					E_CONDICION condicionCausada = hab.CondicionCausada();
					int alcance = hab.AlcanceAura();
					bool mismoTipo = hab.IsAuraParaAliados();
					Vector2 casillaOrigen = new Vector2(pnj.x, pnj.y);
					if(!mismoTipo && pers.tipoCasilla == ETipoCasilla.PJ || 
					   (mismoTipo && pers.tipoCasilla == ETipoCasilla.PNJ)){
						if(Utils.Distancia(new Vector2(pers.x, pers.y), new Vector2(pnj.x, pnj.y))<=alcance)
							Condiciones.AgregarCondicion(pers, condicionCausada, casillaOrigen, alcance);
					}

				}
			}
			for(int j = 0; j<pnj.condicionesEstado.Count; j++)
			{
				Condicion estado = (Condicion)pnj.condicionesEstado[j];
				if(pnj!=pers && estado.causaAura)
				{
					E_CONDICION condicionCausada = estado.CondicionCausada();
					int alcance = estado.AlcanceAura();
					bool mismoTipo = estado.IsAuraParaAliados();
					Vector2 casillaOrigen = new Vector2(pnj.x, pnj.y);
					if(!mismoTipo && pers.tipoCasilla == ETipoCasilla.PJ || 
					   (mismoTipo && pers.tipoCasilla == ETipoCasilla.PNJ)){
						if(Utils.Distancia(new Vector2(pers.x, pers.y), new Vector2(pnj.x, pnj.y))<=alcance)
							Condiciones.AgregarCondicion(pers, condicionCausada, casillaOrigen, alcance);
					}
				}
			}
		}
	}

	public virtual void MovidoANuevaCasilla(Personaje pers, Vector2 casillaAnterior)
	{
		MovidoANuevaCasilla(pers, casillaAnterior, false);
	}

	/// <summary>
	/// Without force, a call with an unchanged position does nothing; force true refreshes in
	/// place.
	/// </summary>
	public virtual void MovidoANuevaCasilla(Personaje pers, Vector2 casillaAnterior, bool force)
	{	
		if(pers.x!=casillaAnterior.x || pers.y!=casillaAnterior.y || force)
		{
			// Order matters. Held auras are cleared before they are gathered again, and old-square
			// removal comes before new-square casting, so a target inside both areas ends up with
			// the condition.
			RemoverAuras(pers);
			RemoverAurasDeOtros(pers, casillaAnterior);
			AgregarAurasAOtros(pers);
			AgregarAuras(pers);
		}
	}

	/// <summary>
	/// A dying character loses what it holds and what it cast, and casts nothing new.
	/// </summary>
	public virtual void Muere(Personaje pers)
	{
		RemoverAuras(pers);
		RemoverAurasDeOtros(pers, new Vector2(pers.x, pers.y));
	}

	/// <summary>
	/// Visits the cells within the grid where |i|+|j| runs from 1 to numCasillas around
	/// casillaAnterior; with range 1 that is the four orthogonal neighbours. x is bounded by
	/// tamColumna and y by tamFila.
	/// </summary>
	private void RemoverCondicionCasillasAlrededor(Personaje pers, Vector2 casillaAnterior, E_CONDICION condicion, int numCasillas, bool mismoTipo)
	{
		for (int i = -numCasillas; i <= numCasillas; i++) 
		{
			for (int j = -numCasillas; j <= numCasillas; j++) 
			{
				if (casillaAnterior.x + i >= 0 && casillaAnterior.x + i < escenario.tamColumna && casillaAnterior.y + j >= 0 && casillaAnterior.y + j < escenario.tamFila) 
				{
					if(i != 0 || j != 0)
					if (Mathf.Abs(i) + Mathf.Abs(j) <= numCasillas) 
					{
						ETipoCasilla tipoCasilla = escenario.GetCasilla((int)(casillaAnterior.x + i), (int)(casillaAnterior.y + j)).tipoCasilla;
						// mismoTipo picks cells with the same tipoCasilla as pers and otherwise
						// different ones; the next test keeps only PJ or PNJ cells, so empty or
						// other cells are skipped.
						if((mismoTipo && tipoCasilla == pers.tipoCasilla) ||
						   (!mismoTipo && tipoCasilla != pers.tipoCasilla))
							if(tipoCasilla == ETipoCasilla.PJ || tipoCasilla == ETipoCasilla.PNJ)
							{
								Personaje personaje = escenario.GetPersonaje((int)(casillaAnterior.x + i), (int)(casillaAnterior.y + j));
								Condiciones.RemoverCondicion(personaje, condicion);
							}
					}
				}
			}
		}
	}

	/// <summary>
	/// Mirror of the removal scan, centred on pers.x and pers.y, which adds the condition with its
	/// origin and range.
	/// </summary>
	private void AgregarCondicionCasillasAlrededor(Personaje pers, E_CONDICION condicion, int numCasillas, bool mismoTipo, Vector2 casillaOrigen)
	{
		for (int i = -numCasillas; i <= numCasillas; i++) 
		{
			for (int j = -numCasillas; j <= numCasillas; j++) 
			{
				if (pers.x + i >= 0 && pers.x + i < escenario.tamColumna && pers.y + j >= 0 && pers.y + j < escenario.tamFila) 
				{
					if(i != 0 || j != 0)
						if (Mathf.Abs(i) + Mathf.Abs(j) <= numCasillas) 
						{
							ETipoCasilla tipoCasilla = escenario.GetCasilla(pers.x + i, pers.y + j).tipoCasilla;
							if((mismoTipo && tipoCasilla == pers.tipoCasilla) ||
							   (!mismoTipo && tipoCasilla != pers.tipoCasilla))
								if(tipoCasilla == ETipoCasilla.PJ || tipoCasilla == ETipoCasilla.PNJ)
								{
									Personaje personaje = escenario.GetPersonaje(pers.x + i, pers.y + j);
									Condiciones.AgregarCondicion(personaje, condicion, casillaOrigen, numCasillas);
								}
						}
				}
			}
		}
	}
}
