/*
 * Searches a grid of cells with four-way moves and a cost of 1 per step. generarCamino runs A*
 * with a Manhattan heuristic to one goal cell, respecting whose turn it is, and DevolverCamino
 * then rebuilds the path. BuscarCasillasDeCosteX and BuscarCasillasDeCosteX2 instead flood out
 * from a start with no heuristic and collect the cells within a step budget. Grid size, cells and
 * the turn or selected cell type must be set through the setters before searching. Every search
 * starts with inicializar, which clears the shared open list and node table, so one instance
 * serves one search at a time.
 */
using UnityEngine;
using System;
using UnityScript.Lang;
using System.Collections;
using System.Runtime.CompilerServices;

[Serializable]
public class AEstrella : object
{
    /// <summary>
    /// Cell number of the node last taken from the open list; after a successful generarCamino it
    /// is the goal, and DevolverCamino walks back from it.
    /// </summary>
    public int mejor = 0;
    /// <summary>
    /// Open list kept sorted by ascending f by AgregarAAbiertos; getMejor takes index 0.
    /// </summary>
    public ArrayList abiertos;
    /// <summary>
    /// Goal cell number; with the (-1, -1) goal used by the range searches it is negative and
    /// matches no in-bounds cell.
    /// </summary>
    public int numNodoDeseado = 0;
    public int xDeseada = 0;
    public int yDeseada = 0;
    public int numCol = 0;
    public int numFil = 0;
    /// <summary>
    /// Every node seen so far, keyed by cell number; open and closed nodes are both kept here, and
    /// lista tells them apart.
    /// </summary>
    public Hashtable nodosLeidos;
    /// <summary>
    /// Decides which cell types CasillaValida lets generarCamino cross.
    /// </summary>
    public ETurno turno = 0;
    public Casilla[] casillas;
    /// <summary>
    /// Decides which cell types CasillaValida2 lets BuscarCasillasDeCosteX cross.
    /// </summary>
    public ETipoCasilla tipoCasillaSel = 0;
    public AEstrella()
    {
        this.abiertos = new ArrayList();
        this.nodosLeidos = new Hashtable();
    }

    public virtual void setColumnas(int c)
    {
        this.numCol = c;
        return;
    }

    public virtual void setFilas(int f)
    {
        this.numFil = f;
        return;
    }

    public virtual void setTurno(ETurno turno)
    {
        this.turno = turno;
        return;
    }

    public virtual void setCasillas(Casilla[] cas)
    {
        this.casillas = cas;
        return;
    }

    public virtual void setTipoCasillaSeleccionada(ETipoCasilla tipoCasSel)
    {
        this.tipoCasillaSel = tipoCasSel;
        return;
    }

    public virtual int Coord2Num(int x, int y)
    {
        return x + y * this.numCol;
    }

    public virtual int getMejorNodo()
    {
        return this.mejor;
    }

    public virtual void despejarNodos()
    {
        if (this.abiertos != null)
        {
            this.abiertos.Clear();
        }
        if (this.nodosLeidos != null)
        {
            this.nodosLeidos.Clear();
        }
        return;
    }

    /// <summary>
    /// Runs avanzar until it reports 1 (goal taken from the open list) or -1 (open list empty). On
    /// true, DevolverCamino gives the path.
    /// </summary>
    public virtual bool generarCamino(int sx, int sy, int dx, int dy)
    {
        this.inicializar(sx, sy, dx, dy);
        int estado = 0;
        while (estado == 0)
        {
            estado = this.avanzar();
        }
        return -1 == estado ? false : true;
    }

    /// <summary>
    /// Resets both lists and seeds the start node with g = 0 and a Manhattan h to the goal. It must
    /// come before any search, because avanzar and the range searches read only this state.
    /// </summary>
    public virtual void inicializar(int sx, int sy, int dx, int dy)
    {
        this.despejarNodos();
        this.numNodoDeseado = this.Coord2Num(dx, dy);
        this.xDeseada = dx;
        this.yDeseada = dy;
        ANodo inicio = new ANodo(sx, sy);
        inicio.g = 0;
        inicio.h = Mathf.Abs(dx - sx) + Mathf.Abs(dy - sy);
        inicio.f = inicio.g + inicio.h;
        inicio.numero = this.Coord2Num(sx, sy);
        inicio.lista = TLista.ABIERTOS;
        this.abiertos.Add(inicio);
        this.nodosLeidos.Add(inicio.numero, inicio);
        return;
    }

