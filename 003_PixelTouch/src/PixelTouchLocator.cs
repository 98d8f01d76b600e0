using System;
using System.Drawing;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Features;

/// <summary>
/// Locates the PixelTouch instance for a desktop position.
/// </summary>
internal class PixelTouchLocator
{
	/// <summary>
	/// Retrieve the appropriate instance of PixelTouch.
	/// </summary>
	/// <param name="point">Cursor position on the desktop.</param>
	public static IPixelTouch FindPixelTouchAt(Point point)
	{
		IPixelTouch oPixelTouch = null;

		try
		{
			//
			// Look up the attached output corresponding to the cursor position.
			//
			Matrox.PowerDesk.Devices.IAttachedOutput oOutput = Matrox.PowerDesk.Devices.AttachedOutput.FromPoint(point);

			//
			// Determine if PixelTouch is available on this attached output.
			//
			if (Matrox.PowerDesk.Features.PixelTouch.IsOutputValid(oOutput))
			{
				// PixelTouch is available on this attached output.

				// Retrieve the interface to the feature for this attached output.
				oPixelTouch = Matrox.PowerDesk.Features.PixelTouchSingleton.GetInstance(oOutput);
			}
			else
			{
				//
				// Only one attached output in the system is allowed to support PixelTouch.
				//

				// This will be the attached output found in the system.
				Matrox.PowerDesk.Devices.IAttachedOutput oValidOutput = null;

				// Find the attached output in the system which supports PixelTouch
				foreach (Matrox.PowerDesk.Devices.IPowerDeskCompatibleAdapter oAdapter in Matrox.PowerDesk.Devices.PowerDeskCompatibleAdapter.All)
				{
					foreach (Matrox.PowerDesk.Devices.IAttachedOutput oTempOutput in oAdapter.AttachedOutputs)
					{
						if (Matrox.PowerDesk.Features.PixelTouch.IsOutputValid(oTempOutput))
						{
							// The fallback only accepts a single valid output system-wide; a
							// second one clears the choice so null is returned.
							if (null == oValidOutput)
								oValidOutput = oTempOutput;
							else
							{
								// No valid output found.
								oValidOutput = null;
								// This break leaves only the inner loop; a third valid output on a
								// later adapter would be picked again as the sole one.
								break;
							}
						}
					}
				}

				// If a valid attached output was found.
				if (null != oValidOutput)
				{
					// Retrieve the interface to the feature of the valid attached output found.
					oPixelTouch = Matrox.PowerDesk.Features.PixelTouchSingleton.GetInstance(oValidOutput);
				}
			}
		}
		catch (Exception e)
		{
			// Any failure during lookup is logged and reported to callers as null, the same as no
			// valid output.
			Log.WriteException(e);
		}

		return oPixelTouch;
	}
}
