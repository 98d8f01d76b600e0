namespace Matrox
{
	using System;
	using System.Collections;

	public class Combinatorial
	{
		/// <summary>
		/// Enumerates every ordering of the items, each as an array of the items (n items give n!
		/// arrays).
		/// </summary>
		public class Permutations : IEnumerator
		{
			private IEnumerator mOrderings;

			public Permutations(IEnumerator items)
			{
				ArrayList rest = new ArrayList();
				while(items.MoveNext())
					rest.Add(items.Current);

				ArrayList orderings = new ArrayList();
				Permute(rest, new ArrayList(), orderings);
				mOrderings = orderings.GetEnumerator();
			}

			// Each remaining item in turn follows the head, then the rest is ordered behind it.
			private static void Permute(ArrayList rest, ArrayList head, ArrayList orderings)
			{
				if(rest.Count == 0)
				{
					orderings.Add(head.ToArray());
					return;
				}
				for(int i = 0; i < rest.Count; i++)
				{
					ArrayList others = (ArrayList)rest.Clone();
					others.RemoveAt(i);
					head.Add(rest[i]);
					Permute(others, head, orderings);
					head.RemoveAt(head.Count - 1);
				}
			}

			public object Current
			{
				get { return mOrderings.Current; }
			}

			public bool MoveNext()
			{
				return mOrderings.MoveNext();
			}

			public void Reset()
			{
				mOrderings.Reset();
			}
		}
	}
}
