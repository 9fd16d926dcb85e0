/*
 * Draws a texture over a world-anchored point in the aspect-scaled GUI. Start caches the aspect
 * data, the camera and the centring offset, and loads the texture by name when one is given. Init
 * moves the object to the target and starts StartFade, which runs the scale-up alongside the
 * fade-in, waits, fades out, and then destroys this component, not its GameObject. OnGUI reads the
 * alpha and escalar values that the coroutines write.
 */
using System;
using UnityEngine;
using System.Collections;

public class FadeImage : MonoBehaviour {
    public Texture2D texture;
    public String textureName;
    public Vector2 size;

    public int offsetY;
    public float segundosEscalar;
    public float segundosEnPantalla;
    public float segundosFadeIn;
    public float segundosFadeOut;

    private Vector2 escalar = new Vector2(0.0001f, 0.0001f);
    private Vector2 pivotPoint;
    
    private Camera cam;
    private Vector3 posicion;
    private float alpha;
    private Vector2 offset;
    
    //scaling
    private Vector3 _scale;
    private Matrix4x4 _aspectMatrix;
    
    private AROtrosBase _aspectRatioOtros;
    
    public virtual void Start(){
        this._scale = Managers.Aspect().GetScale();
        this._aspectMatrix = Managers.Aspect().GetMatrix();
        
        this._aspectRatioOtros = Managers.Aspect().GetOtrosAspectRatio();
        
        this.cam = Camera.main;
        // Half the size centres the image on the anchor. Because offset.y is subtracted from the
        // flipped y, a positive offsetY moves the image down: with a size of (100, 50) and offsetY
        // 10, offset is (50, 15).
        this.offset = new Vector2(size.x/2, size.y/2 - offsetY);
        if (textureName!=null&&textureName!=String.Empty)
            texture = ImageManager.LoadImage(textureName);
    }

    //Para mensajes propios de BD
    public virtual void Init(Transform target) {
        this.transform.position = new Vector3(target.position.x, target.position.y, target.position.z);
        StartCoroutine(StartFade());
    }

    public virtual IEnumerator StartFade() {
        // Not yielded, so the scaling runs at the same time as the fade-in instead of before it.
        StartCoroutine(Escalar(segundosEscalar));
        yield return StartCoroutine(Fade(segundosFadeIn, true));
        yield return new WaitForSeconds(segundosEnPantalla);
        yield return StartCoroutine(Fade(segundosFadeOut, false));
        // Only the component is destroyed, so drawing stops but the GameObject remains.
        Destroy(this);
    }

    public virtual void OnGUI() {
        GUI.matrix = _aspectMatrix;
        GUI.depth = 5;
        posicion = cam.WorldToScreenPoint(transform.position);
        posicion = new Vector2((posicion.x / _scale.x), (posicion.y / _scale.y));
        pivotPoint = new Vector2( posicion.x-offset.x+size.x/2, _aspectRatioOtros.screenSize.y-posicion.y-offset.y+size.y/2 );
        GUIUtility.ScaleAroundPivot( escalar, pivotPoint );
        GUI.color = new Color(1, 1, 1, alpha);
        GUI.DrawTexture(new Rect(posicion.x - offset.x, _aspectRatioOtros.screenSize.y - posicion.y - offset.y, size.x, size.y), texture);
        // Resets the tint so that GUI drawn afterwards in the same pass is not faded.
        GUI.color = Color.white;
    }

    public virtual IEnumerator Fade(float tiempo, bool isFadein) {
        float start = isFadein ? 0.0f : 1.0f;
        float end = isFadein ? 1.0f : 0.0f;
        float i = 0;
        float step = (1f / tiempo);
        while (i < 1.0f) {
            i += step * Time.deltaTime;
            this.alpha = Mathf.Lerp(start, end, i);
            yield return null;
        }
    }

    public virtual IEnumerator Escalar(float tiempo) {
        float i = 0;
        float step = (1f/tiempo);
        float esc;
        while(i < 1.0f) {
            i += step * Time.deltaTime;
            esc = Mathf.Lerp(0, 1, i);
            this.escalar = new Vector2(esc, esc);
            yield return null;
        }
    }
}
