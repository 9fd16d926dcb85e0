/*
 * Shows the challenge-completed animation and waits one frame at a time until its haTerminado flag
 * is set. It then destroys the animation and lets the map continue.
 */
using UnityEngine;
using System.Collections;

public class DesafioCompletadoState : GameState {

    public Escenario _escenario; 

    public override void OnEnable()
    {
        Managers.Notification().PostNotification(this, "OcultarHUD"); 

        //main
        GameObject mainGO = GameObject.Find("Escenario");
        _escenario = (Escenario)mainGO.GetComponent(typeof(Escenario));

        StartCoroutine(LoadGUI());

    }

    public override void OnDisable(){
        _escenario = null;
    }

    private IEnumerator LoadGUI(){
        GameObject desafioGO = (GameObject)Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/Desafio"));
        Desafio scriptDesafio = (Desafio)desafioGO.GetComponent("Desafio");
        StartCoroutine(scriptDesafio.StartFade());
        // Each yield return null resumes on the next frame. _escenario is read after the loop, so
        // it must still be set then.
        while (!scriptDesafio.haTerminado){
            yield return null;
        }
       
        Destroy(desafioGO);

        _escenario.mapa.ContinuarDesafioCompletado();
    }
}
