/*
 * A popup that sets its label in Awake and its strip texture before base Start, which uses both
 * for layout and drawing.
 */
using UnityEngine;

[System.Serializable]
public class MensajeFaltanMiembros : MensajePopUp
{
	public MensajeFaltanMiembros()
	{
	}
	
	public virtual void Awake()
	{
		label = TextManager.GetText("MensajeFaltanMiembrosEscuadron");
    }
    
    public override void Start()
    {
        cintilloTex = ImageManager.LoadImage("TexConversacion/GraficosConversacion/cintillo_mapas");
		base.Start();
    }

}
