using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Centro de notificaciones: cada observador se registra para un nombre de notificacion
// y al publicarse se llama a su metodo publico sin parametros de ese mismo nombre
public class NotificationCenter : MonoBehaviour
{
	private Dictionary<string, List<Component>> _observadores = new Dictionary<string, List<Component>>();

	public void AddObserver(Component observer, string name)
	{
		if (!_observadores.ContainsKey(name))
			_observadores[name] = new List<Component>();

		// A component registered twice is still called only once per post.
		if (!_observadores[name].Contains(observer))
			_observadores[name].Add(observer);
	}

	public void RemoveObserver(Component observer, string name)
	{
		// Unknown names are ignored, and an emptied list stays in the dictionary.
		if (_observadores.ContainsKey(name))
			_observadores[name].Remove(observer);
	}

	public void PostNotification(object sender, string name)
	{
		if (!_observadores.ContainsKey(name))
			return;

		// Los estados se registran y se borran en OnEnable/OnDisable mientras se reparte la notificacion:
		// solo la reciben los que estaban registrados al publicarla y lo siguen estando
		foreach (Component observer in _observadores[name].ToArray()) {
			// The observer needs a public parameterless method named exactly like the
			// notification. Exceptions it throws reach the poster unwrapped.
			if (_observadores[name].Contains(observer))
				observer.GetType().GetMethod(name, Type.EmptyTypes).Invoke(observer, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
