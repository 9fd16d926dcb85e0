/*
 * Intermission state. It looks up the GestorIntermision on the Intermision object, starts the
 * intermission music, and clears that reference on disable.
 */
using UnityEngine;

[System.Serializable]
public class IntermisionState : GameState {

	private GestorIntermision intermision;
	
	public IntermisionState() 
	{
	}
	
	public override void OnEnable () 
	{
		GameObject intermisionGO = GameObject.Find("Intermision");
		intermision = (GestorIntermision)intermisionGO.GetComponent(typeof(GestorIntermision));
		Managers.Audio().PlayMusic("intermision");
	}
	
	public override void OnDisable () 
	{
		intermision = null;
	}
}
