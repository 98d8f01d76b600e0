namespace Matrox.PowerDesk.UI.DeviceView
{
	//-----------------------------------------------------------------
	// Enumeration type for device view style options.
	//
	internal enum DeviceViewStyle
	{
		/// <summary>
		/// Starts at 1, so 0 matches no style.
		/// </summary>
		ShowOutputs	= 1,
		ShowDisplays = 2
	}
}//namespace