    /// <summary>
    /// One A* step takes the lowest-f node. It returns -1 if that node is the empty-list marker, 1
    /// if it is the goal, and otherwise expands the node and returns 0.
    /// </summary>
    public virtual int avanzar()
    {
        ANodo mejor = this.getMejor();
        this.mejor = mejor.numero;
        int estado = 0;
        if (mejor.x == -1 || mejor.y == -1)
        {
            estado = -1;
        }
        else if (mejor.numero == this.numNodoDeseado)
        {
            estado = 1;
        }
        else
        {
            this.crearHijos(mejor);
            estado = 0;
        }
        return estado;
    }

    /// <summary>
    /// Removes the front of the open list, marks it closed and records it. When the list is empty
    /// it returns a new ANodo(-1, -1) as an end marker, whose g is 0.
    /// </summary>
    public virtual ANodo getMejor()
    {
        ANodo nodo = null;
        if (this.abiertos != null && this.abiertos.Count > 0)
        {
            nodo = (ANodo) this.abiertos[0];
            this.abiertos.RemoveAt(0);
            nodo.lista = TLista.CERRADOS;
            this.nodosLeidos[nodo.numero] = nodo;
        }
        else
        {
            nodo = new ANodo(-1, -1);
        }
        return nodo;
    }

    /// <summary>
    /// Expands the four neighbours in the order up, left, right, down. A neighbour that is new is
    /// added as open, an open one reached by a cheaper route is replaced, and a closed one is
    /// skipped.
    /// </summary>
    public virtual void crearHijos(ANodo nodo)
    {
        int x = nodo.x;
        int y = nodo.y;
        int hx = 0;
        int hy = 0;
        for (int i = 0; i < 4; i++)
        {
            if (i == 0)
            {
                hx = x;
                hy = y - 1;
            }
            else if (i == 1)
            {
                hx = x - 1;
                hy = y;
            }
            else if (i == 2)
            {
                hx = x + 1;
                hy = y;
            }
            else if (i == 3)
            {
                hx = x;
                hy = y + 1;
            }
            // Impassable cells are skipped except the goal itself, so during a PNJ-turn search a
            // path can end on a PJ cell.
            if (!this.CasillaValida(x, y, hx, hy) && (hx != this.xDeseada || hy != this.yDeseada))
            {
                continue;
            }
            int numHijo = this.Coord2Num(hx, hy);
            int costeHijo = nodo.g + this.CosteCasilla(hx, hy);
            ANodo hijo = null;
            if (this.nodosLeidos.Contains(numHijo))
            {
                ANodo leido = (ANodo) this.nodosLeidos[numHijo];
                if (leido.lista == TLista.CERRADOS)
                {
                    continue;
                }
                // When an open node gets a cheaper route, a fresh node replaces it in nodosLeidos.
                // The old entry is found by linear search in abiertos and removed, so the new node
                // is reinserted at the place its new f gives it.
                if (costeHijo < leido.g)
                {
                    hijo = new ANodo(hx, hy);
                    hijo.padre = nodo.numero;
                    hijo.numero = numHijo;
                    hijo.g = costeHijo;
                    hijo.h = Mathf.Abs(hx - this.xDeseada) + Mathf.Abs(hy - this.yDeseada);
                    hijo.f = hijo.g + hijo.h;
                    hijo.lista = TLista.ABIERTOS;
                    this.nodosLeidos[numHijo] = hijo;
                    int indice = 0;
                    ANodo abierto = (ANodo) this.abiertos[indice];
                    while (numHijo != abierto.numero)
                    {
                        indice++;
                        abierto = (ANodo) this.abiertos[indice];
                    }
                    this.abiertos.RemoveAt(indice);
                    this.AgregarAAbiertos(hijo);
                }
            }
            else
            {
                hijo = new ANodo(hx, hy);
                hijo.padre = nodo.numero;
                hijo.numero = numHijo;
                hijo.g = costeHijo;
                hijo.h = Mathf.Abs(hx - this.xDeseada) + Mathf.Abs(hy - this.yDeseada);
                hijo.f = hijo.g + hijo.h;
                hijo.lista = TLista.ABIERTOS;
                this.nodosLeidos.Add(numHijo, hijo);
                this.AgregarAAbiertos(hijo);
            }
        }
        return;
    }

