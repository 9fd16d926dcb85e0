/*
 * Once tiempoEnPantalla seconds (1 by default) have passed since Awake, turns off emission on the
 * legacy ParticleEmitter every frame; existing particles are left alone and the object is not
 * destroyed.
 */
using UnityEngine;
public class StopEmitParticles : MonoBehaviour {
    public float tiempoEnPantalla;
    private float tiempoCreado;
    
    public StopEmitParticles() {
        this.tiempoEnPantalla = 1;
    }
    
    public virtual void Awake()
    {
        this.tiempoCreado = Time.time;
    }

    public virtual void Update () {
        if (this.tiempoCreado + this.tiempoEnPantalla < Time.time){
            ParticleEmitter em = (ParticleEmitter)(gameObject.GetComponent(typeof(ParticleEmitter)));
            em.emit = false;
        }
    }
}
