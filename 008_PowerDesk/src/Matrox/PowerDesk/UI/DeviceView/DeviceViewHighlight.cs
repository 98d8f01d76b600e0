namespace Matrox.PowerDesk.UI.DeviceView
{
	//-----------------------------------------------------------------
	// Enumeration to describe the different highlighting states of 
	// the Matrox device view selectable HTML elements.
	//
	internal enum DeviceViewHighlight
	{
		/// <summary>
		/// Numbering starts at 1, so a zeroed field matches no member.
		/// </summary>
		None		= 1,
		Dim			= 2,
		Bright		= 3
	}
}
