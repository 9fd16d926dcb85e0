/*
 * Single-method contract under which GetDatosMapa returns a DataMapa to the caller.
 */
using UnityEngine;
public interface IPantallaMision
{
    DataMapa GetDatosMapa();
}
