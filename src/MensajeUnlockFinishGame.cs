/*
 * A popup whose label is set in Awake, and whose strip texture is loaded in Start just before base
 * Start centres and fades it.
 */
using UnityEngine;

[System.Serializable]
public class MensajeUnlockFinishGame : MensajePopUp
{
	public MensajeUnlockFinishGame()
	{
	}
	
	public virtual void Awake()
	{
		label = TextManager.GetText("MensajeUnlockFinishGame");
    }
    
    public override void Start()
    {
        cintilloTex = ImageManager.LoadImage("TexConversacion/GraficosConversacion/cintillo_mapas");
		base.Start();
    }

}
