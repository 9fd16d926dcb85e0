using System;
using UnityEngine;

// Maquina de estados finitos: base de GameManager
// Los estados son componentes GameState desactivados bajo el GameObject Game; solo el estado actual esta activo
public class FSM : MonoBehaviour
{
	protected GameState _currentState;

	public void SetState(Type newStateType)
	{
		PreloadState(newStateType);

		if (_currentState != null)
			_currentState.enabled = true;
	}

	public GameState State()
	{
		return _currentState;
	}

	public virtual void Start()
	{
	}

	public virtual void OnLevelWasLoaded()
	{
	}

	// Deja elegido el nuevo estado sin activarlo
	public virtual void PreloadState(Type newStateType)
	{
	}

	public virtual void SetTiempoJuego(float tiempo)
	{
	}

	public virtual float GetTiempoJuego()
	{
		return 0;
	}
}
