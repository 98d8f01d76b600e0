/*
 * Exposes two screen-capture actions to a hotkeys host: one saves a user-selected screen region to
 * a file, the other copies it to the clipboard. The plugin builds both items once in its
 * constructor and hands out copies of that array. Start and Stop do no work and only report
 * success. Display strings come from one shared ResourceManager, and each item's Activate calls a
 * static ScreenCapture method.
 */
namespace Matrox.PowerDesk.Capture
{
	using System;
	using System.Resources;
	using System.Reflection;

	using Matrox.PowerDesk.Hotkeys;

	public class ScreenCaptureHotkeysPlugin : MarshalByRefObject, IHotkeysPlugIn
	{
		/// <summary>
		/// Filled once in the constructor with two entries, file capture first and clipboard
		/// capture second.
		/// </summary>
		private IHotkeysItem[] _items;

		public ScreenCaptureHotkeysPlugin() 
		{
			_items = new IHotkeysItem[2];
			_items[0] = new ToFile();
			_items[1] = new ToClip();
		}

		#region IHotkeysPlugIn Members

		bool IHotkeysPlugIn.Start(IHotkeysManager manager)
		{
			// The manager is not kept, so there is nothing to set up and startup reports success.
			return true;
		}

		bool IHotkeysPlugIn.Stop()
		{
			return true;
		}

		IHotkeysItem[] IHotkeysPlugIn.Items
		{
			get
			{
				// Shallow copy: callers cannot replace entries in the plugin's own array, but the
				// item objects themselves are shared.
				return (IHotkeysItem[])_items.Clone();
			}
		}

		string IHotkeysPlugIn.Caption
		{
			get
			{
				return resources._rm.GetString("HotkeysPlugin.Caption");
			}
		}

		string IHotkeysPlugIn.PluginDescriptor
		{
			get
			{
				// Fixed identifier that is not localized, unlike Caption.
				return "ScreepCapture";
			}
		}

		internal class ToFile : MarshalByRefObject, IHotkeysItem
		{
			string IHotkeysItem.Name
			{
				get
				{
					return resources._rm.GetString("HotkeysItem.ToFile.Name");
				}
			}

			string IHotkeysItem.Description
			{
				get
				{
					return resources._rm.GetString("HotkeysItem.ToFile.Description");
				}
			}

			string IHotkeysItem.ItemDescriptor
			{
				get
				{
					// Non-localized key that tells this item apart from the "ToClip" item.
					return "ToFile";
				}
			}

			IHotkeysItem[] IHotkeysItem.SubItems
			{
				get
				{
					// Leaf item: returns a fresh empty array rather than null.
					return new IHotkeysItem[0];
				}
			}

			void IHotkeysItem.Activate()
			{
				// Runs the interactive region selection and save dialog on the calling thread.
				ScreenCapture.SaveToFile();
			}
		}

		internal class ToClip : MarshalByRefObject, IHotkeysItem
		{
			string IHotkeysItem.Name
			{
				get
				{
					return resources._rm.GetString("HotkeysItem.ToClip.Name");
				}
			}

			string IHotkeysItem.Description
			{
				get
				{
					return resources._rm.GetString("HotkeysItem.ToClip.Description");
				}
			}

			string IHotkeysItem.ItemDescriptor
			{
				get
				{
					return "ToClip";
				}
			}

			IHotkeysItem[] IHotkeysItem.SubItems
			{
				get
				{
					return new IHotkeysItem[0];
				}
			}

			void IHotkeysItem.Activate()
			{
				ScreenCapture.SaveToClipBoard();
			}
		}
		#endregion

		internal class resources
		{
			/// <summary>
			/// Strings manager 
			/// </summary>
			internal static ResourceManager	_rm = new ResourceManager("Matrox.PowerDesk.Capture.Strings", Assembly.GetExecutingAssembly());
		}
	}
}
