using System.IO;
using UnityEngine;
using Xunit;

// The rules of NotificationCenter that the combat, turn and HUD jobs rest on: a notification calls the method of its
// name on each registered observer, that component only, while states register and leave in OnEnable/OnDisable.
public class NotificationCenterTests
{
	public class ObservadorHUD : MonoBehaviour
	{
		public int avisos;
		public void OcultarHUD() { avisos++; }
	}

	// Like AtacandoState and IAPNJAtacandoState: two states on the Game object that observe the same notification.
	public class EstadoAvisoA : GameState
	{
		public int avisos;
		public override void OnEnable() { Managers.Notification().AddObserver(this, "ContinuarCombate"); }
		public override void OnDisable() { Managers.Notification().RemoveObserver(this, "ContinuarCombate"); }
		public override void ContinuarCombate() { avisos++; Managers.Game().SetState(typeof(EstadoAvisoB)); }
	}

	public class EstadoAvisoB : GameState
	{
		public int avisos;
		public override void OnEnable() { Managers.Notification().AddObserver(this, "ContinuarCombate"); }
		public override void OnDisable() { Managers.Notification().RemoveObserver(this, "ContinuarCombate"); }
		public override void ContinuarCombate() { avisos++; }
	}

	private static void Arrancar()
	{
		new Player("--lang", "esp", "--data", Path.Combine(Path.GetTempPath(), "notification-tests")).Run("wait 0.1");
	}

	[Fact]
	public void LaNotificacionLlegaSoloAlObservadorRegistradoMientrasLoEsta()
	{
		Arrancar();
		var go = new GameObject("HUD");
		// Two components of the same type on one GameObject. Delivery goes to the registered
		// component only, not to the whole object.
		var registrado = (ObservadorHUD)go.AddComponent(typeof(ObservadorHUD));
		var otro = (ObservadorHUD)go.AddComponent(typeof(ObservadorHUD));
		Managers.Notification().AddObserver(registrado, "OcultarHUD");
		Managers.Notification().PostNotification(this, "OcultarHUD");
		Assert.Equal(1, registrado.avisos);
		Assert.Equal(0, otro.avisos);
		Managers.Notification().RemoveObserver(registrado, "OcultarHUD");
		// Once removed, the observer is not called, so the count stays at 1.
		Managers.Notification().PostNotification(this, "OcultarHUD");
		Assert.Equal(1, registrado.avisos);
	}

	// A state that changes state while it answers: the new state registers during the delivery and must wait for
	// the next notification; the old one has left and gets no more.
	[Fact]
	public void UnCambioDeEstadoAlResponderNoReenviaLaNotificacionAlNuevoEstado()
	{
		Arrancar();
		GameObject game = GameObject.Find("Game");
		var a = (EstadoAvisoA)game.AddComponent(typeof(EstadoAvisoA));
		var b = (EstadoAvisoB)game.AddComponent(typeof(EstadoAvisoB));
		// Adding the components runs their OnEnable and registers both. Disabling them unregisters
		// both again, so only SetState decides which one listens.
		a.enabled = b.enabled = false;
		Managers.Game().SetState(typeof(EstadoAvisoA));
		// A answers and switches to B during the delivery. B must not receive that same
		// notification.
		Managers.Notification().PostNotification(this, "ContinuarCombate");
		Assert.Equal(1, a.avisos);
		Assert.Equal(0, b.avisos);
		Assert.Same(b, Managers.Game().State());
		Managers.Notification().PostNotification(this, "ContinuarCombate");
		Assert.Equal(1, a.avisos);
		Assert.Equal(1, b.avisos);
	}
}
