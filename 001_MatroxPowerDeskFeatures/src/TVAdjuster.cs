/*
 * Holds a pending display rectangle and overscan flag for a TV output, tests candidate moves and
 * resizes against the output's bounds, and applies them through TVAdjust destination attributes.
 * The constructor records the bounding rectangle and takes the current rectangle and overscan as
 * both the defaults and the pending values. Move, Shrink and Expand change the pending rectangle
 * by 2 or 14 units, depending on FineTunning, and then ApplyChanges sends either the overscan flag
 * or the rectangle and reads back what the attributes report. ResetChanges applies the defaults
 * again, and ApplyChanges(true) makes the applied values the new defaults. Without TVAdjust
 * support, TVAdjustable is false and the operations do nothing or return false.
 */
using System;
using System.Drawing;
using Matrox.PowerDesk;

namespace Matrox.PowerDesk.Features
{
	[Serializable()]
	public class TVAdjuster
	{
		#region Public Embed Class
		/// <summary>
		/// The values index a 3 by 3 grid as row*3+column; for example, DownRight = 8 is row 2,
		/// column 2. The Top and Bottom names are aliases of the Up and Down values.
		/// </summary>
		public enum AdjustItem
		{
			UpLeft = 0,
			Up = 1,
			UpRight = 2,
			Left = 3,
			Center = 4,
			Right = 5,
			DownLeft = 6,
			Down = 7,
			DownRight = 8,
			TopLeft = UpLeft, Top = Up, TopRight = UpRight, BottomLeft = DownLeft, Bottom = Down, BottomRight = DownRight
		}
		#endregion

		#region Constructors
		/// <summary>
		/// The source is the adapter's first output, chosen through index flags, and the
		/// destination is the monitor's own output. A null monitor throws ArgumentNullException.
		/// </summary>
		public TVAdjuster(Monitor monitor)
		{
			_pDestCaps = null;
			_pTVAdjust = null;
			_bFineTunning = false;
			if (monitor == null)
				throw new System.ArgumentNullException("monitor");
            // Output is tested for null before it is used.
            if (monitor.Output != null && TVAdjust.IsSupported(monitor.Output.AttachedAdapter))
			{
				var attachedAdapter = monitor.Output.AttachedAdapter;
				_pTVAdjust = new TVAdjust(attachedAdapter,
					SourceCombination.FromOutputs(attachedAdapter, SourceCombination.GetOutputsFromIndexFlags(attachedAdapter, SourceCombination.OutputIndexFlags.First)),
					DestinationCombination.FromOutput(attachedAdapter, monitor.Output));
				_pDestCaps = _pTVAdjust.GetDestinationAttributes(monitor.Output);
				// The readonly rectangles are assigned only in this branch. Without support they
				// keep the empty default Rectangle.
				mBoundingRect = _pDestCaps.BoundingRect;
				// The width is 100 and the height is 50. IsValidPosition requires the display
				// rectangle to be at least this size.
				mInnerRect = System.Drawing.Rectangle.FromLTRB(0, 0, 100, 50);
				_DefaultDisplayRect = _pDestCaps.DisplayRect;
				_bDefaultOverscan = _pDestCaps.Overscan;
				mNewDisplayRect = _DefaultDisplayRect;
				_bNewOverscan = _bDefaultOverscan;
			}
		}

		/// <summary>
		/// The owner is the sender of TVAdjustChanged.
		/// </summary>
		public TVAdjuster(object owner, Devices.IPowerDeskCompatibleMonitor monitor) : this((Monitor)monitor)
		{
			mOwner = owner;
		}
		#endregion

		public event FeatureChangeHandler TVAdjustChanged;

		private void OnTVAdjustChanged(FeatureChanges changes)
		{
			if (TVAdjustChanged != null)
				TVAdjustChanged(mOwner, changes);
		}

