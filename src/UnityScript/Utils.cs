/*
 * Static helpers for immediate-mode GUI drawing and grid geometry. The drawing helpers run inside
 * OnGUI: they paint a solid rectangle from one shared recolored pixel, draw a texture or outlined
 * text under a button whose hit area can be widened by margins, and size a label to a width limit.
 * The geometry helpers measure grid distance and find two points on the perpendicular bisector of
 * a segment. The shorter margin overloads forward to the four-margin forms.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public static class Utils
{
    /// <summary>
    /// Created lazily on the first GUIDrawRect call and reused by every later call, so one texture
    /// and one style serve all rectangles.
    /// </summary>
    [System.NonSerialized]
    private static Texture2D _staticRectTexture;
    [System.NonSerialized]
    private static GUIStyle _staticRectStyle;
    public static void GUIDrawRect(Rect position, Color color)
    {
        if (_staticRectTexture == null)
        {
            _staticRectTexture = new Texture2D(1, 1);
        }
        if (RuntimeServices.EqualityOperator(_staticRectStyle, null))
        {
            _staticRectStyle = new GUIStyle();
        }
        // Each call rewrites the single pixel and uploads it with Apply before the box stretches
        // that pixel over position.
        _staticRectTexture.SetPixel(0, 0, color);
        _staticRectTexture.Apply();
        _staticRectStyle.normal.background = _staticRectTexture;
        UnityEngine.GUI.Box(position, GUIContent.none, _staticRectStyle);
    }
    public static bool DibujarBotonConMargen(Rect rect, Texture2D texture, int margin)
    {
        return DibujarBotonConMargen(rect, texture, margin, margin, margin, margin);
    }
    /// <summary>
    /// marginWidth pads both left and right, and marginHeight pads both top and bottom.
    /// </summary>
    public static bool DibujarBotonConMargen(Rect rect, Texture2D texture, int marginWidth, int marginHeight)
    {
        return DibujarBotonConMargen(rect, texture, marginWidth, marginHeight, marginWidth, marginHeight);
    }
    /// <summary>
    /// The x, y, width and height of marginRect are read as the left, top, right and bottom
    /// margins, truncated to int.
    /// </summary>
    public static bool DibujarBotonConMargen(Rect rect, Texture2D texture, Rect marginRect)
    {
        return DibujarBotonConMargen(rect, texture, (int)(marginRect.x), (int)(marginRect.y), (int)(marginRect.width), (int)(marginRect.height));
    }
    public static bool DibujarBotonConMargen(Rect rect, Texture2D texture, int marginLeft, int marginTop, int marginRight, int marginBottom)
    {
        UnityEngine.GUI.DrawTexture(rect, texture);
        // The button is drawn after the texture and grows by each margin. For example, rect (100,
        // 50, 40, 20) with all margins 5 gives (95, 45, 50, 30).
        return UnityEngine.GUI.Button(new Rect(rect.x - marginLeft, rect.y - marginTop, rect.width + marginLeft + marginRight, rect.height + marginTop + marginBottom), string.Empty);
    }
    public static bool DibujarBordeBotonConMargen(Rect rect, string texto, int margin)
    {
        return DibujarBordeBotonConMargen(rect, texto, margin, margin, margin, margin);
    }
    public static bool DibujarBordeBotonConMargen(Rect rect, string texto, int marginWidth, int marginHeight)
    {
        return DibujarBordeBotonConMargen(rect, texto, marginWidth, marginHeight, marginWidth, marginHeight);
    }
    public static bool DibujarBordeBotonConMargen(Rect rect, string texto, int marginLeft, int marginTop, int marginRight, int marginBottom)
    {
        // The outlined text is drawn first, then the padded button over it, and only the button
        // reports a click.
        Utils.DibujaBorde(rect, texto);
        return UnityEngine.GUI.Button(new Rect(rect.x - marginLeft, rect.y - marginTop, rect.width + marginLeft + marginRight, rect.height + marginTop + marginBottom), string.Empty);
    }
    /// <summary>
    /// Draws four black copies of the text shifted 2 pixels left, right, up and down, keeping the
    /// current alpha. It then restores the color and draws the text at its original spot on top,
    /// which gives an outline.
    /// </summary>
    public static void DibujaBorde(Rect posicion, string texto)
    {
        Color originalColor = UnityEngine.GUI.color;
        UnityEngine.GUI.color = new Color(0, 0, 0, originalColor.a);
        posicion.x -= 2;
        UnityEngine.GUI.Label(posicion, texto);
        posicion.x += 4;
        UnityEngine.GUI.Label(posicion, texto);
        posicion.x -= 2;
        posicion.y -= 2;
        UnityEngine.GUI.Label(posicion, texto);
        posicion.y += 4;
        UnityEngine.GUI.Label(posicion, texto);
        // The offsets cancel out: x goes -2, +4, -2 and y goes -2, +4, -2, so posicion ends where
        // it started.
        posicion.y -= 2;
        UnityEngine.GUI.color = originalColor;
        UnityEngine.GUI.Label(posicion, texto);
    }
    public static bool DibujaBordeBoton(Rect posicion, string texto)
    {
        Color originalColor = UnityEngine.GUI.color;
        UnityEngine.GUI.color = new Color(0, 0, 0, originalColor.a);
        posicion.x -= 2;
        UnityEngine.GUI.Label(posicion, texto);
        posicion.x += 4;
        UnityEngine.GUI.Label(posicion, texto);
        posicion.x -= 2;
        posicion.y -= 2;
        UnityEngine.GUI.Label(posicion, texto);
        posicion.y += 4;
        UnityEngine.GUI.Label(posicion, texto);
        posicion.y -= 2;
        UnityEngine.GUI.color = originalColor;
        // The outline matches DibujaBorde, but the final centered copy is a button, and its click
        // result is returned.
        return UnityEngine.GUI.Button(posicion, texto);
    }
    public static int Distancia(Vector2 casilla1, Vector2 casilla2)
    {
        // Manhattan distance truncated to int. For example, (1, 2) and (4, 0) give 3 + 2 = 5.
        return (int)(Mathf.Abs(casilla1.x - casilla2.x) + Mathf.Abs(casilla1.y - casilla2.y));
    }
    public static bool GUIButtonTexture2D(Rect r, Texture2D t)
    {
        UnityEngine.GUI.DrawTexture(r, t);
        return UnityEngine.GUI.Button(r, string.Empty, (GUIStyle)string.Empty);
    }
    public static Vector2[] PointsInPerpendicularBisector(Vector2 vectorA, Vector2 vectorB, float distance)
    {
        float solucion1X;
        float solucion1Y;
        float solucion2X;
        float solucion2Y;
        Vector2 mediatriz = (vectorA + vectorB) / 2.0f;
        float f;
        float m;
        // f is the slope of AB and m is the bisector's slope -1/f. Slopes smaller than 0.01 in
        // size are replaced by 0.01 so the division stays finite. When A and B share x, AB is
        // vertical, and m = 0 makes the bisector horizontal.
        if (vectorA.x != vectorB.x)
        {
            f = (vectorB.y - vectorA.y) / (vectorB.x - vectorA.x);
            if (!(Mathf.Abs(f) >= 0.01f))
            {
                f = 0.01f;
            }
            m = (-1 / f);
        }
        else
        {
            m = 0;
        }
        // Intersecting y = m(x - mx) + my with the circle of radius distance around the midpoint
        // gives this quadratic. Its discriminant equals 4(m² + 1)distance², so there are two real
        // roots at mx ± distance/√(m² + 1). For example, A (0, 0), B (2, 2) and distance √2 give m
        // = -1, a = 2, b = -4 and c = 0, so the points are (2, 0) and (0, 2).
        float a = Mathf.Pow(m, 2) + 1;
        float b = -2 * Mathf.Pow(m, 2) * mediatriz.x - 2 * mediatriz.x;
        float c = Mathf.Pow(m, 2) * Mathf.Pow(mediatriz.x, 2) - Mathf.Pow(distance, 2) + Mathf.Pow(mediatriz.x, 2);
        solucion1X = (-b + Mathf.Sqrt(Mathf.Pow(b, 2) - 4 * a * c)) / (2 * a);
        solucion1Y = m * solucion1X - m * mediatriz.x + mediatriz.y;
        solucion2X = (-b - Mathf.Sqrt(Mathf.Pow(b, 2) - 4 * a * c)) / (2 * a);
        solucion2Y = m * solucion2X - m * mediatriz.x + mediatriz.y;
        Vector2[] soluciones = new Vector2[2];
        soluciones[0] = new Vector2(solucion1X, solucion1Y);
        soluciones[1] = new Vector2(solucion2X, solucion2Y);
        return soluciones;
    }
    public static Vector2 ComputeRectToContainString(string text, GUISkin skin, int maxWidth)
    {
        // First measures the text on one line. Only when it is wider than maxWidth is the width
        // clamped and the height recomputed for wrapping at that width. For example, text 300 wide
        // with maxWidth 200 becomes 200 wide with the wrapped height.
        Vector2 optimalSize = skin.label.CalcSize(new GUIContent(text));
        if (!(optimalSize.x <= maxWidth))
        {
            optimalSize.x = maxWidth;
            optimalSize.y = skin.label.CalcHeight(new GUIContent(text), maxWidth);
        }
        return optimalSize;
    }
}
