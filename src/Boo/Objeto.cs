/*
 * Declares an empty serializable class with only a parameterless constructor.
 */
using System;

[Serializable]
public class Objeto
{
    public Objeto()
    {
    }
}