		#region Attributes
		/// <summary>
		/// Affects only the step size returned by PositionStepping.
		/// </summary>
		public bool FineTunning
		{
			get
			{
				return _bFineTunning;
			}
			set
			{
				if (_bFineTunning != value)
				{
					_bFineTunning = value;
				}
			}
		}

		/// <summary>
		/// The setter applies right away when overscan is adjustable. Otherwise the value is
		/// ignored without any error.
		/// </summary>
		public bool OverScan
		{
			get
			{
				return TVAdjustable && _bNewOverscan;
			}
			set
			{
				if (TVAdjustable && _pDestCaps.IsAdjustable(TVAdjustDestinationAttribute.Overscan))
				{
					_bNewOverscan = value;
					ApplyChanges();
				}
			}
		}

		private int PositionStepping
		{
			get
			{
				// For example, Move(Left) lowers X by 14 normally and by 2 when fine tuning is on.
				return FineTunning ? 2 : 14;
			}
		}

		/// <summary>
		/// While overscan is pending, rectangle differences do not count, because ApplyChanges
		/// sends no rectangle in overscan mode.
		/// </summary>
		public bool Dirty
		{
			get
			{
				if (_bNewOverscan)
				{
					return (_bDefaultOverscan != _bNewOverscan);
				}
				else
				{
					return _bDefaultOverscan != _bNewOverscan || !_DefaultDisplayRect.Equals(mNewDisplayRect);
				}
			}
		}

		/// <summary>
		/// Applies through PromptApplier instead of Applier and raises TVAdjust rather than
		/// ParametersChanged.
		/// </summary>
		public bool Adjust
		{
			get
			{
				return TVAdjustable && _pTVAdjust.Activated;
			}
			set
			{
				if (TVAdjustable)
				{
					_pTVAdjust.Activated = value;
					if (PromptApplier.Apply(_pTVAdjust))
						OnTVAdjustChanged(FeatureChanges.TVAdjust);
				}
			}
		}

		public bool TVAdjustable
		{
			get
			{
				return _pTVAdjust != null;
			}
		}

		public readonly System.Drawing.Rectangle mBoundingRect;
		public readonly System.Drawing.Rectangle mInnerRect;
		/// <summary>
		/// The pending rectangle is a public, writable field. It is replaced with the rectangle the
		/// attributes report after each apply.
		/// </summary>
		public System.Drawing.Rectangle mNewDisplayRect;
		TVAdjust.DestinationAttributes _pDestCaps;
		TVAdjust _pTVAdjust;
		System.Drawing.Rectangle _DefaultDisplayRect;
		bool _bDefaultOverscan;
		bool _bNewOverscan;
		bool _bFineTunning;
		object mOwner;
		#endregion

		#region Position operators
		/// <summary>
		/// Works on a copy of the pending rectangle, so nothing is changed or applied.
		/// </summary>
		public bool CanMove(TVAdjuster.AdjustItem item)
		{
			if (TVAdjustable)
			{
				System.Drawing.Rectangle rect = mNewDisplayRect;
				Move(ref rect, item);
				return IsValidPosition(rect);
			}
			return false;
		}

		public void Move(TVAdjuster.AdjustItem item)
		{
			if (TVAdjustable)
			{
				Move(ref mNewDisplayRect, item);
				ApplyChanges();
			}
		}

