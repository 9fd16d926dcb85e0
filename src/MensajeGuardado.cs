/*
 * A popup that fills label in Awake and cintilloTex in Start, both ready before base Start sizes
 * and shows the message.
 */
using UnityEngine;

[System.Serializable]
public class MensajeGuardado : MensajePopUp
{
	public MensajeGuardado()
	{
	}
	
	public virtual void Awake()
	{
        label = TextManager.GetText("MensajeGuardadoCorrectamente");
    }
    
    public override void Start()
    {
        cintilloTex = ImageManager.LoadImage("TexConversacion/GraficosConversacion/cintillo_mapas");
		base.Start();
    }

}
