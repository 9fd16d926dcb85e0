using System;
using System.IO;
using UnityEngine;
using Xunit;

// The rules of the game's state machine (FSM, base of GameManager) that every job rests on, on the Managers object
// that the start builds: every GameState is a disabled component under Game and only the current one runs.
public class FSMTests
{
	// Boots the first scene and runs its first frame: GameManager.Start sets CargandoState.
	private static GameManager Arrancar()
	{
		// "wait 0.1" runs only the first frame, so CargandoState is set and nothing has moved on
		// yet.
		new Player("--lang", "esp", "--data", Path.Combine(Path.GetTempPath(), "fsm-tests")).Run("wait 0.1");
		return Managers.Game();
	}

	private static GameState Estado(Type tipo)
	{
		// States are components on Game. GetComponent finds them whether or not they are enabled.
		return (GameState)GameObject.Find("Game").GetComponent(tipo);
	}

	[Fact]
	public void SetStateDesactivaElEstadoAnteriorYActivaElNuevo()
	{
		GameManager game = Arrancar();
		Assert.True(Estado(typeof(CargandoState)).enabled);
		game.SetState(typeof(CreditosState));
		Assert.False(Estado(typeof(CargandoState)).enabled);
		Assert.True(Estado(typeof(CreditosState)).enabled);
		Assert.Same(Estado(typeof(CreditosState)), game.State());
	}

	// Loading a scene (SplashTeam, LoaderManager): the next state is picked before the load and runs only once
	// the new scene is there (GameManager.OnLevelWasLoaded).
	[Fact]
	public void PreloadStateEligeElEstadoQueSoloSeActivaAlCargarLaEscena()
	{
		GameManager game = Arrancar();
		game.PreloadState(typeof(MenuPrincipalState));
		Assert.False(Estado(typeof(CargandoState)).enabled);
		Assert.Same(Estado(typeof(MenuPrincipalState)), game.State());
		// Chosen but not enabled until the scene load.
		Assert.False(game.State().enabled);
		Application.LoadLevel("MenuPpal");
		// One frame is needed for OnLevelWasLoaded to run.
		Engine.Frame();
		Assert.True(Estado(typeof(MenuPrincipalState)).enabled);
	}

	// Loading a map: no next state, so no state runs and Escenario finds State() == null and picks its own.
	[Fact]
	public void PreloadStateSinEstadoNoDejaNingunoActivo()
	{
		GameManager game = Arrancar();
		game.PreloadState(null);
		Application.LoadLevel("MenuPpal");
		Engine.Frame();
		Assert.Null(game.State());
		// Checks every state component, disabled ones included, because only enabled is tested.
		Assert.All(GameObject.Find("Game").GetComponentsInChildren(typeof(GameState)), c => Assert.False(((GameState)c).enabled));
	}
}