    /// <summary>
    /// Every step costs 1, so g equals the number of steps from the start.
    /// </summary>
    public virtual int CosteCasilla(int x, int y)
    {
        return 1;
    }

    /// <summary>
    /// Checks bounds first, then goes by turno: PJ allows PJ or empty cells, PNJ allows PNJ or
    /// empty cells, and Otros allows only empty cells. Any other turno value accepts every
    /// in-bounds cell.
    /// </summary>
    public virtual bool CasillaValida(int px, int py, int hx, int hy)
    {
        int valida = 1;
        if (hx < 0 || hy < 0 || hx >= this.numCol || hy >= this.numFil)
        {
            valida = 0;
        }
        else
        {
            ETipoCasilla tipoCasilla = this.casillas[this.Coord2Num(hx, hy)].tipoCasilla;
            ETurno turnoActual = this.turno;
            if (turnoActual == ETurno.PJ)
            {
                valida = (tipoCasilla == ETipoCasilla.PJ || tipoCasilla == ETipoCasilla.VACIA) ? 1 : 0;
            }
            else if (turnoActual == ETurno.PNJ)
            {
                valida = (tipoCasilla == ETipoCasilla.PNJ || tipoCasilla == ETipoCasilla.VACIA) ? 1 : 0;
            }
            else if (turnoActual == ETurno.Otros)
            {
                valida = tipoCasilla == ETipoCasilla.VACIA ? 1 : 0;
            }
        }
        return 1 == valida;
    }

    /// <summary>
    /// Same rule keyed on tipoCasillaSel: PJ or PNJ allows that type plus empty cells, and any
    /// other selected type accepts every in-bounds cell.
    /// </summary>
    public virtual bool CasillaValida2(int px, int py, int hx, int hy)
    {
        int valida = 1;
        if (hx < 0 || hy < 0 || hx >= this.numCol || hy >= this.numFil)
        {
            valida = 0;
        }
        else
        {
            ETipoCasilla tipoCasilla = this.casillas[this.Coord2Num(hx, hy)].tipoCasilla;
            ETipoCasilla tipoSeleccionado = this.tipoCasillaSel;
            if (tipoSeleccionado == ETipoCasilla.PJ)
            {
                valida = (tipoCasilla == ETipoCasilla.PJ || tipoCasilla == ETipoCasilla.VACIA) ? 1 : 0;
            }
            else if (tipoSeleccionado == ETipoCasilla.PNJ)
            {
                valida = (tipoCasilla == ETipoCasilla.PNJ || tipoCasilla == ETipoCasilla.VACIA) ? 1 : 0;
            }
        }
        return 1 == valida;
    }

    /// <summary>
    /// Bounds check only, so the contents of cells never block the range search that uses it.
    /// </summary>
    public virtual bool CasillaValida3(int px, int py, int hx, int hy)
    {
        int valida = 1;
        if (hx < 0 || hy < 0 || hx >= this.numCol || hy >= this.numFil)
        {
            valida = 0;
        }
        return 1 == valida;
    }

    /// <summary>
    /// Inserts after every node whose f is not above the new one, which keeps the list sorted and
    /// ties in arrival order: with f values 3, 5, 5, 7, a node with f 5 goes to index 3.
    /// </summary>
    public virtual void AgregarAAbiertos(ANodo nodo)
    {
        int f = nodo.f;
        int indice = 0;
        int count = this.abiertos.Count;
        if (count > 0)
        {
            ANodo actual = (ANodo) this.abiertos[indice];
            while (f >= actual.f)
            {
                indice++;
                if (count > indice)
                {
                    actual = (ANodo) this.abiertos[indice];
                }
                else
                {
                    break;
                }
            }
        }
        this.abiertos.Insert(indice, nodo);
        return;
    }

