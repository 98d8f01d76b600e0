using System;

namespace Matrox.PowerDesk.Hooks
{
	public partial class HookProxy
	{
		/// <summary>
		/// Clears the entry points before freeing the module, so nothing calls into unloaded code.
		/// Always returns true, even when nothing was loaded.
		/// </summary>
		public static bool UnloadHooksLibrary()
		{
			m_pfnRegisterHooks = 0;
			m_pfnUnregisterHooks = 0;	//	Clear call pointers to ensure hook library functions no longer called.

			///	Release library and it's resources.
			if (m_hmodExtHandler != IntPtr.Zero)
			{
				Module.FreeLibrary(m_hmodExtHandler);
				// Zeroing the handle makes a repeated unload skip FreeLibrary.
				m_hmodExtHandler = IntPtr.Zero;
			}

			return true;
		}

		//	Library handle/root.
		private static IntPtr m_hmodExtHandler = IntPtr.Zero;
	}
}
