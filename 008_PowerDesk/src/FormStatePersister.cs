using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Security.Permissions;

using Microsoft.Win32;

using Matrox.PowerDesk;

// 
// So what it does:
// Whenever a form closes, it will save the form position and state into the registry
// Whenever a form loads, it will check the registry and try to set the the form position and state
// 
internal sealed partial class FormStatePersister
{
	//-----------------------------------------------------------------
	// Members 
	//-----------------------------------------------------------------

	private const String c_FormStateRegistryValue	= "FormState";
	private const String c_FormBoundsRegistryValue	= "Bounds";
	private const String c_FormDisplayRegistryValue	= "Display";
   
	private String		m_RegistrySubKey;
	private Form		m_Form;
	/// <summary>
	/// Holds only Normal-state bounds, so maximizing or minimizing keeps the last normal position.
	/// </summary>
	private Rectangle	m_DesktopBounds;
	private FormWindowState 
						m_FormState;
    
	//-----------------------------------------------------------------
	// Constructors - Destructor - Cleanup - Disposal 
	//-----------------------------------------------------------------

	public FormStatePersister( Form form, String registrySubKey )
	{
		// Preconditions: form and registrySubKey must be non-null, and the subkey must be
		// non-empty.
		if (form == null)
		{
			throw new System.ArgumentNullException("form");
		}

		if (registrySubKey == null)
		{
			throw new System.ArgumentNullException("registrySubKey");
		}

		if (registrySubKey.Length <= 0)
		{
			throw new System.ArgumentOutOfRangeException("registrySubKey", registrySubKey.Length, "String must contain a meaningful registry path" );
		}

		m_Form = form;
		m_RegistrySubKey = registrySubKey;

		// Handlers are attached here, so the persister must exist before the form's Load fires for
		// the restore to run.
		m_Form.Closing		+= new System.ComponentModel.CancelEventHandler( OnFormClosing );
		m_Form.LocationChanged += new System.EventHandler( OnFormLocationChanged );
		m_Form.SizeChanged	+= new System.EventHandler( OnFormSizeChanged );
		
		m_Form.Load			+= new System.EventHandler( OnFormLoad );
	}

	//-----------------------------------------------------------------
	// Event handling
	//-----------------------------------------------------------------

