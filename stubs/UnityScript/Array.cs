// Stands in for UnityScript.Lang.Array (UnityScript.Lang.dll): the dynamic JavaScript-style array of UnityScript.
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : CollectionBase
	{
		public Array()
		{
		}

		public Array(IEnumerable collection)
		{
			foreach (object item in collection)
				InnerList.Add(item);
		}

		public int length
		{
			get { return InnerList.Count; }
		}

		public object this[int index]
		{
			get { return InnerList[index]; }
			set { InnerList[index] = value; }
		}

		public int Add(object value)
		{
			return InnerList.Add(value);
		}

		public int Push(object value)
		{
			InnerList.Add(value);
			return InnerList.Count;
		}

		public int push(object value)
		{
			return Push(value);
		}

		public void Remove(object obj)
		{
			InnerList.Remove(obj);
		}

		public void remove(object obj)
		{
			Remove(obj);
		}

		public Array Reverse()
		{
			InnerList.Reverse();
			return this;
		}
	}
}
