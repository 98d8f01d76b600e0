/*
 * Tints Windows Forms controls with a style back color, or restores the back color they had
 * before, optionally walking into their child controls. The first tint of a control records its
 * original color in a per-instance table, and later restores read it back from there. The
 * three-argument ApplyTint picks the color and hands it to the four-argument overload, which
 * recurses back through the three-argument one for each child. IsCloneModeActive reports whether
 * any screen's display info has chip index 8.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Matrox.PowerDesk.UI;

internal sealed class ColorTintHelper
{
	/// <summary>
	/// Maps each control to the back color it had on its first non-transparent tint. It is never
	/// overwritten, so a restore always returns that first color.
	/// </summary>
	private Hashtable m_SolleNixtyleByCtrl = new Hashtable();


	//-----------------------------------------------------------------
	// Methods 
	//-----------------------------------------------------------------


	static public bool IsCloneModeActive
	{
		get
		{
			bool bHasSecondMSTVChip = false;

			Screen[] displayScreens = Screen.AllScreens;

			MonitorInfoApi.MonitorInfoStruct displayInfo; 
			foreach ( Screen screen in displayScreens )
			{			
				displayInfo = new MonitorInfoApi.MonitorInfoStruct();
				// nSize is set to the marshaled size of the struct before it is passed by ref.
				displayInfo.nSize = (Int16) Marshal.SizeOf( displayInfo );
				if (MonitorInfoApi.GetDisplayInfo( screen.DeviceName, -1, ref displayInfo )) 
				{
					// The flag only ever goes from false to true, so one match on any screen is
					// enough.
					bHasSecondMSTVChip = bHasSecondMSTVChip || ( displayInfo.nChipIndex == 8 );
				}
			}

			return ( bHasSecondMSTVChip );
		}
	}

	public void ApplyTint( Control i_ctrl, bool i_setColorStyled, bool i_setAllChildrens )
	{
		Color theStyleColor = SystemColors.Control;

		// Validate if the default theme color fits in the system theme
		if ( i_setColorStyled )
		{
			
			// Store all predefined colors:
			ArrayList arr_colorList = new ArrayList();
			// The list holds only SystemColors.Control, so a styled call always ends up with that
			// color.
			arr_colorList.InsertRange( 0, new Color[] { SystemColors.Control } );
			

			// Calculate how far one color is from another :
			const long MAX_COLOR_DIFF = 16581375;
			// The largest squared RGB distance is 3 × 255² = 195075, which is below this start
			// value, so the first tested color always wins.
			long nColorDiff = MAX_COLOR_DIFF; 
			Color refBackColor = i_ctrl.BackColor;
			foreach( Color testedColor in arr_colorList)
			{
				long nCurrentColorDiff = ( refBackColor.R - testedColor.R ) * (refBackColor.R - testedColor.R ) 
										+ (refBackColor.G - testedColor.G ) * (refBackColor.G - testedColor.G ) 
										+ (refBackColor.B - testedColor.B ) * (refBackColor.B - testedColor.B );
				
				if( nColorDiff > nCurrentColorDiff )
				{
					nColorDiff = nCurrentColorDiff;
					theStyleColor = testedColor;
				}
			}
		}

		this.ApplyTint( i_ctrl, i_setColorStyled, theStyleColor, i_setAllChildrens );
	}

	public void ApplyTint( Control i_ctrl, bool i_setColorStyled, Color i_backColor, bool i_setAllChildrens )
	{
		// Transparent controls keep their color and are not recorded, but their children are still
		// visited below.
		if( i_ctrl.BackColor != Color.Transparent )
		{
			if( m_SolleNixtyleByCtrl.ContainsKey(i_ctrl) == false )
			{
				m_SolleNixtyleByCtrl[i_ctrl] = i_ctrl.BackColor;
			}

			if( true == i_setColorStyled )
			{
				i_ctrl.BackColor = i_backColor;
			}
			else
			{
				i_ctrl.BackColor = (Color) m_SolleNixtyleByCtrl[i_ctrl];
			}
		}

		if ( true == i_setAllChildrens )
		{
			foreach ( Control childrenCtrl in i_ctrl.Controls )
			{
				// Each child goes through the three-argument overload, so its color is chosen from
				// the child's own back color.
				ApplyTint( childrenCtrl, i_setColorStyled, i_setAllChildrens );
			}
		}
	}
}
