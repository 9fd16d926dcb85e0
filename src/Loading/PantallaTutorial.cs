/*
 * Draws a tutorial overlay: a background band, a title, and five rows that each pair a short label
 * in the tertiary skin with a description in the secondary skin. Start fetches the layout and the
 * texts and measures each label once with the tertiary skin. OnGUI then uses those widths to place
 * each description just to the right of its label. Update sets haTerminado while the Fire1 button
 * is held, and nothing here clears it again.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PantallaTutorial : MonoBehaviour
{
	public GUISkin skinPrimario;
	public GUISkin skinSecundario;
	public GUISkin skinTerciario;
	
	private Texture2D fondo;
    /// <summary>
    /// Set to true by Update when Fire1 is pressed. Nothing in this class resets it or reads it.
    /// </summary>
    public bool haTerminado;

    /// <summary>
    /// Each label text is paired with its measured size, and these sizes decide where the
    /// descriptions start.
    /// </summary>
    string perfilString;
    Vector2 perfilSize;
    string forjaString;
    Vector2 forjaSize;
    string escuadraString;
    Vector2 escuadraSize;
    string misionString;
    Vector2 misionSize;
    string menuString;
    Vector2 menuSize;

    /// <summary>
    /// Gap in GUI units between the end of a label and the start of its description.
    /// </summary>
    private int padding = 2;
	
	//aspect-ratio-variables
	private Matrix4x4 _aspectMatrix;
	private ARIntermisionBase _aspectRatioInter;
	
	
	public virtual void Start ()
    {
		this._aspectMatrix = Managers.Aspect().GetMatrix();
		this._aspectRatioInter = Managers.Aspect().GetIntermisionAspectRatio();

		this.CargarRecursoFondo();

        this.perfilString = TextManager.GetText("PantallaTutorialPerfil");
        // Labels are measured with the tertiary skin because OnGUI draws them in that skin.
        // Measuring with another skin would misplace the descriptions.
        this.perfilSize = skinTerciario.label.CalcSize(new GUIContent(perfilString));

        this.forjaString = TextManager.GetText("PantallaTutorialForja");
        this.forjaSize = skinTerciario.GetStyle("Label").CalcSize(new GUIContent(forjaString));

        this.escuadraString = TextManager.GetText("PantallaTutorialEscuadra");
        this.escuadraSize = skinTerciario.GetStyle("Label").CalcSize(new GUIContent(escuadraString));
        
        this.misionString = TextManager.GetText("PantallaTutorialMision");
        this.misionSize = skinTerciario.GetStyle("Label").CalcSize(new GUIContent(misionString));

        this.menuString = TextManager.GetText("PantallaTutorialMenu");
        this.menuSize = skinTerciario.GetStyle("Label").CalcSize(new GUIContent(menuString));
	}
	
	public virtual void OnGUI ()
	{
		GUI.matrix = this._aspectMatrix;
		GUI.depth = 5;
		
		GUI.DrawTexture( this._aspectRatioInter.cintillo_tuto_Rect, this.fondo );

        GUI.skin = skinPrimario;
        Utils.DibujaBorde( this._aspectRatioInter.titulo_tuto_Rect, TextManager.GetText("PantallaTutorialFrasePrincipal") );

        // Row n sits at sec_y + sec_sep * n for n from 1 to 5, so with sec_y 50 and sec_sep 30 the
        // rows fall at 80, 110, 140, 170 and 200.
        int x = this._aspectRatioInter.sec_x;
        int y = this._aspectRatioInter.sec_y;
        int largo = this._aspectRatioInter.sec_largo;
        int alto = this._aspectRatioInter.sec_alto;
        int sep = this._aspectRatioInter.sec_sep;

        GUI.skin = skinTerciario;
        // This first label is sized to its measured width, while the other four use the layout
        // width largo.
        Utils.DibujaBorde( new Rect(x, y + sep, perfilSize.x, alto), this.perfilString );
        Utils.DibujaBorde( new Rect(x, y + (sep*2), largo, alto), this.forjaString );
        Utils.DibujaBorde( new Rect(x, y + (sep*3), largo, alto), this.escuadraString );
        Utils.DibujaBorde( new Rect(x, y + (sep*4), largo, alto), this.misionString );
        Utils.DibujaBorde( new Rect(x, y + (sep*5), largo, alto), this.menuString );

        GUI.skin = skinSecundario;
        // Each description starts at the label's x plus its measured width plus padding, so x 20
        // with a 60-wide label gives 82.
        Utils.DibujaBorde( new Rect(x + perfilSize.x + padding, y + sep, largo, alto), TextManager.GetText("PantallaTutorialPerfilDescripcion") );
        Utils.DibujaBorde( new Rect(x + forjaSize.x + padding, y + (sep * 2), largo, alto), TextManager.GetText("PantallaTutorialForjaDescripcion") );
        Utils.DibujaBorde( new Rect(x + escuadraSize.x + padding, y + (sep*3), largo, alto), TextManager.GetText("PantallaTutorialEscuadraDescripcion") );
        Utils.DibujaBorde( new Rect(x + misionSize.x + padding, y + (sep*4), largo, alto), TextManager.GetText("PantallaTutorialMisionDescripcion") );
        Utils.DibujaBorde( new Rect(x + menuSize.x + padding, y + (sep*5), largo, alto), TextManager.GetText("PantallaTutorialMenuDescripcion") );
	}

    private void CargarRecursoFondo()
    {
        String path;
        // The background band reuses a conversation graphic.
        path = "TexConversacion/GraficosConversacion/cintillo_mapas";
        this.fondo = ImageManager.LoadImage(path);
    }
	
    public virtual void Update()
    {
        // GetButton is true on every frame while the button is held, so a single press is enough
        // to set the flag.
        if( Input.GetButton("Fire1") ) 
            this.haTerminado = true;
    }

	public virtual void Main ()
    {
	}
}
