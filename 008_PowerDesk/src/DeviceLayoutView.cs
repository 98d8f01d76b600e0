/*
 * Draws items such as desktop pages, attached outputs and outputs as scaled device pictures on a
 * Windows Forms panel, and lets the user hover over them and click them. Rebuild refills
 * m_workspaceItems, a table keyed by each target object. UpdateWorkspaceItemLayout then gives
 * every item a rectangle inside one of up to three groups, placed side by side or stacked.
 * UpdateWorkspaceBitmap renders all items into an offscreen bitmap, which OnPanelPaint only copies
 * to the screen. Highlight, selectable and suspend state live on the items and fields, so a change
 * appears only after the bitmap is redrawn. Mouse move stores the pointer position and sets the
 * cursor, and click reuses that stored point to pick an item.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;

using Matrox.PowerDesk.Utilities;
using Matrox.PowerDesk.Hardware;
using Matrox.PowerDesk.UI.Controls;
using Matrox.PowerDesk.UI.DeviceView;

internal partial class DeviceLayoutView : IDisposable
{
	/// <summary>
	/// Handler signatures for the events below; each On... method wraps its argument in the
	/// matching EventArgs type and invokes the event only when a subscriber exists.
	/// </summary>
	public delegate void SelectionChangedHandler(object sender, SelectionChangedEventArgs e);
	public delegate void OutputSelectedHandler(object sender, OutputEventArgs e);
	public delegate void DisplaySelectedHandler(object sender, DisplayEventArgs e);
	public delegate void AttachedOutputSelectedHandler(object sender, AttachedOutputEventArgs e);
	public delegate void ChangedHandler(object sender, EventArgs e);

	/// <summary>
	/// Carries the Output passed to OnOutputSelected to OutputSelected handlers; the reference is
	/// stored as given, null included.
	/// </summary>
	public class OutputEventArgs : EventArgs
	{
		private Output m_output;

		public Output Output
		{
			get
			{
				return m_output;
			}
		}

		public OutputEventArgs(Output output)
		{
			m_output = output;
		}
	}

	public class AttachedOutputEventArgs : EventArgs
	{
		private AttachedOutput m_attachedOutput;

		public AttachedOutput AttachedOutput
		{
			get
			{
				return m_attachedOutput;
			}
		}

		public AttachedOutputEventArgs(AttachedOutput attachedOutput)
		{
			m_attachedOutput = attachedOutput;
		}
	}

	public partial class DisplayEventArgs : EventArgs
	{
		public DesktopManagementPage Display
		{
			get
			{
				return m_display;
			}
		}

		public DisplayEventArgs(DesktopManagementPage display)
		{
			m_display = display;
		}
	}

	/// <summary>
	/// Pairs a device picture with its highlight overlay. UpdateWorkspaceBitmap reads the overlay
	/// using the device picture's width and height as its source rectangle.
	/// </summary>
	private class Display
	{
		public Image device = null;
		public Image highlightLayer = null;

		public Display(Image device, Image highlightLayer)
		{
			// Both images are required, so SetupImages fails here, not at draw time, when either
			// one is null.
			if (device == null)
			{
				throw new ArgumentNullException("device");
			}
			if (highlightLayer == null)
			{
				throw new ArgumentNullException("highlightLayer");
			}
			this.device = device;
			this.highlightLayer = highlightLayer;
		}
	}

	/// <summary>
	/// One drawable entry, stored in m_workspaceItems under its target object; bounds is in panel
	/// client coordinates and is rewritten by every layout pass.
	/// </summary>
	private class DisplayItem
	{
		public object target;
		public DisplayItem parent;
		public ArrayList children;
		public ArrayList links;

		public Rectangle bounds;
		public Display images;
		/// <summary>
		/// state is the base draw mode, but UpdateWorkspaceBitmap draws the item as Disabled
		/// whenever enabled is false or CanSelect rejects it.
		/// </summary>
		public DeviceViewState state;
		public DeviceViewHighlight highlight;
		public bool enabled;
	}

	/// <summary>
	/// Image cache shared by every view: SetupImages loads each entry only while it is null, and
	/// ReleaseImages nulls them so that the next SetupImages loads them again from the assembly
	/// resources.
	/// </summary>
	static Image m_textureOutputImage = null;
	static Display m_cardHighlightLayer = null;
	static Display m_desktopHighlightLayer = null;
	static Display m_singleHighlightLayer = null;
	static Display m_multipleHighlightLayer = null;
	static Display m_mvoHighlightLayer = null;
	static Display m_dviHighlightLayer = null;
	static Display m_outputHighlightLayer = null;

	/// <summary>
	/// Per-instance references to the shared images above; ReleaseImages does not clear these, so
	/// an existing view keeps drawing with the images it already holds.
	/// </summary>
	Image m_textureOutputBackground;
	Display m_cardHighlightLayers = null;
	Display m_displayHighlightLayers = null;
	Display m_desktopHighlightLayers = null;
	Display m_channelHighlightLayers = null;
	Display m_mvoHighlightLayers = null;
	Display m_dviHighlightLayers = null;
	Display m_outputHighlightLayers = null;

	DeviceViewStyle m_style = null;

	Panel m_panel = null;
	bool m_allowDrag = false;
	bool m_allowSelect = false;
	bool m_showLabels = false;
	bool m_showPrimaryPanel = false;
	bool m_showSecondaryPanel = false;
	bool m_showTertiaryPanel = false;

	Output[] m_physicalOutputs = null;
	AttachedOutput[] m_attachedOutputs = null;

	/// <summary>
	/// Maps each target object to its DisplayItem; the public lookup methods find entries through
	/// the target's Equals and GetHashCode.
	/// </summary>
	Hashtable m_workspaceItems = new Hashtable();
	DisplayItem m_selectedItem = null;
	/// <summary>
	/// Offscreen rendering of the whole workspace, recreated at panel client size by each
	/// UpdateWorkspaceBitmap and copied to the screen by OnPanelPaint.
	/// </summary>
	Bitmap m_workspaceBitmap = null;
	/// <summary>
	/// Last pointer position in panel client coordinates, written by OnPanelMouseMove and read by
	/// OnPanelClick.
	/// </summary>
	Point m_mousePosition = new Point();

	/// <summary>
	/// While true, UpdateWorkspaceBitmap returns without drawing; BeginUpdate sets it and EndUpdate
	/// clears it.
	/// </summary>
	bool m_suspendPainting = false;

	public event SelectionChangedHandler SelectionChanged;
	public event OutputSelectedHandler OutputSelected;
	public event DisplaySelectedHandler DisplaySelected;
	public event AttachedOutputSelectedHandler AttachedOutputSelected;
	public event ChangedHandler Changed;

	~DeviceLayoutView()
	{
		DisplayEvents.HardwareChanged -= new EventHandler(this.OnHardwareChange);
	}

	/// <summary>
	/// Unsubscribes from the static HardwareChanged event, which would otherwise keep this view
	/// reachable and rebuilding. A new delegate removes the old one because delegates compare equal
	/// by target and method. SuppressFinalize skips the finalizer, which would only repeat the same
	/// removal.
	/// </summary>
	public void Dispose()
	{
		DisplayEvents.HardwareChanged -= new EventHandler(this.OnHardwareChange);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// A ComponentException from Rebuild is logged and swallowed, leaving the view in whatever
	/// state Rebuild reached; any other exception propagates to the code raising the event.
	/// </summary>
	void OnHardwareChange(object sender, EventArgs e)
	{
		try
		{
			Rebuild();
		}
		catch (ComponentException ee)
		{
			ErrorLogger.Report(ee);
		}
	}

	/// <summary>
	/// Drops the panel reference only when the disposed control is the panel in use, so later
	/// Rebuild, layout and bitmap calls return early instead of touching a disposed control.
	/// </summary>
	void OnPanelDispose(object sender, EventArgs e)
	{
		if (sender == m_panel)
			m_panel = null;
	}

	public void Rebuild()
	{
		if (m_panel == null)
			return;

		// The old selection is kept so it can be restored after the table is refilled; matching is
		// by target key, and a target that is no longer present leaves nothing selected.
		DisplayItem selectedItem = m_selectedItem;
		m_workspaceItems.Clear();
		m_selectedItem = null;			
		UpdateWorkspaceItems();
		UpdateWorkspaceItemLayout();
		if ((selectedItem != null) && (m_workspaceItems.ContainsKey(selectedItem.target)))
		{
			ChangeSelectedItem((DisplayItem)(m_workspaceItems[selectedItem.target]));
		}
		// Changed fires before the bitmap is redrawn, so handlers see the new items and layout
		// while the screen still shows the old picture until the Invalidate below.
		OnChanged(this, new EventArgs());

		// Passing false avoids a synchronous Refresh; Invalidate queues a single repaint instead.
		// While painting is suspended the bitmap is not rebuilt, so that repaint shows the older
		// bitmap.
		UpdateWorkspaceBitmap(false);
		m_panel.Invalidate();
	}

	protected void OnOutputSelected(Output output)
	{
		if (OutputSelected != null)
		{
			OutputSelected(this, new OutputEventArgs(output));
		}
	}

	protected void OnAttachedOutputSelected(AttachedOutput attachedOutput)
	{
		if (AttachedOutputSelected != null)
		{
			AttachedOutputSelected(this, new AttachedOutputEventArgs(attachedOutput));
		}
	}

	protected void OnDisplaySelected(DesktopManagementPage display)
	{
		if (DisplaySelected != null)
		{
			DisplaySelected(this, new DisplayEventArgs(display));
		}
	}

	protected void OnChanged(object sender, EventArgs e)
	{
		if (Changed != null)
		{
			Changed(this, e);
		}
	}

	/// <summary>
	/// Suspension is a single flag, not a counter: one EndUpdate resumes painting however many
	/// BeginUpdate calls came before it.
	/// </summary>
	public void BeginUpdate()
	{
		m_suspendPainting = true;
	}

	public void EndUpdate()
	{
		// Redraws only if painting was suspended, so an unmatched EndUpdate does nothing;
		// highlight, selectable and layout changes made during the suspension all appear in this
		// one redraw.
		bool needRepainting = m_suspendPainting;
		m_suspendPainting = false;
		if (needRepainting)
		{
			UpdateWorkspaceBitmap(true);
		}
	}

	public bool AllowDrag
	{
		get
		{
			return m_allowDrag;
		}

		set
		{
			m_allowDrag = value;
		}
	}

	public bool AllowSelect
	{
		get
		{
			return m_allowSelect;
		}

		set
		{
			m_allowSelect = value;
		}
	}

	public bool ShowLabels
	{
		get
		{
			return m_showLabels;
		}

		set
		{
			m_showLabels = value;
		}
	}

	public bool ShowPrimaryPanel
	{
		get
		{
			return m_showPrimaryPanel;
		}

		set
		{
			// Changing which groups are visible splits the panel differently, so layout runs
			// before the redraw; while painting is suspended the new layout still applies and only
			// the redraw waits.
			m_showPrimaryPanel = value;
			UpdateWorkspaceItemLayout();
			UpdateWorkspaceBitmap(true);
		}
	}

	public bool ShowSecondaryPanel
	{
		get
		{
			return m_showSecondaryPanel;
		}

		set
		{
			m_showSecondaryPanel = value;
			UpdateWorkspaceItemLayout();
			UpdateWorkspaceBitmap(true);
		}
	}

	public bool ShowTertiaryPanel
	{
		get
		{
			return m_showTertiaryPanel;
		}

		set
		{
			m_showTertiaryPanel = value;
			UpdateWorkspaceItemLayout();
			UpdateWorkspaceBitmap(true);
		}
	}

	public DesktopManagementPage[] Devices
	{
		get
		{
			// Each array getter returns a shallow copy, so callers can replace entries without
			// affecting the view, while the elements themselves stay shared.
			return (DesktopManagementPage[])m_physicalDisplays.Clone();
		}
	}

	public AttachedOutput[] AttachedOutputs
	{
		get
		{
			return (AttachedOutput[])m_attachedOutputs.Clone();
		}
	}

	public Output[] PhysicalOutputs
	{
		get
		{
			return (Output[])m_physicalOutputs.Clone();
		}
	}

	/// <summary>
	/// Returns false when the object is not a key in the workspace table; otherwise it returns
	/// whatever ChangeSelectedItem reports for that item.
	/// </summary>
	public bool SelectDevice(object displayableItem)
	{
		bool selected = false;

		if (m_workspaceItems.Contains(displayableItem))
			selected = ChangeSelectedItem((DisplayItem)(m_workspaceItems[displayableItem]));

		return selected;
	}

	/// <summary>
	/// Looks the item up by target; ChangeHighlight repaints only if the highlight actually
	/// changes, and the result is true for any known target.
	/// </summary>
	public bool Highlight(object displayableItem, DeviceViewHighlight type)
	{
		bool treated = false;

		if (m_workspaceItems.Contains(displayableItem))
			treated = ChangeHighlight((DisplayItem)(m_workspaceItems[displayableItem]), type);

		return treated;
	}

	public object SelectedDevice
	{
		get
		{
			if (m_selectedItem != null)
			{
				return m_selectedItem.target;
			}
			return null;
		}
	}

	public bool SetItemSelectable(object displayableItem, bool selectable)
	{
		bool treated = false;

		// Sets only the item's own flag and redraws at once; IsItemSelectable also requires
		// CanSelect, so setting true here does not by itself make an item selectable.
		if (m_workspaceItems.ContainsKey(displayableItem))
		{
			DisplayItem universalBoardWorkspaceItem = (DisplayItem)(m_workspaceItems[displayableItem]);
			universalBoardWorkspaceItem.enabled = selectable;
			UpdateWorkspaceBitmap(true);
		}

		return treated;
	}

	public bool IsItemSelectable(object displayableItem)
	{
		bool selectable = false;

		if (m_workspaceItems.ContainsKey(displayableItem))
		{
			DisplayItem universalBoardWorkspaceItem = (DisplayItem)(m_workspaceItems[displayableItem]);
			selectable = universalBoardWorkspaceItem.enabled && CanSelect(universalBoardWorkspaceItem);
		}

		return selectable;
	}

	/// <summary>
	/// Renders every displayable item into a new bitmap the size of the panel client area. When
	/// updateScreen is true the panel repaints synchronously; otherwise the caller must invalidate
	/// the panel for the change to appear.
	/// </summary>
	private void UpdateWorkspaceBitmap(bool updateScreen)
	{
		// Nothing is drawn without a panel, while painting is suspended, or when the client area
		// has no width or height, since a Bitmap cannot be created with a zero dimension.
		if (m_panel == null)
			return;

		if (m_suspendPainting == true)
			return;

		if ((m_panel.ClientSize.Width <= 0) || (m_panel.ClientSize.Height <= 0))
			return;

		Graphics panelGraphics = null;

		try
		{
			// The panel's Graphics is used only so that the new bitmap takes the screen's
			// resolution; if it cannot be created, the failure is logged and the previous bitmap
			// is kept.
			panelGraphics = m_panel.CreateGraphics();
		}
		catch (Exception e)
		{
			ErrorLogger.Report(e);
			return;
		}

		// The old bitmap is disposed and the field is reassigned right away, so OnPanelPaint,
		// running on the same UI thread, never reads the disposed one.
		if (m_workspaceBitmap != null)
		{
			m_workspaceBitmap.Dispose();
		}
		
		m_workspaceBitmap = new Bitmap(m_panel.ClientSize.Width, m_panel.ClientSize.Height, panelGraphics);
		panelGraphics.Dispose();
		Graphics workspaceGraphics = Graphics.FromImage(m_workspaceBitmap);

		SolidBrush clearBrush = new SolidBrush(m_panel.BackColor);
		workspaceGraphics.FillRectangle(clearBrush, 0, 0, m_workspaceBitmap.Width, m_workspaceBitmap.Height);
		clearBrush.Dispose();

		// Hashtable enumeration order is unspecified, so where item bounds overlap, which item
		// ends up painted on top is not fixed.
		foreach (DisplayItem displayable in m_workspaceItems.Values)
		{
			if (IsDisplayable(displayable) == false)
				continue;

			// An item is drawn in its stored state only when both its enabled flag and CanSelect
			// allow it; otherwise it is forced to Disabled. For example, a Selectable item with
			// enabled false is painted at 30% opacity.
			bool selected = displayable.enabled && CanSelect(displayable);
			DeviceViewState state = displayable.state;
			if (selected == false)
				state = DeviceViewState.Disabled;

			// The highlight is painted onto a clone because the device image belongs to the static
			// cache shared by all views; painting on the original would bake the overlay into
			// every later draw.
			Image deviceToDraw = (Image)displayable.images.device.Clone();
			switch (displayable.highlight)
			{
				case DeviceViewHighlight.Bright:
				{
					// Bright blends the overlay at full alpha, while Dim below uses 0.6. When
					// IsOpenGlCard is true, Matrix11 (green to green) is set to 0.5, which halves
					// the overlay's green channel.
					ColorMatrix cmImageLight = ImageTransparency(1.0F);
					if (IsOpenGlCard())
						cmImageLight.Matrix11 = 0.5F;
					ImageAttributes attImageLight = new ImageAttributes();
					attImageLight.SetColorMatrix(cmImageLight, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
					Graphics gBrightHighlight = Graphics.FromImage(deviceToDraw);
					gBrightHighlight.DrawImage(displayable.images.highlightLayer,
						new Rectangle(0, 0, deviceToDraw.Width, deviceToDraw.Height), 0, 0, deviceToDraw.Width, deviceToDraw.Height,
						GraphicsUnit.Pixel, attImageLight);
					gBrightHighlight.Dispose();
				}
				break;

				case DeviceViewHighlight.Dim:
				{
					ColorMatrix cmImageDim = ImageTransparency(0.6F);
					if (IsOpenGlCard())
						cmImageDim.Matrix11 = 0.5F;
					ImageAttributes attImageDim = new ImageAttributes();
					attImageDim.SetColorMatrix(cmImageDim, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
					Graphics gDimHighlight = Graphics.FromImage(deviceToDraw);
					gDimHighlight.DrawImage(displayable.images.highlightLayer,
						new Rectangle(0, 0, deviceToDraw.Width, deviceToDraw.Height), 0, 0, deviceToDraw.Width, deviceToDraw.Height,
						GraphicsUnit.Pixel, attImageDim);
					gDimHighlight.Dispose();
				}
				break;

				case DeviceViewHighlight.None:
					break;
			}

			// Disabled draws the composed image at 0.3 alpha, Selectable draws it unchanged, and
			// any other state throws, which aborts the whole redraw.
			switch (state)
			{
				case DeviceViewState.Disabled:
				{
					ColorMatrix cmImageTransp = ImageTransparency(0.3F);
					ImageAttributes attImageTransp = new ImageAttributes();
					attImageTransp.SetColorMatrix(cmImageTransp, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
					workspaceGraphics.DrawImage(deviceToDraw, displayable.bounds, 0, 0, deviceToDraw.Width, deviceToDraw.Height, GraphicsUnit.Pixel, attImageTransp);
				}
				break;

				case DeviceViewState.Selectable:
				{
					workspaceGraphics.DrawImage(deviceToDraw, displayable.bounds, 0, 0, deviceToDraw.Width, deviceToDraw.Height, GraphicsUnit.Pixel);
				}
				break;

				default:
					throw new ApplicationException("Device state not recognized - device can't be shown correctly.");
			}
		}

		workspaceGraphics.Dispose();

		if (updateScreen)
		{
			if (m_panel != null)
			{
				m_panel.Refresh();
			}
		}
	}

	/// <summary>
	/// Paint only fills the background and copies the cached bitmap. It never renders items itself,
	/// so a change shows only after UpdateWorkspaceBitmap has rebuilt that bitmap.
	/// </summary>
	private void OnPanelPaint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)sender;
		SolidBrush clearBrush = new SolidBrush(panel.BackColor);
		e.Graphics.FillRectangle(clearBrush, 0, 0, panel.Width, panel.Height);
		clearBrush.Dispose();

		e.Graphics.DrawImage(m_workspaceBitmap, new Point(0,0));
	}

	/// <summary>
	/// Builds an identity ColorMatrix whose alpha entry scales each pixel's alpha by the argument
	/// while leaving colours unchanged. With 0.3, a fully opaque pixel (alpha 255) is drawn with an
	/// alpha of about 76.
	/// </summary>
	private ColorMatrix ImageTransparency(float transparency)
	{
		float[][] matrix = new float[][]{
			new float[] {1.0f, 0.0f, 0.0f, 0.0f, 0.0f},
			new float[] {0.0f, 1.0f, 0.0f, 0.0f, 0.0f},
			new float[] {0.0f, 0.0f, 1.0f, 0.0f, 0.0f},
			new float[] {0.0f, 0.0f, 0.0f, transparency, 0.0f},
			new float[] {0.0f, 0.0f, 0.0f, 0.0f, 1f}};
		return new ColorMatrix(matrix);
	}

	/// <summary>
	/// A resize changes the group rectangles, so item positions are recomputed before the bitmap is
	/// rebuilt at the new client size.
	/// </summary>
	private void OnPanelResize(object sender, System.EventArgs e)
	{
		UpdateWorkspaceItemLayout();
		UpdateWorkspaceBitmap(true);
	}

	/// <summary>
	/// Returns true for any non-null item even when the highlight is unchanged; the bitmap is
	/// redrawn only when the value actually differs.
	/// </summary>
	private bool ChangeHighlight(DisplayItem displayableItem, DeviceViewHighlight highlight)
	{
		bool treated = false;
		bool needRepaint = false;

		if (displayableItem != null)
		{
			treated = true;
			needRepaint = displayableItem.highlight != highlight;
			displayableItem.highlight = highlight;
		}

		if (needRepaint)
		{
			UpdateWorkspaceBitmap(true);
		}

		return treated;
	}

	/// <summary>
	/// Uses the pointer position stored by the last mouse move, not the click's own location. It
	/// selects the first item, in Hashtable order, whose bounds contain that point and does not
	/// check enabled or CanSelect here. A click on empty space changes nothing.
	/// </summary>
	private void OnPanelClick(object sender, System.EventArgs e)
	{
		IDictionaryEnumerator enum1 = m_workspaceItems.GetEnumerator();

		while (enum1.MoveNext())
		{
			DisplayItem displayable = (DisplayItem)enum1.Value;
			if (displayable.bounds.Contains(m_mousePosition))
			{
				ChangeSelectedItem(displayable);
				return;
			}
		}
	}

	/// <summary>
	/// This is a very low-tech cursor adaptation mechanism, using the
	/// Windows.Forms.Cursor type
	/// </summary>
	private void OnPanelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		bool found = false;

		// Reads the global cursor position and converts it to panel coordinates instead of using
		// e.Location; OnPanelClick later relies on this stored value.
		m_mousePosition = m_panel.PointToClient(Control.MousePosition);

		IDictionaryEnumerator enum1 = m_workspaceItems.GetEnumerator();
		while (enum1.MoveNext())
		{
			DisplayItem displayable = (DisplayItem)enum1.Value;

			if (displayable.bounds.Contains(m_mousePosition))
			{
				// A disabled or unselectable item under the pointer ends the search with the
				// default cursor, even if a selectable item overlaps it at the same point.
				if ((!displayable.enabled) || (!CanSelect(displayable)))
				{
					break;
				}

				found = true;
				break;
			}
		}

		if (found)
		{
			m_panel.Cursor = System.Windows.Forms.Cursors.Hand;
		}
		else
		{
			m_panel.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// Loads each PNG from the executing assembly's resources only while its static slot is empty,
	/// pairing each base picture with its focus overlay, then points this instance's fields at the
	/// shared objects.
	/// </summary>
	private void SetupImages()
	{
		Assembly thisExe = Assembly.GetExecutingAssembly();

		if (m_textureOutputImage == null)
			m_textureOutputImage = ImageResources.LoadPngImage(thisExe, "texture.png");

		if (m_cardHighlightLayer == null)
			m_cardHighlightLayer = new Display(ImageResources.LoadPngImage(thisExe, "card.png"),
													ImageResources.LoadPngImage(thisExe, "card focus.png"));

		if (m_desktopHighlightLayer == null)
			m_desktopHighlightLayer = new Display(ImageResources.LoadPngImage(thisExe, "monitor desktop.png"),
													ImageResources.LoadPngImage(thisExe, "monitor desktop focus.png"));

		if (m_singleHighlightLayer == null)
			m_singleHighlightLayer = new Display(ImageResources.LoadPngImage(thisExe, "monitor.png"),
													ImageResources.LoadPngImage(thisExe, "monitor focus.png"));

		if (m_multipleHighlightLayer == null)
			m_multipleHighlightLayer = new Display(ImageResources.LoadPngImage(thisExe, "television desktop.png"),
													ImageResources.LoadPngImage(thisExe, "Television Desktop Focus.png"));

		if (m_mvoHighlightLayer == null)
			m_mvoHighlightLayer = new Display(ImageResources.LoadPngImage(thisExe, "television.png"),
													ImageResources.LoadPngImage(thisExe, "television focus.png"));

		if (m_dviHighlightLayer == null)
			m_dviHighlightLayer = new Display(ImageResources.LoadPngImage(thisExe, "dvi_monitor desktop.png"),
													ImageResources.LoadPngImage(thisExe, "dvi_monitor desktop focus.png"));

		if (m_outputHighlightLayer == null)
			m_outputHighlightLayer = new Display(ImageResources.LoadPngImage(thisExe, "dvi_monitor.png"),
													ImageResources.LoadPngImage(thisExe, "dvi_monitor focus.png"));

		// The static and instance fields do not pair up by name: the single-layer pair feeds
		// m_displayHighlightLayers and the multiple-layer pair feeds m_channelHighlightLayers.
		m_textureOutputBackground = m_textureOutputImage;
		m_cardHighlightLayers = m_cardHighlightLayer;
		m_desktopHighlightLayers = m_desktopHighlightLayer;
		m_displayHighlightLayers = m_singleHighlightLayer;
		m_channelHighlightLayers = m_multipleHighlightLayer;
		m_mvoHighlightLayers = m_mvoHighlightLayer;
		m_dviHighlightLayers = m_dviHighlightLayer;
		m_outputHighlightLayers = m_outputHighlightLayer;
	}

	/// <summary>
	/// Clears only the static cache. Views that are already set up keep their instance references,
	/// and the images are not disposed, so those views can still draw with them.
	/// </summary>
	public static void ReleaseImages()
	{
		m_cardHighlightLayer = null;
		m_desktopHighlightLayer = null;
		m_singleHighlightLayer = null;
		m_multipleHighlightLayer = null;
		m_mvoHighlightLayer = null;
		m_dviHighlightLayer = null;
		m_outputHighlightLayer = null;
		m_textureOutputImage = null;
	}

	/// <summary>
	/// Splits the panel into the card, device and output areas for the primary, secondary and
	/// tertiary groups. The groups sit side by side when the panel is wider than it is tall and are
	/// stacked otherwise; the items of each group are then positioned in its area.
	/// </summary>
	private void UpdateWorkspaceItemLayout()
	{
		if (m_panel == null)
			return;

		int visibleGroups = 0;

		if (m_showPrimaryPanel)
		{
			visibleGroups++;
		}
		if (m_showSecondaryPanel)
		{
			visibleGroups++;
		}
		if (m_showTertiaryPanel)
		{
			visibleGroups++;
		}

		Rectangle cardLayoutArea, deviceLayoutArea, outputLayoutArea;

		if (m_panel.Width > m_panel.Height)
		{
			int[] groupWidth = new int[3];

			// With three groups the middle one gets half the width: a client width of 800 gives
			// 200, 400 and 200, and 801 gives 200, 401 and 200. With two groups each gets half,
			// and any odd pixel goes to the second.
			switch (visibleGroups)
			{
				case 3:
					groupWidth[0] = m_panel.ClientRectangle.Width/4;
					groupWidth[2] = groupWidth[0];
					groupWidth[1] = m_panel.ClientRectangle.Width - groupWidth[0] - groupWidth[2];
					break;

				case 2:
					groupWidth[0] = m_panel.ClientRectangle.Width/2;
					groupWidth[1] = m_panel.ClientRectangle.Width - groupWidth[0];
					break;

				case 1:
					groupWidth[0] = m_panel.ClientRectangle.Width;
					break;
			}

			int groupIndex = 0;
			int deviceWidthDone = 0;

			if (m_showPrimaryPanel)
			{
				// Each visible group is inset by 10 pixels on every side, so a 200-wide first
				// group becomes (10, 10, 180, height - 20). The running offset places the next
				// visible group after it, while a hidden group gets an empty rectangle and takes
				// no space.
				cardLayoutArea = new Rectangle(10, 10, groupWidth[groupIndex] - 20, m_panel.Height - 20);
				deviceWidthDone += groupWidth[groupIndex];
				groupIndex++;
			}
			else
			{
				cardLayoutArea = new Rectangle(0, 0, 0, 0);
			}

			if (m_showSecondaryPanel)
			{
				deviceLayoutArea = new Rectangle(deviceWidthDone + 10, 10, groupWidth[groupIndex] - 20, m_panel.Height - 20);
				deviceWidthDone += groupWidth[groupIndex];
				groupIndex++;
			}
			else
			{
				deviceLayoutArea = new Rectangle(0, 0, 0, 0);
			}

			if (m_showTertiaryPanel)
			{
				outputLayoutArea = new Rectangle(deviceWidthDone + 10, 10, groupWidth[groupIndex] - 20, m_panel.Height - 20);
			}
			else
			{
				outputLayoutArea = new Rectangle(0, 0, 0, 0);
			}
		}
		else
		{
			int[] groupHeight = new int[3];

			// The stacked layout divides the height into thirds rather than quarters: a client
			// height of 900 gives 300, 300 and 300, and 901 gives 300, 301 and 300.
			switch (visibleGroups)
			{
				case 3:
					groupHeight[0] = m_panel.ClientRectangle.Height/3;
					groupHeight[2] = groupHeight[0];
					groupHeight[1] = m_panel.ClientRectangle.Height - groupHeight[0] - groupHeight[2];
					break;

				case 2:
					groupHeight[0] = m_panel.ClientRectangle.Height/2;
					groupHeight[1] = m_panel.ClientRectangle.Height - groupHeight[0];
					break;

				case 1:
					groupHeight[0] = m_panel.ClientRectangle.Height;
					break;
			}

			int groupIndex = 0;
			int deviceHeightDone = 0;

			if (m_showPrimaryPanel)
			{
				cardLayoutArea = new Rectangle(10, 10, m_panel.Width - 20, groupHeight[groupIndex] - 20);
				deviceHeightDone += groupHeight[groupIndex];
				groupIndex++;
			}
			else
			{
				cardLayoutArea = new Rectangle(0, 0, 0, 0);
			}

			if (m_showSecondaryPanel)
			{
				deviceLayoutArea = new Rectangle(10, deviceHeightDone + 10, m_panel.Width - 20, groupHeight[groupIndex] - 20);
				deviceHeightDone += groupHeight[groupIndex];
				groupIndex++;
			}
			else
			{
				deviceLayoutArea = new Rectangle(0, 0, 0, 0);
			}

			if (m_showTertiaryPanel)
			{
				outputLayoutArea = new Rectangle(10, deviceHeightDone + 10, m_panel.Width - 20, groupHeight[groupIndex] - 20);
				deviceHeightDone += groupHeight[groupIndex];
				groupIndex++;
			}
			else
			{
				outputLayoutArea = new Rectangle(0, 0, 0, 0);
			}
		}

		UpdateCardLayoutPositions(cardLayoutArea);
		UpdateDeviceLayoutPositions(deviceLayoutArea);
		UpdateOutputLayoutPositions(outputLayoutArea);
	}

	/// <summary>
	/// Places items whose target is an Output but not an AttachedOutput in a near-square grid
	/// inside the area; each device image is scaled to fit its cell without distortion and centred
	/// in it.
	/// </summary>
	private void UpdateOutputLayoutPositions(Rectangle layoutArea)
	{
		int workspaceObjectCount = 0;
		
		foreach (object displayable in m_workspaceItems.Keys)
		{
			DisplayItem workspaceItem = (DisplayItem)(m_workspaceItems[displayable]);

			if ((workspaceItem.target is Output) && (workspaceItem.target is AttachedOutput == false))
			{
				workspaceObjectCount++;
			}
		}

		// Returning when there are no items keeps GetDeviceMatrixLayout from yielding zero
		// columns, which would make the cell-width division below fail.
		if (workspaceObjectCount == 0)
			return;

		int colCount, rowCount;
		GetDeviceMatrixLayout(workspaceObjectCount, out colCount, out rowCount);

		int colWidth = layoutArea.Width/colCount;
		int rowHeight = layoutArea.Height/rowCount;

		int deviceIndex = 0;

		// This second pass visits the same unchanged Hashtable in the same order as the count
		// above; deviceIndex advances only for matching items, so they fill the cells left to
		// right, then top to bottom.
		foreach (object displayable in m_workspaceItems.Keys)
		{
			DisplayItem workspaceItem = (DisplayItem)(m_workspaceItems[displayable]);

			if ((workspaceItem.target is Output) && (workspaceItem.target is AttachedOutput == false))
			{
				int col, row;
				GetDeviceLayoutPosition(colCount, rowCount, deviceIndex, out col, out row);

				// The scale is the smaller of the two cell-to-image ratios: a 200x100 image in a
				// 100x80 cell gives ratios 0.5 and 0.8, so it is drawn at 100x50 and offset by (0,
				// 15) within its cell.
				float cardLayoutWidthRatio = ((float)(colWidth))/((float)(workspaceItem.images.device.Width));
				float cardLayoutHeightRatio = ((float)(rowHeight))/((float)(workspaceItem.images.device.Height));

				float cardLayoutRatio = Math.Min(cardLayoutWidthRatio, cardLayoutHeightRatio);
				int cardLayoutWidth = (int) (workspaceItem.images.device.Width*cardLayoutRatio);
				int cardLayoutHeight = (int) (workspaceItem.images.device.Height*cardLayoutRatio);

				workspaceItem.bounds.Location = new Point(layoutArea.Left + col*colWidth + Math.Abs(
					colWidth - cardLayoutWidth)/2, layoutArea.Top + row*rowHeight + Math.Abs(
					rowHeight - cardLayoutHeight)/2);
				workspaceItem.bounds.Size = new Size(cardLayoutWidth, cardLayoutHeight);

				deviceIndex++;
			}
		}
	}

	/// <summary>
	/// Uses the square root, rounded up, as the column count and just enough rows to hold every
	/// item: 5 items give 3 columns and 2 rows, 4 give 2 by 2, and 1 gives 1 by 1.
	/// </summary>
	private void GetDeviceMatrixLayout(int itemNb, out int colNb, out int rowNb)
	{
		colNb = (int) Math.Ceiling(Math.Sqrt(itemNb));
		rowNb = (int) Math.Ceiling((double)itemNb / (double)colNb);
	}

	/// <summary>
	/// Row-major placement: with 3 columns, index 4 lands in column 1 of row 1.
	/// </summary>
	private void GetDeviceLayoutPosition(int colNb, int rowNb, int itemIndex, out int col, out int row)
	{
		col = itemIndex%colNb;
		row = itemIndex/colNb;
	}

	/// <summary>
	/// Maps each desktop page and attached output from screen coordinates into the area. It keeps
	/// the aspect ratio of the actualWidth by actualHeight extent read from the system metrics, so
	/// the screens keep their positions relative to one another.
	/// </summary>
	private void UpdateDeviceLayoutPositions(Rectangle layoutArea)
	{
		int actualWidth = NativeDisplayApi.GetSystemMetrics(78);
		int actualHeight = NativeDisplayApi.GetSystemMetrics(79);

		Rectangle displayLayoutArea = new Rectangle(0, 0, 0, 0);

		// When the extent is relatively wider than the area, the full width is used and the height
		// shrinks (letterbox); otherwise the full height is used. For example, an extent of
		// 3840x1080 in a 380x580 area gives a height of 106 (380*1080/3840, truncated), placed 237
		// pixels down.
		if ((((float)actualWidth)/((float)layoutArea.Width)) > (((float)actualHeight)/((float)layoutArea.Height)))
		{
			// Letterbox
			int displayNewHeight = ((layoutArea.Width*actualHeight)/actualWidth);
			displayLayoutArea.Location = new Point(layoutArea.Left, layoutArea.Top + Math.Abs(displayNewHeight - layoutArea.Height)/2);
			displayLayoutArea.Size = new Size(layoutArea.Width, displayNewHeight);
		}
		else
		{
			// Pillarbox
			int displayNewWidth = ((layoutArea.Height*actualWidth)/actualHeight);
			displayLayoutArea.Location = new Point(layoutArea.Left + Math.Abs(displayNewWidth - layoutArea.Width)/2, layoutArea.Top);
			displayLayoutArea.Size = new Size(displayNewWidth, layoutArea.Height);
		}

		int virtualScreenLeft = NativeDisplayApi.GetSystemMetrics(76);
		int virtualScreenTop = NativeDisplayApi.GetSystemMetrics(77);
		// One factor serves both axes because the fitted rectangle has the extent's aspect ratio;
		// in the example above it is 380/3840, about 0.099.
		float layoutScalingFactor = ((float)displayLayoutArea.Width)/((float)actualWidth);

		foreach (object key in m_workspaceItems.Keys)
		{
			DisplayItem workspaceItem = (DisplayItem)(m_workspaceItems[key]);

			if (workspaceItem.target is DesktopManagementPage)
			{
				DesktopManagementPage displayableItem = (DesktopManagementPage)(workspaceItem.target);

				// Coordinates are taken relative to virtualScreenLeft and virtualScreenTop before
				// scaling, so an area that starts at that corner lands at the fitted rectangle's
				// top-left.
				workspaceItem.bounds.Location = new Point((int)((displayableItem.Area.Left-virtualScreenLeft)*layoutScalingFactor) + displayLayoutArea.Location.X, (int)((displayableItem.Area.Top-virtualScreenTop)*layoutScalingFactor) + displayLayoutArea.Location.Y);
				workspaceItem.bounds.Size = new Size((int)(displayableItem.Area.Width*layoutScalingFactor), (int)(displayableItem.Area.Height*layoutScalingFactor));
			}
			else if (workspaceItem.target is AttachedOutput)
			{
				// Attached outputs are mapped exactly like pages, so their rectangles share the
				// same origin and scale.
				AttachedOutput displayableItem = (AttachedOutput)(workspaceItem.target);

				workspaceItem.bounds.Location = new Point((int)((displayableItem.Area.Left-virtualScreenLeft)*layoutScalingFactor) + displayLayoutArea.Location.X, (int)((displayableItem.Area.Top-virtualScreenTop)*layoutScalingFactor) + displayLayoutArea.Location.Y);
				workspaceItem.bounds.Size = new Size((int)(displayableItem.Area.Width*layoutScalingFactor), (int)(displayableItem.Area.Height*layoutScalingFactor));
			}
		}			
	}
}