		/// <summary>
		/// The switches are independent, so a diagonal combines two shifts. For example, UpLeft at
		/// step 14 moves (20,30) to (6,16). Center ignores the step and centers using the pending
		/// rectangle's size: a bounding width of 720 and a width of 640 give X = 40.
		/// </summary>
		private void Move(ref System.Drawing.Rectangle rect, TVAdjuster.AdjustItem by)
		{
			int nStep = PositionStepping;
			switch (by)
			{
				case TVAdjuster.AdjustItem.UpLeft:
				case TVAdjuster.AdjustItem.Left:
				case TVAdjuster.AdjustItem.DownLeft:
					rect.X -= nStep;
					break;
				default:
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.UpLeft:
				case TVAdjuster.AdjustItem.Up:
				case TVAdjuster.AdjustItem.UpRight:
					rect.Y -= nStep;
					break;
				default:
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.UpRight:
				case TVAdjuster.AdjustItem.Right:
				case TVAdjuster.AdjustItem.DownRight:
					rect.X += nStep;
					break;
				default:
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.DownLeft:
				case TVAdjuster.AdjustItem.Down:
				case TVAdjuster.AdjustItem.DownRight:
					rect.Y += nStep;
					break;
				default:
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.Center:
					rect.X = (mBoundingRect.Width-mNewDisplayRect.Width)/2;
					rect.Y = (mBoundingRect.Height-mNewDisplayRect.Height)/2;
					break;
				default:
					break;
			}
		}

		public bool CanShrink(TVAdjuster.AdjustItem item)
		{
			if (TVAdjustable)
			{
				System.Drawing.Rectangle rect = mNewDisplayRect;
				Shrink(ref rect, item);
				return IsValidPosition(rect);
			}
			return false;
		}

		public void Shrink(TVAdjuster.AdjustItem item)
		{
			if (TVAdjustable)
			{
				Shrink(ref mNewDisplayRect, item);
				ApplyChanges();
			}
		}

		/// <summary>
		/// Moves the named edge inward and keeps the opposite edge fixed. Left gives X += step and
		/// Width -= step with the height unchanged; Right reduces only Width. Center reduces both
		/// Width and Height, and X and Y stay the same.
		/// </summary>
		private void Shrink(ref System.Drawing.Rectangle rect, TVAdjuster.AdjustItem by)
		{
			int nStep = PositionStepping;
			switch (by)
			{
				case TVAdjuster.AdjustItem.UpLeft:
				case TVAdjuster.AdjustItem.Left:
				case TVAdjuster.AdjustItem.DownLeft:
					rect.X += nStep;
					break;
				default:
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.UpLeft:
				case TVAdjuster.AdjustItem.Up:
				case TVAdjuster.AdjustItem.UpRight:
					rect.Y += nStep;
					break;
				default:
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.Up:
				case TVAdjuster.AdjustItem.Down:
					break;
				default:
					rect.Width -= nStep;
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.Left:
				case TVAdjuster.AdjustItem.Right:
					break;
				default:
					rect.Height -= nStep;
					break;
			}
		}

		
		public bool CanExpand(TVAdjuster.AdjustItem item)
		{
			if (TVAdjustable)
			{
				System.Drawing.Rectangle rect = mNewDisplayRect;
				Expand(ref rect, item);
				return IsValidPosition(rect);
			}
			return false;
		}

		public void Expand(TVAdjuster.AdjustItem item)
		{
			if (TVAdjustable)
			{
				Expand(ref mNewDisplayRect, item);
				ApplyChanges();
			}
		}

		/// <summary>
		/// Moves the named edge outward. For example, UpLeft at step 2 turns (10,10,600,400) into
		/// (8,8,602,402). Center increases both Width and Height and keeps X and Y.
		/// </summary>
		private void Expand(ref System.Drawing.Rectangle rect, TVAdjuster.AdjustItem by)
		{
			int nStep = PositionStepping;
			switch (by)
			{
				case TVAdjuster.AdjustItem.UpLeft:
				case TVAdjuster.AdjustItem.Left:
				case TVAdjuster.AdjustItem.DownLeft:
					rect.X -= nStep;
					break;
				default:
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.UpLeft:
				case TVAdjuster.AdjustItem.Up:
				case TVAdjuster.AdjustItem.UpRight:
					rect.Y -= nStep;
					break;
				default:
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.Up:
				case TVAdjuster.AdjustItem.Down:
					break;
				default:
					rect.Width += nStep;
					break;
			}
			switch (by)
			{
				case TVAdjuster.AdjustItem.Left:
				case TVAdjuster.AdjustItem.Right:
					break;
				default:
					rect.Height += nStep;
					break;
			}
		}
		#endregion