	private void OnFormLoad (object sender, System.EventArgs ea)
	{
		bool formRestored = false;
		// Read-only open. A missing key yields null, and the form keeps its own bounds.
		RegistryKey adapterKey = Registry.CurrentUser.OpenSubKey (m_RegistrySubKey);
		if (adapterKey != null)
		{
			string[] valueNames = adapterKey.GetValueNames();
			// All three values must be present. If any is missing, nothing is restored.
			if (Array.IndexOf(valueNames, c_FormStateRegistryValue) != -1 && 
				Array.IndexOf (valueNames, c_FormBoundsRegistryValue) != -1 &&
				Array.IndexOf (valueNames, c_FormDisplayRegistryValue) != -1)
			{
				// Set before the try. Any exception resets it, so a partly read state is never
				// applied.
				formRestored = true;
				try
				{
					// set the form state
					m_FormState = (FormWindowState)adapterKey.GetValue (c_FormStateRegistryValue);
					// set the form position and size
					byte[] formBounds = (byte[])adapterKey.GetValue (c_FormBoundsRegistryValue);
					MemoryStream memoryStream = new MemoryStream(formBounds);
					BinaryFormatter boundsFormatter = new BinaryFormatter();
					// Any type other than Rectangle in the stored bytes throws. The exception is
					// caught below and the form falls back to its own bounds.
					boundsFormatter.Binder = new RectangleOnlyBinder();

					Rectangle desktopBoundsFromDisplayOFF = (Rectangle)boundsFormatter.Deserialize (memoryStream);
					// verify that the display still exists and is still attached to the desktop
					String savedDisplayDeviceName = (String)adapterKey.GetValue (c_FormDisplayRegistryValue);
					ScreenLocator savedDisplayRef;
					DesktopManagementPage savedDisplayDevice;
					// An unknown or detached display falls back to the main display.
					if ((ScreenLocator.TryDeviceName (savedDisplayDeviceName, out savedDisplayRef)) && savedDisplayRef.AttachedToDesktop)
					{
						savedDisplayDevice = DisplayProvider.GetByReference (savedDisplayRef);
					}
					else
					{
						savedDisplayDevice = DisplayProvider.GetMain ();
					}

					// The saved rectangle is relative to the display's Area origin. For example,
					// (100,50) on a display whose Area starts at (1920,0) becomes (2020,50).
					BoundsMapping restoredDisplayOFFDesktopBounds = BoundsMapping.FromDisplayBounds (savedDisplayDevice, desktopBoundsFromDisplayOFF);
					
					Rectangle restoredDisplayOFFDesktopRect = restoredDisplayOFFDesktopBounds.GetAbsoluteBounds ();

					DesktopManagementPage currentDisplayDevice = DisplayProvider.GetMain ();


					// The offset comes from the main display's Area-to-WorkArea gap. For example,
					// Area.Top 0 and WorkArea.Top 30 move the rectangle up by 30.
					Rectangle currentDisplayWorkingArea = savedDisplayDevice.WorkArea;
					
					// Compute the formar rect ratio into the workarea !
					currentDisplayWorkingArea.Offset (currentDisplayDevice.Area.Left - currentDisplayDevice.WorkArea.Left,
													  currentDisplayDevice.Area.Top - currentDisplayDevice.WorkArea.Top);

					AdjustsRect (ref restoredDisplayOFFDesktopRect, currentDisplayWorkingArea);		
					m_DesktopBounds = restoredDisplayOFFDesktopRect;
				}
				catch (Exception ex)
				{
					ErrorLogger.LogException (ex);
					formRestored = false;
				}
			}
			adapterKey.Close();
		}

		if (formRestored)
		{
			// Bounds are applied before the state, so the saved state is set on top of the saved
			// bounds.
			m_Form.DesktopBounds = m_DesktopBounds;
			m_Form.WindowState = m_FormState;
		}
		else
		{
			// With no restore, the form's current values become the baseline.
			m_FormState = m_Form.WindowState;
			m_DesktopBounds = m_Form.DesktopBounds;
		}

	}

	private void OnFormLocationChanged( object sender, System.EventArgs ea )
	{
		// save the new position and the window state if the window pos has changed
		m_FormState = m_Form.WindowState;
		// Bounds are only captured in Normal state, so a maximized or minimized window never
		// replaces the stored normal bounds.
		if (m_FormState == FormWindowState.Normal)
		{
			m_DesktopBounds = m_Form.DesktopBounds;
		}
	}

	private void OnFormSizeChanged( object sender, System.EventArgs ea )
	{
		// save the new position and the window state if the window size 
        // has changed
        m_FormState = m_Form.WindowState;
		if (m_FormState == FormWindowState.Normal)
		{
			m_DesktopBounds = m_Form.DesktopBounds;
		}
	}

	//-----------------------------------------------------------------
	// Methods 
	//-----------------------------------------------------------------
	private class BoundsMapping 
	{
		private DesktopManagementPage m_Display;
		private Rectangle m_ScreenRect;
		private Rectangle m_DisplayRect;

