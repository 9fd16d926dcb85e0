/*
 * Pulses the alpha of the object's material between 0.2 and 0.8. OnEnable starts a coroutine that
 * alternates fade-in and fade-out, each lasting frecuenciaParpadeo seconds, and Update copies the
 * current alpha into the material colour every frame. OnDisable stops the coroutines, and
 * OnDestroy destroys the material.
 */
using System.Collections;
using UnityEngine;

public class Parpadeo : MonoBehaviour {
    public float frecuenciaParpadeo;
    
    private Color color;
    private Material material;
    private float alphaLetras;
    private bool activo;

    public Parpadeo() {
        this.frecuenciaParpadeo = 1;
    }

    public virtual void Awake() {
        MeshRenderer rend = (MeshRenderer)this.GetComponent(typeof(MeshRenderer));
        // Reading rend.material gives this renderer its own copy of the material, which is why
        // OnDestroy destroys it and why the pulse does not affect other objects.
        this.material = rend.material;
        this.color = material.color;
        material.SetColor("_Color", color);
    }

    public virtual void OnEnable () {
        this.activo = true;
        StartCoroutine(this.fade());
    }
    
    public virtual void OnDisable() {
        this.activo=false;
        StopAllCoroutines();
    }

    public virtual void OnDestroy() {
        Destroy(this.material);
    }
    
    public virtual IEnumerator fade() {
        while(this.activo) {
            yield return StartCoroutine(this.FadeLetras(this.frecuenciaParpadeo,true));
            yield return StartCoroutine(this.FadeLetras(this.frecuenciaParpadeo,false));
        }
    }

    public virtual void Update () {
        this.color.a = this.alphaLetras; 
        this.material.SetColor("_Color", color);
    }

    public virtual IEnumerator FadeLetras(float tiempo, bool isFadein) {
        float start = isFadein ? 0.2f : 0.8f; 
        float end = isFadein ? 0.8f : 0.2f; 
        float i = 0f;
        float step = (1f/tiempo); 
        while(i < 1.0f) { 
            i += step * Time.deltaTime; 
            this.alphaLetras = Mathf.Lerp(start, end, i); 
            yield return null;
        }
    }
}