		#region Operators
		/// <summary>
		/// Applies without changing the defaults, so Dirty and ResetChanges still measure against
		/// the original values.
		/// </summary>
		public bool ApplyChanges()
		{
			return ApplyChanges(false);
		}

		/// <summary>
		/// Returns true only when the apply succeeds and bOverrideDefault is set. With false, a
		/// successful apply still returns false, and success shows only through TVAdjustChanged.
		/// </summary>
		public bool ApplyChanges(bool bOverrideDefault)
		{
			bool bApplyResult = false;
			if (TVAdjustable)
			{
				if (_bNewOverscan)
				{
					_pDestCaps.Overscan = _bNewOverscan;
				}
				else
				{
					_pDestCaps.Overscan = false;
					_pDestCaps.DisplayRect = mNewDisplayRect;
				}
				bApplyResult = Applier.Apply(_pDestCaps);
				if (bApplyResult)
					OnTVAdjustChanged(FeatureChanges.ParametersChanged);
				// The pending value is read back from the attributes whether or not the apply
				// succeeded, so it follows what was actually set.
				if (_bNewOverscan)
				{
					_bNewOverscan = _pDestCaps.Overscan;
				}
				else
				{
					mNewDisplayRect = _pDestCaps.DisplayRect;
				}
				if (bApplyResult && bOverrideDefault)
				{
					if (_bNewOverscan)
					{
						_bDefaultOverscan = _bNewOverscan;
					}
					else
					{
						_bDefaultOverscan = false;
						_DefaultDisplayRect = mNewDisplayRect;
					}
					return bApplyResult;
				}
			}
			return false;
		}

		/// <summary>
		/// Sends the default overscan or default rectangle, raises ParametersChanged on success,
		/// and returns the apply result.
		/// </summary>
		public bool ResetChanges()
		{
			bool succeded = false;
			if (TVAdjustable)
			{
				if (_bDefaultOverscan)
				{
					_pDestCaps.Overscan = _bDefaultOverscan;
				}
				else
				{
					_pDestCaps.Overscan = false;
					_pDestCaps.DisplayRect = _DefaultDisplayRect;
				}
				succeded = Applier.Apply(_pDestCaps);
				if (succeded)
					OnTVAdjustChanged(FeatureChanges.ParametersChanged);
				if (_bDefaultOverscan)
				{
					_bNewOverscan = _pDestCaps.Overscan;
				}
				else
				{
					mNewDisplayRect = _pDestCaps.DisplayRect;
				}
				// On success, the pending values are set to the defaults, replacing the values
				// just read back.
				if (succeded)
				{
					if (_bDefaultOverscan)
					{
						_bNewOverscan = _bDefaultOverscan;
					}
					else
					{
						_bNewOverscan = false;
						mNewDisplayRect = _DefaultDisplayRect;
					}
				}
			}
			return succeded;
		}

		/// <summary>
		/// The first test requires the rectangle to fit inside the bounding rectangle. The second
		/// requires a width of at least 100 and a height of at least 50; a width of 90 gives an
		/// intersection width of 90, below 100, so the result is false.
		/// </summary>
		private bool IsValidPosition(System.Drawing.Rectangle rect)
		{
			System.Drawing.Rectangle r = System.Drawing.Rectangle.Intersect(rect, mBoundingRect);
			if (r.Width < rect.Width || r.Height < rect.Height)
			{
				return false;
			}

			r = System.Drawing.Rectangle.Intersect(System.Drawing.Rectangle.FromLTRB(0, 0, rect.Width, rect.Height), mInnerRect);
			if (r.Width < mInnerRect.Width || r.Height < mInnerRect.Height)
			{
				return false;
			}
			return true;
		}

		#endregion
	}
}
