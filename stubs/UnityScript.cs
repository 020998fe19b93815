// Stand-in for the UnityScript runtime's UnityScript.Lang.Array.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	/// <summary>A list of objects, as UnityScript's Array.</summary>
	public class Array
	{
		private readonly List<object> items;

		public Array() { items = new List<object>(); }

		public Array(params object[] values) { items = new List<object>(values); }

		/// <summary>A copy of the elements of a .NET array.</summary>
		public static implicit operator Array(System.Array values)
		{
			Array array = new Array();
			foreach (object value in values) array.items.Add(value);
			return array;
		}

		public int length { get { return items.Count; } }

		public object this[int index] { get { return items[index]; } set { items[index] = value; } }

		/// <summary>Appends the values and returns the new length.</summary>
		public int push(object value, params object[] more)
		{
			items.Add(value);
			items.AddRange(more);
			return items.Count;
		}

		/// <summary>Removes count elements from start, inserts the items there, and returns the removed ones.</summary>
		public Array splice(int start, int count, params object[] insert)
		{
			Array removed = new Array(items.GetRange(start, count).ToArray());
			items.RemoveRange(start, count);
			items.InsertRange(start, insert);
			return removed;
		}

		public override string ToString() { return string.Join(",", items); }
	}
}
