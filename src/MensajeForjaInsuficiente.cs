/*
 * A popup whose Awake sets the message label, and whose Start loads the strip texture before base
 * Start lays it out.
 */
using UnityEngine;

[System.Serializable]
public class MensajeForjaInsuficiente : MensajePopUp
{
	public MensajeForjaInsuficiente()
	{
	}
	
	public virtual void Awake()
	{
		label = TextManager.GetText("MensajeForjaInsuficiente");
    }
    
    public override void Start()
    {
        cintilloTex = ImageManager.LoadImage("TexConversacion/GraficosConversacion/cintillo_mapas");
		base.Start();
    }

}
