namespace Matrox.PowerDesk.UI
{
	//-----------------------------------------------------------------
	// Enumeration describing the different desktop usage modes (the ones linked to commands).
	// Not all desktop usage modes must appear here.
	//
	internal enum DesktopUsageMode
	{		
		/// <summary>
		/// Values start at 1, so a default of 0 names no mode.
		/// </summary>
		SingleNoFeature=1,
		SingleFeatureOnSecond=2,
		MultiDisplay=3,
		MultiDisplayFeatureOnThird=4,
		Merge2 = 5,
		Merge2FeatureOnThird = 6,
		Merge3 = 7,
		Clone = 8
	}
}
