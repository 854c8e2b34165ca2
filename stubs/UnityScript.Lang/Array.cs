// Small working replacement for UnityScript.Lang.Array (no package serves UnityScript.Lang): the
// growable list of UnityScript, with only the members the game scripts call.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly List<object> items;

		public Array()
		{
			items = new List<object>();
		}

		public Array(params object[] items)
		{
			this.items = new List<object>(items);
		}

		public object this[int index]
		{
			get => items[index];
			set => items[index] = value;
		}

		public int length => items.Count;

		public void push(object value) => items.Add(value);

		public void Push(object value) => items.Add(value);

		public void clear() => items.Clear();

		public void RemoveAt(int index) => items.RemoveAt(index);

		public IEnumerator GetEnumerator() => new Enumerator(this);

		/// <summary>Walks the array by index, so that UnityRuntimeServices.Update can write the current
		/// element back.</summary>
		internal class Enumerator : IEnumerator
		{
			readonly Array array;

			int index = -1;

			public Enumerator(Array array)
			{
				this.array = array;
			}

			public object Current => array[index];

			public bool MoveNext() => ++index < array.length;

			public void Reset() => index = -1;

			internal void Set(object value) => array[index] = value;
		}
	}
}
