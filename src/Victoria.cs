/*
 * Shows a victory image that fades in, with the challenge result written below it unless
 * mostrarSinDesafio is set. Start takes the GUI matrix and layout from the aspect manager, loads
 * the texture and builds the result line, picking its second localized text by desafioCompletado.
 * StartFade runs Fade, which raises alpha each frame, and OnGUI draws image and label with that
 * alpha; alpha starts at zero, so nothing shows until a fade has run.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Victoria : MonoBehaviour
{
	public bool desafioCompletado;
	public bool mostrarSinDesafio;
	public float segundosFadeIn;
	public GUISkin skin;
    private float alpha;
    private string desafio;
    
    private Texture2D _victoriaTex;
    private Matrix4x4 _aspectMatrix;
    private ARMenusBase _aspectRatioMenus;
	
    public Victoria(){
        segundosFadeIn = 0.5f;
    }
    
    public virtual void Start () 
    {
        _aspectMatrix = Managers.Aspect().GetMatrix();
        _aspectRatioMenus = Managers.Aspect().GetMenusAspectRatio();
        _victoriaTex = ImageManager.LoadImage ("victory");
        desafio = TextManager.GetText("PantallaMisionDesafio") + " : " + TextManager.GetText((desafioCompletado) ? "VictoriaDesafioCompletado" : "VictoriaDesafioNoCompletado");
    }
    
    public virtual IEnumerator StartFade ()
    {
    	yield return StartCoroutine(Fade(segundosFadeIn , true));
    }
    
    public virtual void OnGUI()
    {
		GUI.matrix = _aspectMatrix;
        GUI.depth = 1;
        GUI.skin = skin;
        GUI.color = new Color(1, 1, 1, alpha);
        GUI.DrawTexture(new Rect(
			_aspectRatioMenus.victoryImagePosition.x, 
			_aspectRatioMenus.victoryImagePosition.y, 
			_aspectRatioMenus.victoryImageSize.x, 
			_aspectRatioMenus.victoryImageSize.y), 
			_victoriaTex);
        // El resultado del desafio, debajo de la imagen
        if (!mostrarSinDesafio)
        {
	        // The label sits right under the image and is half its height: an image at y 100 and
	        // 200 tall puts the label at y 300, 100 tall.
	        GUI.Label(new Rect(
				_aspectRatioMenus.victoryImagePosition.x, 
				_aspectRatioMenus.victoryImagePosition.y + _aspectRatioMenus.victoryImageSize.y, 
				_aspectRatioMenus.victoryImageSize.x, 
				_aspectRatioMenus.victoryImageSize.y / 2), 
				desafio);
        }
        GUI.color = Color.white;
    }

    public virtual IEnumerator Fade(float tiempo, bool isFadein)
    {
        float start = (isFadein) ? 0 : 1.0f;
        float end = (isFadein) ? 1.0f : 0;
            
        // step is the share of the fade done per second: tiempo 0.5 gives step 2, so at 30 frames
        // a second i grows about 0.067 a frame and the fade takes 15 frames; Mathf.Lerp clamps i,
        // so the last frame lands exactly on end.
        float i = 0.0f; float step = 1.0f/(tiempo);
        while (i < 1.0f) {
            i += step * Time.deltaTime;
            alpha = Mathf.Lerp(start, end, i);
            yield return null;
        }
    }
}
