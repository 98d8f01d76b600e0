namespace Matrox.PowerDesk.UI
{
	//-----------------------------------------------------------------
	// Enumeration type for identification position.
	public enum	IdentificationPosition
	{
		/// <summary>
		/// UpperLeft is 0 and therefore the default value.
		/// </summary>
		UpperLeft,
		Center
	}//IdentificationPosition
}//namespace
