/*
 * Plays the "creditos" music on enable; disabling does nothing.
 */
using UnityEngine;

public class CreditosState : GameState {

    public override void OnEnable()
    {
        Managers.Audio().PlayMusic("creditos");
    }

    public override void OnDisable()
    {

    }
	
}
