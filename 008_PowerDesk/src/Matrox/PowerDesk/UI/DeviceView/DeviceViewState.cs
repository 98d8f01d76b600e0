namespace Matrox.PowerDesk.UI.DeviceView
{
	//-----------------------------------------------------------------
	// Enumeration to describe the different states HTML elements of 
	// the Matrox device view active.
	//
	internal enum DeviceViewState
	{
		/// <summary>
		/// Starts at 1, so a zero value is neither disabled nor selectable.
		/// </summary>
		Disabled	= 1,
		Selectable	= 2,
		Selected	= 3
	}
}
