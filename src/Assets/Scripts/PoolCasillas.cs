/*
 * Object pool of tile GameObjects. Init pre-instantiates initialCapacity inactive copies, Spawn
 * reuses one from the available stack or creates a new one when the stack is empty, and Unspawn
 * deactivates an object and returns it to the stack. all keeps every instance the pool created, so
 * UnspawnAll and Clear also reach objects in use. Init must be called first, because the stack and
 * the list are created there.
 */
using UnityEngine;
using System.Collections;

public class PoolCasillas : ScriptableObject //Nota ScriptableObject no se debe instanciar mediante GameObject.AddComponent<T>(); o añadiendo un componente explícitamente desde el editor.
{
    private GameObject casillasGO;
    private Stack available;
    private ArrayList all;

    public virtual void Init(object pref, int initialCapacity)
    {
        casillasGO = pref as GameObject;
        available = new Stack(initialCapacity);
        all = new ArrayList(initialCapacity);
        for (int i = 0; i < initialCapacity; i++)
        {
            GameObject obj = Instantiate((Object)pref) as GameObject;
            available.Push(obj);
            all.Add(obj);
            obj.SetActive(false);
        }
    }

    public virtual GameObject Spawn(Vector3 pos)
    {
        GameObject obj;
        if (available.Count == 0)
        {
            obj = Instantiate(casillasGO,
                                 pos,
                                 Quaternion.identity) as GameObject;
            all.Add(obj);
        }
        else
        {
            obj = available.Pop() as GameObject;
            obj.transform.position = pos;
            obj.SetActive(true);
        }
        return obj;
    }

    public virtual bool  Unspawn(GameObject obj)
    {
        // Contains is a linear search; an object already waiting in the stack is not pushed twice,
        // and the method returns false.
        if (!available.Contains(obj))
        {
            available.Push(obj);
            obj.SetActive(false);
            return true;
        }
        else
        {
            return false;
        }
    }

    public virtual void  UnspawnAll()
    {
        for (int i = 0; i < all.Count; i++)
        {
            GameObject obj = all[i] as GameObject;
            if (obj.activeSelf)
                Unspawn(obj);
        }
    }

    public virtual void  Clear()
    {
        UnspawnAll();
        for (int i = 0; i < all.Count; i++)
            Destroy(all[i] as GameObject);

        available.Clear();
        all.Clear();
    }

    public virtual void  MostrarCasilla(Vector2 worldPos) {
        // Maps the 2D board position onto the world x and z axes and places the tile slightly
        // above y = 0.
        Spawn(new Vector3(worldPos.x, 0.01f, worldPos.y));
    }
}
