using UnityEngine;

[System.Serializable]
public class GameState : MonoBehaviour 
{
	public virtual void OnEnable () 
	{
		throw new System.Exception("Error OnEnable");
	}

	public virtual void OnDisable () 
	{
		throw new System.Exception("Error OnDisable");
	}

	public virtual void Update () 
	{		
		ProcesarEntradaUsuario();
	}
	
	protected virtual void ProcesarEntradaUsuario()
	{
	}
	
	public virtual void Main () 
	{	
	}
}
