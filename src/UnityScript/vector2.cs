/*
 * ScriptableObject holding two public integer coordinates, both zero by default.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class vector2 : ScriptableObject
{
    public int x;
    public int y;
    public vector2()
    {
    }
}
