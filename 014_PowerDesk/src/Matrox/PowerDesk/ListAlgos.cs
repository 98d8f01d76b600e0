namespace Matrox.PowerDesk
{
	using System;
	using System.Collections;

	public class ListAlgos
	{
		/// <summary>
		/// Returns the items without repeats, in the order of their first occurrence. The result has
		/// the element type of the given array, so a Type[] gives a Type[].
		/// </summary>
		public static Array Unique(Array items)
		{
			ArrayList result = new ArrayList();

			foreach(object item in items)
			{
				if(!result.Contains(item))
					result.Add(item);
			}
			return result.ToArray(items.GetType().GetElementType());
		}
	}
}
