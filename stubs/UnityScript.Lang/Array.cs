// Stands in for UnityScript.Lang.Array: UnityScript's dynamic array; each element stays boxed in its own type.
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : CollectionBase
	{
		public Array()
		{
		}

		public Array(params object[] items)
		{
			foreach (object item in items) InnerList.Add(item);
		}

		// Copies the elements (new Array(int[]) holds the ints, not the array).
		public Array(IEnumerable items)
		{
			foreach (object item in items) InnerList.Add(item);
		}

		public static implicit operator Array(System.Array array)
		{
			return new Array((IEnumerable)array);
		}

		public object this[int index]
		{
			get { return InnerList[index]; }
			set { InnerList[index] = value; }
		}

		public int length { get { return InnerList.Count; } }

		public int Add(object value)
		{
			return InnerList.Add(value);
		}

		public int Push(object value)
		{
			InnerList.Add(value);
			return InnerList.Count;
		}
	}
}