    /// <summary>
    /// Follows padre links from mejor back to the start (padre -1) and reverses them, giving cell
    /// numbers from start to goal with the start included.
    /// </summary>
    public virtual UnityScript.Lang.Array DevolverCamino()
    {
        int numActual = this.mejor;
        UnityScript.Lang.Array camino = new UnityScript.Lang.Array();
        camino.push(this.mejor);
        ANodo actual = (ANodo) this.nodosLeidos[numActual];
        while (actual.padre != -1)
        {
            camino.push(actual.padre);
            actual = (ANodo) this.nodosLeidos[actual.padre];
        }
        return camino.Reverse();
    }

    public virtual UnityScript.Lang.Array BuscarCasillasDeCosteX(int posX, int posY, int coste)
    {
        return this.BuscarCasillasDeCosteX(posX, posY, coste, false);
    }

    /// <summary>
    /// Uniform-cost flood from (posX, posY): f equals g, so nodes leave the open list in order of
    /// step count. The loop ends when the end marker appears. The -1 goal only affects the start's
    /// h, which does not matter because the start is the first node taken.
    /// </summary>
    public virtual UnityScript.Lang.Array BuscarCasillasDeCosteX(int posX, int posY, int coste, object allowFriendOcupiedTile)
    {
        this.inicializar(posX, posY, -1, -1);
        UnityScript.Lang.Array alcanzables = new UnityScript.Lang.Array();
    
        while (true)
        {
            ANodo mejor = this.getMejor();
            // Nodes over the budget are neither reported nor expanded. The end marker has g 0, so
            // a non-negative coste lets it reach the break below.
            if (mejor.g > coste)
            {
                continue;
            }
            if (mejor.x == -1 || mejor.y == -1)
            {
                break;
            }
            // Occupied cells are left out unless allowFriendOcupiedTile is true or the cell is the
            // start, but they are still expanded, so the flood passes through them.
            if (Boo.Lang.Runtime.RuntimeServices.ToBool(allowFriendOcupiedTile))
            {
                alcanzables.push(new Vector2((float) mejor.x, (float) mejor.y));
            }
            else if (!this.casillas[this.Coord2Num(mejor.x, mejor.y)].ocupada)
            {
                alcanzables.push(new Vector2((float) mejor.x, (float) mejor.y));
            }
            else if (posX == mejor.x && posY == mejor.y)
            {
                alcanzables.push(new Vector2((float) mejor.x, (float) mejor.y));
            }
            this.crearHijosConFuncionGoal(mejor);
        }
        return alcanzables;
    }

    /// <summary>
    /// Neighbour expansion as in crearHijos, but filtered by CasillaValida2, with f = g (no
    /// heuristic) and no goal exception.
    /// </summary>
    public virtual void crearHijosConFuncionGoal(ANodo nodo)
    {
        int x = nodo.x;
        int y = nodo.y;
        int hx = 0;
        int hy = 0;
        for (int i = 0; i < 4; i++)
        {
            if (i == 0)
            {
                hx = x;
                hy = y - 1;
            }
            else if (i == 1)
            {
                hx = x - 1;
                hy = y;
            }
            else if (i == 2)
            {
                hx = x + 1;
                hy = y;
            }
            else if (i == 3)
            {
                hx = x;
                hy = y + 1;
            }
            if (!this.CasillaValida2(x, y, hx, hy))
            {
                continue;
            }
            int numHijo = this.Coord2Num(hx, hy);
            int costeHijo = nodo.g + this.CosteCasilla(hx, hy);
            ANodo hijo = null;
            if (this.nodosLeidos.Contains(numHijo))
            {
                ANodo leido = (ANodo) this.nodosLeidos[numHijo];
                if (leido.lista == TLista.CERRADOS)
                {
                    continue;
                }
                if (costeHijo < leido.g)
                {
                    hijo = new ANodo(hx, hy);
                    hijo.padre = nodo.numero;
                    hijo.numero = numHijo;
                    hijo.g = costeHijo;
                    hijo.f = costeHijo;
                    hijo.lista = TLista.ABIERTOS;
                    this.nodosLeidos[numHijo] = hijo;
                    int indice = 0;
                    ANodo abierto = (ANodo) this.abiertos[indice];
                    while (numHijo != abierto.numero)
                    {
                        indice++;
                        abierto = (ANodo) this.abiertos[indice];
                    }
                    this.abiertos.RemoveAt(indice);
                    this.AgregarAAbiertos(hijo);
                }
            }
            else
            {
                hijo = new ANodo(hx, hy);
                hijo.padre = nodo.numero;
                hijo.numero = numHijo;
                hijo.g = costeHijo;
                hijo.f = costeHijo;
                hijo.lista = TLista.ABIERTOS;
                this.nodosLeidos.Add(numHijo, hijo);
                this.AgregarAAbiertos(hijo);
            }
        }
        return;
    }

