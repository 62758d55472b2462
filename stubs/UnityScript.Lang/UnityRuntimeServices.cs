// Stands in for UnityScript.Lang.UnityRuntimeServices: for-in loops whose loop variable is written back to the list.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// A list gets an index-based enumerator, so a write-back through Update does not break the loop.
		public static IEnumerator GetEnumerator(object obj)
		{
			IList list = obj as IList;
			if (list != null) return new ListUpdateableEnumerator(list);
			return ((IEnumerable)obj).GetEnumerator();
		}

		public static void Update(IEnumerator e, object newValue)
		{
			ListUpdateableEnumerator listEnumerator = e as ListUpdateableEnumerator;
			if (listEnumerator != null) listEnumerator.Update(newValue);
		}

		class ListUpdateableEnumerator : IEnumerator
		{
			IList list;
			int current = -1;

			public ListUpdateableEnumerator(IList list)
			{
				this.list = list;
			}

			public object Current { get { return list[current]; } }

			public bool MoveNext()
			{
				current++;
				return current < list.Count;
			}

			public void Reset()
			{
				current = -1;
			}

			public void Update(object newValue)
			{
				if (!Equals(list[current], newValue)) list[current] = newValue;
			}
		}
	}
}
