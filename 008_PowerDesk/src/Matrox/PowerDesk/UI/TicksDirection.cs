namespace Matrox.PowerDesk.UI
{
	//-----------------------------------------------------------------
	// Enumeration type for refresh rate tick directions.
	//
	public enum	TicksDirection
	{
		/// <summary>
		/// Down is 0 and therefore the default value.
		/// </summary>
		Down,
		Up
	}//TicksDirection
}//namespace
