// Stands in for UnityScript.Lang.UnityRuntimeServices (UnityScript.Lang.dll): the enumeration of UnityScript's
// for-in loops, where assigning the loop variable writes the new value back into a list.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj)
		{
			if (obj == null)
				return new object[0].GetEnumerator();
			if (obj is IEnumerator)
				return (IEnumerator)obj;
			if (obj is IList)
				return new ListUpdateableEnumerator((IList)obj);
			return ((IEnumerable)obj).GetEnumerator();
		}

		public static void Update(IEnumerator e, object newValue)
		{
			ListUpdateableEnumerator lista = e as ListUpdateableEnumerator;
			if (lista != null)
				lista.Update(newValue);
		}

		// Walks a list by index, so the list may grow or change while it is walked, as in UnityScript.
		private class ListUpdateableEnumerator : IEnumerator
		{
			private readonly IList _list;
			private int _current = -1;

			public ListUpdateableEnumerator(IList list)
			{
				_list = list;
			}

			public object Current
			{
				get { return _list[_current]; }
			}

			public bool MoveNext()
			{
				_current++;
				return _current < _list.Count;
			}

			public void Reset()
			{
				_current = -1;
			}

			public void Update(object newValue)
			{
				_list[_current] = newValue;
			}
		}
	}
}
