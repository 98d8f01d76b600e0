using System;
using System.Runtime.InteropServices;

namespace Matrox.PowerDesk.Hooks
{
	public partial class HookProxy
	{
		/// <summary>
		/// Loads the hook library and looks up its two entry points. Until it is loaded,
		/// RegisterHooks and UnregisterHooks do nothing and return false.
		/// </summary>
		public static bool LoadHooksLibrary()
		{
			if (m_hmodExtHandler == IntPtr.Zero)
			{
				m_hmodExtHandler = Module.LoadLibraryA(HooksLibraryName);
				if (m_hmodExtHandler == IntPtr.Zero)
					return false;

				m_pfnRegisterHooks = (long)Module.GetProcAddress(m_hmodExtHandler, "RegisterHooks");
				m_pfnUnregisterHooks = (long)Module.GetProcAddress(m_hmodExtHandler, "UnregisterHooks");
			}

			return (m_pfnRegisterHooks != 0) && (m_pfnUnregisterHooks != 0);
		}

		/// <summary>
		/// Installs the system-wide window hooks.
		/// </summary>
		public static bool RegisterHooks()
		{
			return CallHooksLibrary(m_pfnRegisterHooks);
		}

		/// <summary>
		/// Removes the system-wide window hooks.
		/// </summary>
		public static bool UnregisterHooks()
		{
			return CallHooksLibrary(m_pfnUnregisterHooks);
		}

		private static bool CallHooksLibrary(long pfn)
		{
			if (pfn == 0)
				return false;

			HooksLibraryFunction function = (HooksLibraryFunction)Marshal.GetDelegateForFunctionPointer(new IntPtr(pfn), typeof(HooksLibraryFunction));
			return function();
		}

		//	Signature of the two entry points of the hook library.
		private delegate bool HooksLibraryFunction();

		//	Hook library file name.
		private const string HooksLibraryName = "WindowHooks.dll";

		//	Entry points of the hook library, 0 while it is not loaded.
		private static long m_pfnRegisterHooks = 0;
		private static long m_pfnUnregisterHooks = 0;
	}
}