    /// <summary>
    /// Collects every in-bounds cell within coste steps, start included, whatever the cells hold.
    /// For example, from (2, 2) with coste 1 it returns (2, 2), (2, 1), (1, 2), (3, 2), (2, 3), in
    /// that order.
    /// </summary>
    public virtual UnityScript.Lang.Array BuscarCasillasDeCosteX2(int posX, int posY, int coste)
    {
        this.inicializar(posX, posY, -1, -1);
        UnityScript.Lang.Array alcanzables = new UnityScript.Lang.Array();
    
        while (true)
        {
            ANodo mejor = this.getMejor();
            if (mejor.g > coste)
            {
                continue;
            }
            if (mejor.x != -1 && mejor.y != -1)
            {
                alcanzables.push(new Vector2((float) mejor.x, (float) mejor.y));
                this.crearHijosConFuncionGoal2(mejor);
                continue;
            }
            break;
        }
        return alcanzables;
    }

    /// <summary>
    /// Expansion for the range search, with a bounds check only and a fixed step cost of 1.
    /// </summary>
    public virtual void crearHijosConFuncionGoal2(ANodo nodo)
    {
        int x = nodo.x;
        int y = nodo.y;
        int hx = 0;
        int hy = 0;
        for (int i = 0; i < 4; i++)
        {
            if (i == 0)
            {
                hx = x;
                hy = y - 1;
            }
            else if (i == 1)
            {
                hx = x - 1;
                hy = y;
            }
            else if (i == 2)
            {
                hx = x + 1;
                hy = y;
            }
            else if (i == 3)
            {
                hx = x;
                hy = y + 1;
            }
            if (!this.CasillaValida3(x, y, hx, hy))
            {
                continue;
            }
            int numHijo = this.Coord2Num(hx, hy);
            int costeHijo = nodo.g + 1;
            ANodo hijo = null;
            if (this.nodosLeidos.Contains(numHijo))
            {
                ANodo leido = (ANodo) this.nodosLeidos[numHijo];
                if (leido.lista == TLista.CERRADOS)
                {
                    continue;
                }
                if (costeHijo < leido.g)
                {
                    hijo = new ANodo(hx, hy);
                    hijo.padre = nodo.numero;
                    hijo.numero = numHijo;
                    hijo.g = costeHijo;
                    hijo.f = costeHijo;
                    hijo.lista = TLista.ABIERTOS;
                    this.nodosLeidos[numHijo] = hijo;
                    int indice = 0;
                    ANodo abierto = (ANodo) this.abiertos[indice];
                    while (numHijo != abierto.numero)
                    {
                        indice++;
                        abierto = (ANodo) this.abiertos[indice];
                    }
                    this.abiertos.RemoveAt(indice);
                    this.AgregarAAbiertos(hijo);
                }
            }
            else
            {
                hijo = new ANodo(hx, hy);
                hijo.padre = nodo.numero;
                hijo.numero = numHijo;
                hijo.g = costeHijo;
                hijo.f = costeHijo;
                hijo.lista = TLista.ABIERTOS;
                this.nodosLeidos.Add(numHijo, hijo);
                this.AgregarAAbiertos(hijo);
            }
        }
        return;
    }
}
