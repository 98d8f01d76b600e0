/*
 * Describes one selected display, by name or ID, together with an output index, and derives
 * related values from them. The output letter and relative position are converted through
 * IdentifierMapper and DisplayModel. Derived fields start at the sentinels -1 or '-' and are
 * filled on first read. SetInfoFromOutputNb puts them back to those sentinels, so the getters
 * compute them again.
 */
using System;
using Matrox.PowerDesk.UI;

internal partial class DisplaySelection
{
	private String				m_DisplayName					= "";					// \\.\DISPLAY<n> for instance
	private int					m_nDisplayID					= -1;					// The display number
	private int					m_arDisplayDeskRight			= -1;
	private int					m_nNextIndex					= -1;					// The index following the current one
	private int					m_OutputIndex					= -1;					// The number of the output
	private char				m_SelectedDisplayLetter			= '-';					// A-to-D
	private int					m_nNthOutput					= -1;					// The output number
	private DisplaySelection.DisplayMode		m_nDisplayMode					= DisplaySelection.DisplayMode.DisplayModeUnknown;		// Merge or not
	private	OutputIndexMap		m_displayModel					= null;					// The display model to use, may be null

	#region Constructors
	
	public DisplaySelection( int displayID, int outputIndex )
	{						
		m_nDisplayID			= displayID;			
		m_DisplayName			= @"\\.\DISPLAY" + displayID;			

		m_OutputIndex			= outputIndex;
	}
	
	/// <summary>
	/// When useRelativePosition is true, outputIndex is a position: it becomes a letter, then an
	/// output through DisplayModel, and m_nNthOutput keeps the position itself.
	/// </summary>
	public DisplaySelection( int displayID, int outputIndex, bool useRelativePosition )
	{						
		m_nDisplayID			= displayID;			
		m_DisplayName			= @"\\.\DISPLAY" + displayID;

		if (!useRelativePosition)
		{
			m_OutputIndex			= outputIndex;
		}
		else
		{
			m_nNthOutput			= outputIndex;

			char selectedDisplayLetter		= IdentifierMapper.NumberToLetter( outputIndex );
			m_OutputIndex					= GetOutputNb( selectedDisplayLetter );
		}
	}
	/// <summary>
	/// Sets only the name and output index; the ID is parsed from the name when DisplayId is first
	/// read.
	/// </summary>
	public DisplaySelection( String displayName, int outputIndex )
	{			
		m_DisplayName			= displayName;

		m_OutputIndex			= outputIndex;
	}

	/// <summary>
	/// Copies only the name and starting output index; every derived value is recomputed for the
	/// copy.
	/// </summary>
	public DisplaySelection( DisplaySelection selectedDisplayData )
	{
		m_DisplayName			= selectedDisplayData.DisplayName;

		m_OutputIndex			= selectedDisplayData.StartingOutputIndex;
	}

	#endregion // Constructors

	public String DisplayName
	{
		get
		{
			return ( m_DisplayName );
		}
	}

	public int StartingOutputIndex
	{
		get
		{
			return ( m_OutputIndex );
		}
	}

	public int DisplayId
	{
		get
		{
			if ( m_nDisplayID < 0 )
			{
				// Uses the trailing digits of the name, so \\.\DISPLAY12 gives 12. A name not
				// ending in a digit throws FormatException.
				int nStart = m_DisplayName.Length;
				while ( nStart > 0 && m_DisplayName[nStart - 1] >= '0' && m_DisplayName[nStart - 1] <= '9' )
				{
					nStart--;
				}
				m_nDisplayID = Convert.ToInt32( m_DisplayName.Substring( nStart ) );
			}
			return ( m_nDisplayID );
		}
	}

	public int NextIndex
	{
		get
		{
			// -1 means not yet computed; once set, the value is kept until SetInfoFromOutputNb
			// clears it.
			if ( m_nNextIndex < 0 )
			{
				m_nNextIndex	= CurrentIndex + 1;
			}
			return ( m_nNextIndex );
		}
	}

	public Char SelectedDisplayLetter
	{
		get
		{
			// '-' means no letter yet; the output index is turned into a position and then into a
			// letter.
			if ( m_SelectedDisplayLetter == '-' )
			{
				m_SelectedDisplayLetter = GetOutputLetter( m_OutputIndex );
			}
			return m_SelectedDisplayLetter;
		}
	}

	public int RelativePosition
	{
		get
		{
			// This can return a position from the letter path even when no relative position was
			// passed in.
			if ( m_nNthOutput == -1 )
			{
				m_nNthOutput = IdentifierMapper.LetterToNumber( SelectedDisplayLetter );
			}
			return m_nNthOutput;
		}
	}

	private char GetOutputLetter( int outputIndex)
	{
		// The model's reverse lookup gives 0 for an output it does not hold, so such outputs get
		// the letter for position 0.
		int nthOutput = DisplayModel.GetIndexForOutput( outputIndex );
		return ( IdentifierMapper.NumberToLetter( nthOutput ) );
	}

	private int GetOutputNb( Char displayLetter )
	{
		int outputIndex = IdentifierMapper.LetterToNumber( displayLetter );
		int nthOutput = -1;
		// Any failure in the lookup, such as a missing entry, is swallowed and leaves the result
		// at -1.
		try
		{
			nthOutput = DisplayModel.GetOutputForIndex( outputIndex );
		}
		catch {}
		
		return ( nthOutput );
	}

	private void SetInfoFromOutputNb( String displayName, int outputIndex )
	{
		m_DisplayName			= displayName;
		// Resets every cached value to its sentinel so the lazy getters recompute against the new
		// name and output.
		m_nDisplayID			= -1;

		m_arDisplayDeskRight		= -1;
		m_nNextIndex				= -1;

		m_OutputIndex			= outputIndex;
		m_SelectedDisplayLetter	= '-';
		m_nNthOutput			= -1;
		m_nDisplayMode			= DisplaySelection.DisplayMode.DisplayModeUnknown;
	}

	public enum DisplayMode
	{
		DisplayModeUnknown	= 0,
		DisplayModeMerge,
		DisplayModeOther
	}
}
