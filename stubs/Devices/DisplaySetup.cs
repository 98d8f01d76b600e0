// Simulates the display adapter and its driver: the driver's description of the desktop layout.
namespace Matrox.PowerDesk.Escapes
{
	using System;

	/// <summary>
	/// The outputs the desktop uses: one layout per Windows display, and the outputs driven for
	/// features outside the desktop.
	/// </summary>
	[Serializable]
	public class DisplaySetup
	{
		/// <summary>
		/// One entry per Windows display, the primary display first.
		/// </summary>
		public DisplayLayout[] oLayouts;

		/// <summary>
		/// Bit i set: output i is off the desktop and driven for features.
		/// </summary>
		public int iFeatureOutputs;

		internal DisplaySetup(byte[][] layouts, int featureOutputs)
		{
			oLayouts = new DisplayLayout[layouts.Length];
			for (int i = 0; i < layouts.Length; i++)
			{
				oLayouts[i] = new DisplayLayout();
				oLayouts[i].aiOutputSequence = new byte[] { 255, 255, 255, 255 };
				layouts[i].CopyTo(oLayouts[i].aiOutputSequence, 0);
			}
			iFeatureOutputs = featureOutputs;
		}

		/// <summary>
		/// A deep copy, so that a caller changing it changes neither the driver's nor a stored one.
		/// </summary>
		internal DisplaySetup Copy()
		{
			DisplaySetup copy = (DisplaySetup)MemberwiseClone();
			copy.oLayouts = new DisplayLayout[oLayouts.Length];
			for (int i = 0; i < oLayouts.Length; i++)
			{
				copy.oLayouts[i] = new DisplayLayout();
				copy.oLayouts[i].aiOutputSequence = (byte[])oLayouts[i].aiOutputSequence.Clone();
			}
			return copy;
		}
	}

	/// <summary>
	/// The outputs of one display, left to right; 255 marks an unused position.
	/// </summary>
	[Serializable]
	public class DisplayLayout
	{
		public byte[] aiOutputSequence;
	}
}