		static public BoundsMapping FromScreenBounds (Rectangle screenRect)
		{
			DesktopManagementPage fromMatch = DisplayProvider.GetMain ();

			BoundsMapping desktopBounds = new BoundsMapping();
			desktopBounds.m_ScreenRect = screenRect;
			
			// Make a 'translation' in order to get the working area in the same coordinate system as the
			// screenRect.
			Rectangle adjustedScreenRect = screenRect;
			// Shifted by the main display's work-area inset before the best-match lookup.
			adjustedScreenRect.Offset(fromMatch.WorkArea.Left - fromMatch.Area.Left, fromMatch.WorkArea.Top - fromMatch.Area.Top);
			
			desktopBounds.m_Display = DisplayProvider.GetBestMatch( adjustedScreenRect );
			desktopBounds.m_DisplayRect = desktopBounds.m_ScreenRect;
			
			// Finally, transform the screen rect into desktop bounds.
			desktopBounds.m_DisplayRect.Offset(-desktopBounds.m_Display.Area.Left, -desktopBounds.m_Display.Area.Top); // This is now the desktop bounds.
			
			return desktopBounds;
		}

		static public BoundsMapping FromDisplayBounds (DesktopManagementPage display, Rectangle screenRect)
		{
			if (null == display)
			{
				throw new ArgumentNullException("display");
			}

			BoundsMapping desktopBounds = new BoundsMapping();
			desktopBounds.m_Display = display;
			desktopBounds.m_DisplayRect = screenRect;
			desktopBounds.m_ScreenRect = screenRect;
			// Inverse of FromScreenBounds: the display origin is added back to get absolute
			// bounds.
			desktopBounds.m_ScreenRect.Offset (display.Area.Location);
			return desktopBounds;
		}
		
		public DesktopManagementPage Display
		{
			get
			{
				return m_Display;
			}
		}
		
		public Rectangle DisplayRect
		{
			get
			{
				return m_DisplayRect;
			}
		}
		
		public Rectangle GetAbsoluteBounds()
		{
			return m_ScreenRect;
		}
	}

	/// <summary>
	/// Only Rectangle may be deserialized. Any other type name throws, and the assembly name is not
	/// checked.
	/// </summary>
	private sealed class RectangleOnlyBinder : SerializationBinder
	{
		public override Type BindToType( string assemblyName, string typeName )
		{
			if ( typeName == typeof(Rectangle).FullName )
			{
				return typeof(Rectangle);
			}

			throw new SerializationException( "Unexpected type in saved form bounds: " + typeName );
		}
	}

	#region Utils
	/// <summary>
	/// Moves, then shrinks, formRect into workArea. With work area (0,0,1000,800) and form
	/// (900,700,300,200), X becomes 700 and Y becomes 600, giving (700,600,300,200).
	/// </summary>
	private void AdjustsRect( ref Rectangle formRect, Rectangle workArea )
	{

		// It's a very simply algorithm : if all the formRect doesn't fit in the 
		// current working area just try to move the form.

		if ( 
			( workArea.Width < formRect.Width ) 
			||
			(workArea.Height < formRect.Height) 
			||
			( false == workArea.Contains( formRect ) )   
			)
		{

			// newLocation is shared, so the X shift from the first step is kept when Y is set.
			Point newLocation	= formRect.Location;
			
			if ( formRect.Right > workArea.Right )
			{
				newLocation.X = Math.Max( workArea.Left, formRect.Left - (formRect.Right - workArea.Right) );			
				formRect.Location = newLocation;
			}

			if ( formRect.Bottom > workArea.Bottom )
			{
				newLocation.Y		= Math.Max( workArea.Top, formRect.Top - (formRect.Bottom - workArea.Bottom) );
				formRect.Location	= newLocation;
			}

			// Now, recover the case where the form doesn't fit on the screen :

			newLocation.X = Math.Max( formRect.Left, workArea.Left );
			newLocation.Y = Math.Max( formRect.Top,  workArea.Top );

			formRect.Location = newLocation;

			// Size is clamped only after the move. For example, a width of 1200 in a 1000-wide
			// area lands at Left 0 with width 1000.
			formRect.Width = Math.Min( formRect.Width, workArea.Width );
			formRect.Height = Math.Min( formRect.Height, workArea.Height );

		}

	}

	#endregion
}
