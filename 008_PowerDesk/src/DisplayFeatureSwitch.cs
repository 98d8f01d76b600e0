/*
 * Reads and switches a display feature through NativeDisplayApi info and update calls.
 * IsFeatureEnabled asks whether selection color is controlled. On OS version 5.1 or later, it also
 * requires the color-impact info to be 0 or 1. SetFeatureEnabled returns early when the current
 * state already matches. Otherwise it sends the support command, and when enabling on 5.1 or later
 * it also sends the turn-off-color-impact command with 0.
 */
using System;
using Microsoft.Win32;

internal sealed class DisplayFeatureSwitch
{
	private const int c_InfoSelectionColorControlled		= 74;
	private const int c_InfoColorImpact						= 8202;
	private const int c_CommandSupportSelectionColor		= 75;
	private const int c_CommandTurnOffColorImpact			= 8203;
	private const int c_UpdateSettingsInitAndPlugAndPlay	= 3;

	//-----------------------------------------------------------------
	// Methods 
	//-----------------------------------------------------------------

	static public bool IsFeatureEnabled
	{
		get
		{
			bool isSupported = false;
			NativeDisplayApi.LDevGetInfo(
				c_InfoSelectionColorControlled,
				0,
				ref isSupported, 0);

			if (isSupported)
			{
				System.Version excludedVersion = new System.Version("5.1");
				if (Environment.OSVersion.Version >= excludedVersion)
				{
					int impactMode = 0;
					NativeDisplayApi.LDevGetInfo(c_InfoColorImpact, 0, ref impactMode, 0);
					// For example, an impact mode of 2 turns an otherwise supported result into
					// false.
					isSupported = (impactMode <= 1);
				}

			}
			return ( isSupported );
		}
	}

	static public void SetFeatureEnabled( bool doActivate )
	{
		// This check makes the native info calls again, so every set first re-queries the current
		// state.
		if (doActivate == IsFeatureEnabled)
		{
			return;
		}

		NativeDisplayApi.LDevUpdateSettings(c_CommandSupportSelectionColor, doActivate, IntPtr.Zero,
			c_UpdateSettingsInitAndPlugAndPlay);

		if (doActivate)
		{
			System.Version excludedVersion = new System.Version("5.1");
			if (Environment.OSVersion.Version.CompareTo(excludedVersion) >= 0)
			{
				NativeDisplayApi.LDevUpdateSettings(c_CommandTurnOffColorImpact, 0, IntPtr.Zero,
					c_UpdateSettingsInitAndPlugAndPlay);
			}

		}
	}
}
