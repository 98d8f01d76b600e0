/*
 * Maps each attached output's position to that output's Index, and answers lookups both ways.
 * FillTables must run before either lookup, since both read the table it builds.
 */
using System;
using System.Collections;
using Matrox.PowerDesk;

public partial class OutputIndexMap
{
	private Hashtable m_arrOutputIndexPerSecondaryOutputNb;

	private void FillTables()
	{
		m_arrOutputIndexPerSecondaryOutputNb	= new Hashtable();
		int secondaryOutputNb		= 0;
		foreach ( AttachedOutput secondaryRef in m_Display.AttachedOutputs )
		{
			// Positions are counted from 0 in the order AttachedOutputs yields them, so the third
			// output gets key 2.
			m_arrOutputIndexPerSecondaryOutputNb.Add( secondaryOutputNb, secondaryRef.Index );
			++secondaryOutputNb;
		}
	}

	public int GetIndexForOutput( int outputIndex )
	{
		IDictionaryEnumerator enumerator = m_arrOutputIndexPerSecondaryOutputNb.GetEnumerator();
		int nthOutput = 0;

		// The scan does not stop at a match, so with duplicate values the last one enumerated
		// wins. If none matches, the result stays 0.
		while ( enumerator.MoveNext() )
		{
			if ( (int)enumerator.Value == outputIndex )
			{
				nthOutput = (int)enumerator.Key;
			}
		}

		return ( nthOutput );
	}

	public int GetOutputForIndex( int nthOutput )
	{
		// A missing position gives null, and unboxing it to int throws.
		return ( (int)m_arrOutputIndexPerSecondaryOutputNb[nthOutput] );
	}
}
