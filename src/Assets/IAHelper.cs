/*
 * Chooses and starts the action of a non-player character on a grid. CalcularIA picks a strategy
 * from the character's iaBase. Each strategy asks AEstrella, built fresh for every query, which
 * cells the character can reach and which cells are within its attack range, then ranks targets
 * and cells. It then either hands off through Atacar, Mover or MoverYAtacar, which write the
 * choice into Managers.IA() and switch the game state machine, or returns false so that CalcularIA
 * posts "IAPNJTerminada". ResetToEstadoEscenario must load the scenario state first, because every
 * query reads the cached grid and character lists.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityScript.Lang;

[Serializable]
public class IAHelper : object
{
    /// <summary>
    /// Scenario loaded by ResetToEstadoEscenario; read for attack checks (PuedeAtacarACasilla) and
    /// for the current turn number.
    /// </summary>
    private Escenario _escenario;
    private UnityScript.Lang.Array PNJs;
    /// <summary>
    /// Player characters scanned when measuring distances and when PerseguirPJ looks for a
    /// character by type.
    /// </summary>
    private UnityScript.Lang.Array PJs;
    private int tamFila;
    private int tamColumna;
    private Combate combate;
    /// <summary>
    /// Grid cells in row-major order, indexed by Coord2Num; handed to every AEstrella this class
    /// creates, so all searches see the same occupancy.
    /// </summary>
    private Casilla[] casillas;
    public IAHelper()
    {
    }

    /// <summary>
    /// Must run before CalcularIA: every helper reads the grid size, cells and character lists
    /// cached here.
    /// </summary>
    public virtual void ResetToEstadoEscenario(Escenario escenario)
    {
        this._escenario = escenario;
        this.PNJs = escenario.GetPNJs();
        this.PJs = escenario.GetPJs();
        this.tamFila = escenario.tamFila;
        this.tamColumna = escenario.tamColumna;
        this.casillas = escenario.GetCasillas();
        return;
    }

    /// <summary>
    /// Row-major index: with tamColumna = 10, cell (3, 2) gives 3 + 2 * 10 = 23. Num2Coord reverses
    /// it.
    /// </summary>
    public virtual int Coord2Num(int x, int y)
    {
        return x + y * this.tamColumna;
    }

    /// <summary>
    /// Inverse of Coord2Num: 23 with tamColumna = 10 gives column 23 % 10 = 3 and row 23 / 10 = 2,
    /// returned as Vector2(3, 2).
    /// </summary>
    public virtual Vector2 Num2Coord(int x)
    {
        int columna = x % this.tamColumna;
        int fila = x / this.tamColumna;
        return new Vector2((float) columna, (float) fila);
    }

    /// <summary>
    /// A strategy that starts an action sets Managers.IA() fields and switches the game state
    /// machine, and returns true. If the NPC has already moved, the strategy declines, or iaBase
    /// matches no branch, "IAPNJTerminada" is posted here instead.
    /// </summary>
    public virtual void CalcularIA(PNJ pnj)
    {
        if (pnj.aMovido)
        {
            Managers.Notification().PostNotification(this, "IAPNJTerminada");
        }
        else
        {
            bool accionIniciada = false;
            EIABase iaBase = pnj.iaBase;
            if (iaBase == EIABase.NO_MOVER)
            {
                accionIniciada = NoMover(pnj);
            }
            else if (iaBase == EIABase.PERSEGUIR)
            {
                accionIniciada = Perseguir(pnj);
            }
            else if (iaBase == EIABase.ESPERAR_CERCA_PERSEGUIR || iaBase == EIABase.ESPERAR_CERCA_RANGO)
            {
                accionIniciada = EsperarCerca(pnj);
            }
            else if (iaBase == EIABase.ESPERAR_TURNOS)
            {
                accionIniciada = EsperarTurnos(pnj);
            }
            else if (iaBase == EIABase.MOVER_CASILLA)
            {
                accionIniciada = MoverACasilla(pnj);
            }
            else if (iaBase == EIABase.PERSEGUIR_PJ)
            {
                accionIniciada = PerseguirPJ(pnj);
            }
            if (!accionIniciada)
            {
                Managers.Notification().PostNotification(this, "IAPNJTerminada");
            }
        }
    }

    /// <summary>
    /// Attack without moving: posicionDestino is left as it was and the state goes straight to
    /// IAPNJAtacandoState, although accionEnCurso is set to MoverYAtacar. Like Mover and
    /// MoverYAtacar it returns true, so strategies can return its result directly.
    /// </summary>
    private bool Atacar(Personaje pnjAtacante, Personaje pjDefensor)
    {
        Managers.IA().personajeAtacante = pnjAtacante;
        Managers.IA().personajeDefensor = pjDefensor;
        Managers.IA().accionEnCurso = EAccionesCurso.MoverYAtacar;
        ((FSM) Managers.Game()).SetState(typeof(IAPNJAtacandoState));
        return true;
    }

    /// <summary>
    /// Move only: records the NPC and the target cell number and hands control to
    /// IAPNJMoviendoState.
    /// </summary>
    private bool Mover(Personaje pnj, int posicion)
    {
        Managers.IA().personajeAtacante = pnj;
        Managers.IA().posicionDestino = posicion;
        Managers.IA().accionEnCurso = EAccionesCurso.Mover;
        ((FSM) Managers.Game()).SetState(typeof(IAPNJMoviendoState));
        return true;
    }

    /// <summary>
    /// Same moving state as Mover, but with the defender recorded and accionEnCurso set to
    /// MoverYAtacar.
    /// </summary>
    private bool MoverYAtacar(Personaje pnjAtacante, Personaje pjDefensor, int posicion)
    {
        Managers.IA().personajeAtacante = pnjAtacante;
        Managers.IA().personajeDefensor = pjDefensor;
        Managers.IA().posicionDestino = posicion;
        Managers.IA().accionEnCurso = EAccionesCurso.MoverYAtacar;
        ((FSM) Managers.Game()).SetState(typeof(IAPNJMoviendoState));
        return true;
    }

    /// <summary>
    /// Attacks from the current cell when any PJ is in range, with the target chosen by
    /// CalcularPersonajeAtacable. Otherwise it chases only once iaPJEnArea is set; if the flag is
    /// not set it returns false and CalcularIA posts the end notification.
    /// </summary>
    private bool NoMover(PNJ pnj)
    {
        UnityScript.Lang.Array atacables = PJAtacables(pnj.x, pnj.y, pnj.rangoHasta, pnj.rangoDesde);
        bool resultado;
        if (atacables.Count > 0)
        {
            Personaje pjDefensor = CalcularPersonajeAtacable(atacables);
            resultado = Atacar(pnj, pjDefensor);
        }
        else
        {
            resultado = pnj.iaPJEnArea && Perseguir(pnj);
        }
        return resultado;
    }

    /// <summary>
    /// For each reachable cell it asks which PJ could be attacked from there and keeps the best. A
    /// provocacion target ends the search at once. A current target with sigilo gives way to any
    /// later candidate. Otherwise a candidate replaces the current target only if it has lower
    /// resistencia and no sigilo. If no cell offers a target, the cell with the shortest path to
    /// its nearest PJ wins, and the first such cell wins on ties.
    /// </summary>
    private bool Perseguir(PNJ pnj)
    {
        UnityScript.Lang.Array destinos = CasillasAMoverse(pnj);
        int posicionElegida = 0;
        // 1000 is above the 999 that CalcularEnemigoCercanoAlcanzable returns when no PJ is
        // reachable, so the first cell is still picked in that case.
        int menorDistancia = 1000;
        Personaje objetivo = null;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(destinos);
        while (enumerator.MoveNext())
        {
            Vector2 destino = (Vector2) enumerator.Current;
            int posicion = Coord2Num((int) destino.x, (int) destino.y);
            // Every reachable cell runs its own range search; cells with no target also run one
            // path search per PJ in CalcularEnemigoCercanoAlcanzable.
            UnityScript.Lang.Array atacables = PJAtacables((int) destino.x, (int) destino.y, pnj.rangoHasta, pnj.rangoDesde);
            if (atacables.Count > 0)
            {
                Personaje candidato = CalcularPersonajeAtacable(atacables);
                if (candidato.provocacion)
                {
                    objetivo = candidato;
                    posicionElegida = posicion;
                    break;
                }
                if (objetivo != null)
                {
                    if (objetivo.sigilo)
                    {
                        objetivo = candidato;
                        posicionElegida = posicion;
                    }
                    else if (candidato.resistencia < objetivo.resistencia && !candidato.sigilo)
                    {
                        objetivo = candidato;
                        posicionElegida = posicion;
                    }
                }
                else
                {
                    objetivo = candidato;
                    posicionElegida = posicion;
                }
            }
            else if (objetivo == null)
            {
                // Distance is weighed only while no attack has been found; once a target exists,
                // cells without one are ignored.
                int distancia = CalcularEnemigoCercanoAlcanzable(posicion);
                if (distancia < menorDistancia)
                {
                    menorDistancia = distancia;
                    posicionElegida = posicion;
                }
            }
        }
        return objetivo == null ? Mover(pnj, posicionElegida) : MoverYAtacar(pnj, objetivo, posicionElegida);
    }

    /// <summary>
    /// Waits until some PJ is within iaCantidad1 Manhattan steps, ignoring walls. For example, an
    /// NPC at (4, 4) and a PJ at (6, 5) are 2 + 1 = 3 apart, so iaCantidad1 = 3 triggers. It then
    /// sets iaPJEnArea on the NPC, so later turns chase without this check.
    /// </summary>
    private bool EsperarCerca(PNJ pnj)
    {
        bool resultado;
        if (pnj.iaPJEnArea)
        {
            resultado = Perseguir(pnj);
        }
        else
        {
            int position = Coord2Num(pnj.x, pnj.y);
            int distancia = CalcularEnemigoCercanoAbsoluto(position);
            if (distancia <= pnj.iaCantidad1)
            {
                pnj.iaPJEnArea = true;
                resultado = Perseguir(pnj);
            }
            else
            {
                resultado = false;
            }
        }
        return resultado;
    }

    /// <summary>
    /// Holds position, still attacking in range through NoMover, until the turn number reaches
    /// iaCantidad1: with iaCantidad1 = 3, turn 2 holds and turn 3 chases. A set iaPJEnArea chases
    /// whatever the turn.
    /// </summary>
    private bool EsperarTurnos(PNJ pnj)
    {
        return pnj.iaPJEnArea ? Perseguir(pnj) : _escenario.GetNumTurnoActual() >= pnj.iaCantidad1 ? Perseguir(pnj) : NoMover(pnj);
    }

    /// <summary>
    /// Heads for the cell (iaCantidad1, iaCantidad2). It takes that cell if it is reachable this
    /// turn, otherwise the reachable cell with the shortest path to it. It then attacks the best PJ
    /// in range of the chosen cell, if there is one.
    /// </summary>
    private bool MoverACasilla(PNJ pnj)
    {
        Vector2 casillaObjetivo = new Vector2((float) pnj.iaCantidad1, (float) pnj.iaCantidad2);
        UnityScript.Lang.Array destinos = CasillasAMoverse(pnj);
        int posicionElegida = 0;
        int menorDistancia = 1000;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(destinos);
        while (enumerator.MoveNext())
        {
            Vector2 destino = (Vector2) enumerator.Current;
            int posicion = Coord2Num((int) destino.x, (int) destino.y);
            // Both vectors hold whole numbers, so equality here means the same cell.
            if (destino == casillaObjetivo)
            {
                posicionElegida = posicion;
                break;
            }
            // Path length in cells counting the start, or 999 when no path exists.
            int distancia = CalcularDistancia(destino, casillaObjetivo);
            if (distancia < menorDistancia)
            {
                menorDistancia = distancia;
                posicionElegida = posicion;
            }
        }
        Vector2 coordElegida = Num2Coord(posicionElegida);
        UnityScript.Lang.Array atacables = PJAtacables((int) coordElegida.x, (int) coordElegida.y, pnj.rangoHasta, pnj.rangoDesde);
        bool resultado;
        if (atacables.Count > 0)
        {
            Personaje personaje = CalcularPersonajeAtacable(atacables);
            resultado = MoverYAtacar(pnj, personaje, posicionElegida);
        }
        else
        {
            resultado = Mover(pnj, posicionElegida);
        }
        return resultado;
    }

    /// <summary>
    /// Targets one specific PJ picked by iaSubtipo and matched on its tipoPersonaje string; if no
    /// PJ has that type it falls back to Perseguir.
    /// </summary>
    private bool PerseguirPJ(PNJ pnj)
    {
        Vector2 posicionPJ = new Vector2();
        string tipoPersonaje = null;
        Personaje personaje = null;
        if (pnj.iaSubtipo == EIASubtipo.LAOCORN)
        {
            tipoPersonaje = "Laocorn";
        }
        else if (pnj.iaSubtipo == EIASubtipo.ZANAAH)
        {
            tipoPersonaje = "Zanaah";
        }
        else if (pnj.iaSubtipo == EIASubtipo.LUNAMARIA)
        {
            tipoPersonaje = "Lunamaria";
        }
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(PJs);
        while (enumerator.MoveNext())
        {
            PJ pj = (PJ) enumerator.Current;
            if (pj.tipoPersonaje == tipoPersonaje)
            {
                posicionPJ.x = pj.x;
                posicionPJ.y = pj.y;
                personaje = pj;
                break;
            }
        }
        if (personaje == null)
        {
            return Perseguir(pnj);
        }
        else
        {
            // Stops at the first reachable cell from which the wanted PJ's cell is attackable;
            // until then it keeps the cell with the shortest path to that PJ.
            UnityScript.Lang.Array destinos = CasillasAMoverse(pnj);
            int posicionElegida = 0;
            int menorDistancia = 1000;
            bool alcanzado = false;
            IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(destinos);
            while (enumerator2.MoveNext())
            {
                Vector2 destino = (Vector2) enumerator2.Current;
                int posicion = Coord2Num((int) destino.x, (int) destino.y);
                UnityScript.Lang.Array atacables = PJAtacables((int) destino.x, (int) destino.y, pnj.rangoHasta, pnj.rangoDesde);
                if (atacables.Count > 0)
                {
                    IEnumerator enumerator3 = UnityRuntimeServices.GetEnumerator(atacables);
                    while (enumerator3.MoveNext())
                    {
                        Vector2 atacable = (Vector2) enumerator3.Current;
                        // PJAtacables returns coordinates, so the wanted PJ is recognised by its
                        // position.
                        if (atacable == posicionPJ)
                        {
                            alcanzado = true;
                            posicionElegida = posicion;
                        }
                    }
                }
                if (alcanzado)
                {
                    break;
                }
                int distancia = CalcularDistancia(destino, posicionPJ);
                if (distancia < menorDistancia)
                {
                    menorDistancia = distancia;
                    posicionElegida = posicion;
                }
            }
            if (alcanzado)
            {
                return MoverYAtacar(pnj, personaje, posicionElegida);
            }
            else
            {
                // The wanted PJ is out of reach, but any other PJ in range of the chosen cell is
                // still attacked.
                Vector2 coordElegida = Num2Coord(posicionElegida);
                UnityScript.Lang.Array atacablesFinales = PJAtacables((int) coordElegida.x, (int) coordElegida.y, pnj.rangoHasta, pnj.rangoDesde);
                return atacablesFinales.Count > 0 ? MoverYAtacar(pnj, CalcularPersonajeAtacable(atacablesFinales), posicionElegida) : Mover(pnj, posicionElegida);
            }
        }
    }

    /// <summary>
    /// Looks at cells within rangoHasta grid steps of (x, y), found by BuscarCasillasDeCosteX2 with
    /// bounds checks only, so walls and occupants do not block range. A cell counts when it holds a
    /// PJ, the scenario allows the attack, and Utils.Distancia is at least rangoDesde, which acts
    /// as a minimum range. Returns Vector2 coordinates.
    /// </summary>
    private UnityScript.Lang.Array PJAtacables(int x, int y, int rangoHasta, int rangoDesde)
    {
        UnityScript.Lang.Array atacables = new UnityScript.Lang.Array();
        UnityScript.Lang.Array casillasEnRango = null;
        AEstrella aEstrella = new AEstrella();
        aEstrella.setColumnas(tamColumna);
        aEstrella.setFilas(tamFila);
        aEstrella.setTurno(ETurno.PNJ);
        aEstrella.setCasillas(casillas);
        casillasEnRango = aEstrella.BuscarCasillasDeCosteX2(x, y, rangoHasta);
        for (int i = 0; i < casillasEnRango.Count; i++)
        {
            Vector2 casilla = (Vector2) casillasEnRango[i];
            if (casillas[Coord2Num((int) casilla.x, (int) casilla.y)].tipoCasilla == ETipoCasilla.PJ)
            {
                Vector2 origen = new Vector2((float) x, (float) y);
                if (_escenario.PuedeAtacarACasilla(origen, casilla) && rangoDesde <= Utils.Distancia(origen, casilla))
                {
                    atacables.push(casillasEnRango[i]);
                }
            }
        }
        return atacables;
    }

    /// <summary>
    /// Cells the character can end on within pers.movimiento steps. The search passes through empty
    /// cells and cells of the character's own tipoCasilla, and leaves occupied cells out of the
    /// result except the character's own cell.
    /// </summary>
    private UnityScript.Lang.Array CasillasAMoverse(Personaje pers)
    {
        AEstrella aEstrella = new AEstrella();
        aEstrella.setColumnas(tamColumna);
        aEstrella.setFilas(tamFila);
        aEstrella.setTurno(ETurno.PNJ);
        aEstrella.setCasillas(casillas);
        aEstrella.setTipoCasillaSeleccionada(pers.tipoCasilla);
        return aEstrella.BuscarCasillasDeCosteX(pers.x, pers.y, pers.movimiento);
    }

    /// <summary>
    /// Picks one target from attackable coordinates. A provocacion character wins at once.
    /// Otherwise it takes the lowest resistencia among characters without sigilo, the earliest on
    /// ties. A sigilo character is taken only while nothing is chosen, and any later non-sigilo one
    /// with resistencia below 999 replaces it. Returns null for an empty list.
    /// </summary>
    private Personaje CalcularPersonajeAtacable(UnityScript.Lang.Array pjAtacables)
    {
        PJ elegido = null;
        int menorResistencia = 999;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(pjAtacables);
        while (enumerator.MoveNext())
        {
            Vector2 pos = (Vector2) enumerator.Current;
            // The cell entry itself is cast to Personaje, so attackable cells must hold the
            // character object.
            Personaje personaje = (Personaje) casillas[Coord2Num((int) pos.x, (int) pos.y)];
            if (personaje.provocacion)
            {
                elegido = (PJ) personaje;
                break;
            }
            if (!personaje.sigilo)
            {
                if (personaje.resistencia < menorResistencia)
                {
                    menorResistencia = personaje.resistencia;
                    elegido = (PJ) personaje;
                }
            }
            else if (elegido == null)
            {
                elegido = (PJ) personaje;
            }
        }
        return elegido;
    }

    /// <summary>
    /// Length of the A* path as a count of cells including the start: from (0, 0) to (2, 0) along a
    /// clear row the path is 0, 1, 2, so the result is 3. Returns 999 when there is no path. As a
    /// PNJ-turn search it crosses only empty or PNJ cells, but the goal cell is allowed whatever it
    /// holds.
    /// </summary>
    private int CalcularDistancia(Vector2 orig, Vector2 dest)
    {
        AEstrella aEstrella = new AEstrella();
        aEstrella.setColumnas(tamColumna);
        aEstrella.setFilas(tamFila);
        aEstrella.setTurno(ETurno.PNJ);
        aEstrella.setCasillas(casillas);
        int distancia = 0;
        if (aEstrella.generarCamino((int) orig.x, (int) orig.y, (int) dest.x, (int) dest.y))
        {
            UnityScript.Lang.Array camino = aEstrella.DevolverCamino();
            distancia = camino.Count;
        }
        else
        {
            distancia = 999;
        }
        return distancia;
    }

    /// <summary>
    /// Manhattan distance to the nearest PJ, ignoring obstacles; 999 when PJs is empty.
    /// </summary>
    private int CalcularEnemigoCercanoAbsoluto(int pos)
    {
        int menorDistancia = 999;
        Vector2 origen = Num2Coord(pos);
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(PJs);
        while (enumerator.MoveNext())
        {
            PJ pj = (PJ) enumerator.Current;
            int distancia = (int) (Mathf.Abs(pj.x - origen.x) + Mathf.Abs(pj.y - origen.y));
            if (distancia < menorDistancia)
            {
                menorDistancia = distancia;
            }
        }
        return menorDistancia;
    }

    /// <summary>
    /// Like CalcularEnemigoCercanoAbsoluto but measured by path length from CalcularDistancia, so a
    /// PJ that cannot be reached counts as 999.
    /// </summary>
    private int CalcularEnemigoCercanoAlcanzable(int pos)
    {
        int menorDistancia = 999;
        Vector2 orig = Num2Coord(pos);
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(PJs);
        while (enumerator.MoveNext())
        {
            PJ pj = (PJ) enumerator.Current;
            int distancia = CalcularDistancia(orig, new Vector2((float) pj.x, (float) pj.y));
            if (distancia < menorDistancia)
            {
                menorDistancia = distancia;
            }
        }
        return menorDistancia;
    }
}
