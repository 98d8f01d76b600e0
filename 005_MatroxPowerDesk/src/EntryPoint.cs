using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Samples.Runtime.Remoting.Channels.Pipe;
using Microsoft.Win32;

using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Plugins;
using Matrox.PowerDesk.Utility;
using Matrox.PowerDesk.Win32Wrapper;

namespace Matrox.PowerDesk
{
	public class EntryPoint
	{
		// our resource manager object
		internal static ResourceManager sResourceManager = 
			new ResourceManager("Matrox.PowerDesk.Strings",
				 Assembly.GetExecutingAssembly());

		// Just one instance of PDeskNet can exist. This mutex serves
		// to detect if another process is already running.
		public static Mutex sMutex = null;

		[STAThread]
		public static void Main(string[] args)
		{

			bool doesntExist;

			try
			{
				// See if an instance of the PDesk.NET process is already started
				sMutex = new Mutex(true, "PowerDesk.Exists", out doesntExist);

				// Turn on debugging. Place a data listener on the output stream
				string debugLogFile = UserDirectories.CurrentPowerDesk.FullName + "\\PDeskNet.Log";

				if (!File.Exists(debugLogFile))
				{
					Win32Ex.CreateAccessibleFile(debugLogFile);
				}

				// FileShare.ReadWrite lets a second instance open the same log at the same time.
				// Append mode keeps the entries from earlier runs.
				FileStream log = new FileStream(debugLogFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				System.Diagnostics.Debug.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(log));
				// Flushes every Debug write straight to the file, so the log is current even if
				// the process ends abruptly.
				System.Diagnostics.Debug.AutoFlush = true;

				PipeChannel chan;
				// Enable PipeChannel to expose an outside well-known URL to talk to PDesk.NET
		
				if (!doesntExist)
				{
					try
					{
						// The first instance creates this mutex already owned and releases it only
						// once its plugins are started. This instance therefore blocks here until
						// the first one is ready to receive.
						sMutex.WaitOne();

						chan = new PipeChannel();
						ChannelServices.RegisterChannel(chan);

						Start(args);
					}
					catch (Exception e)
					{ 
						Log.WriteException(e);
						MessageBox.Show(EntryPoint.sResourceManager.GetString("Message.Text.Error"),
							EntryPoint.sResourceManager.GetString("Message.Caption.Error"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						sMutex.ReleaseMutex();
					}
				}
				else
				{
					// create a pipe channel and register it with remoting services (for listening)
					IDictionary properties = new Hashtable();
					// The user name in the pipe name gives each user a separate listener.
					properties["pipe"] = "Matrox.PowerDesk.IPCPipe." + Environment.UserName;
					properties["securityDescriptor"] = IntPtr.Zero;

					chan = new PipeChannel(properties, null, null);
					try
					{
						ChannelServices.RegisterChannel(chan);

						SingletonThread.Initialize();

						// If there is a supported card in the system, launch (= active, open comm channel)
						// other libraries.
						SetupCurrentLanguage();

						bool loadPlugins = false;

						foreach (IMatroxAdapter adapter in MatroxAdapter.All)
							if (adapter.AdapterFamily == AdapterFamily.Parhelia)
							{
								loadPlugins = true;
								break;
							}
						// When no Parhelia adapter is present, no plugins load and no message loop
						// runs, so Main returns straight away.
						if (loadPlugins)
						{
							// Launch installed plugins, if any (defensive code)
							IStartable[] start  = LoadStartableLibraries(PowerDeskPlugins.Plugins);
							start  = InitStartableLibraries(start);

							// give command line args to plugins that are interested
							Start(args);

							// let main thread continue, now that we've entered our message-loop
							sMutex.ReleaseMutex();

							// With no form, this loop runs until Application.Exit is called, and
							// only then are the plugins stopped.
							Application.Run();

							// Only plugins whose Initialize and Start both returned true are
							// stopped.
							StopStartableLibraries(start);
						}
					}
					catch (Exception e)
					{ 
						Log.WriteException(e);
						MessageBox.Show(EntryPoint.sResourceManager.GetString("Message.Text.Error"),
							EntryPoint.sResourceManager.GetString("Message.Caption.Error"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						// Runs even on failure, so the pipe registration does not outlive this
						// block.
						ChannelServices.UnregisterChannel(chan);
					}
				}

			}
			catch (Exception e)
			{ 
				Log.WriteException(e);
				MessageBox.Show(EntryPoint.sResourceManager.GetString("Message.Text.Error"),
					EntryPoint.sResourceManager.GetString("Message.Caption.Error"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				sMutex.Close();
			}
		}

		// --------------------------------------------------------------------------

		 // send all command line arguments to our plugins that are interested
		static void Start(string[] args)
		{
			Type[] types = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins,  typeof(ICommandLine));
			object[] plugins = PluginInstances.GetPlugins(types);

			foreach (Object plugin in plugins)
			{
				// Any instance that does not implement ICommandLine is skipped rather than cast.
				if (plugin is ICommandLine)
				{
					((ICommandLine) plugin).ParseCommandLine(args);
				}
			}
		}

		// --------------------------------------------------------------------------

		private static IStartable[] LoadStartableLibraries(Assembly[] assemblies)
		{
			ArrayList startable = new ArrayList();

			// With no assemblies, the result is an empty array.
			if (assemblies.Length > 0)
			{
				Type[] types = PluginFinder.GetTypesByInterface(assemblies, typeof(IStartable));
				object[] plugins = PluginInstances.GetPlugins(types);

				// Every object returned must implement IStartable, or this cast throws. Plugins
				// whose Initialize returns false are dropped.
				foreach(IStartable plugin in plugins)
				{
					if (plugin.Initialize())
					{
						startable.Add(plugin);
					}
				}
			}

			return (IStartable[]) startable.ToArray(typeof(IStartable));
		}

		// --------------------------------------------------------------------------

		private static IStartable[] InitStartableLibraries(IStartable[] plugins)
		{
			ArrayList startable = new ArrayList();

			// Keeps only the plugins whose Start returned true.
			foreach(IStartable plugin in plugins)
			{
				if (plugin.Start())
				{
					startable.Add(plugin);
				}
			}

			return (IStartable[]) startable.ToArray(typeof(IStartable));
		}

		// --------------------------------------------------------------------------

		private static void StopStartableLibraries(IStartable[] plugins)
		{
			foreach(IStartable plugin in plugins)
			{
				plugin.Stop();
			}
		}

        private static void SetupCurrentLanguage()
        {
            // Opens the key for writing, creating it if missing.
            RegistryKey cpKey = Registry.CurrentUser.CreateSubKey("Software\\Matrox\\PowerDesk\\Version8\\CurrentSettings");

            if (cpKey != null)
            {
                string overrideLanguage = (string)cpKey.GetValue("OverrideLanguage");

                if (overrideLanguage != null)
                {
                    // The override is applied before CurrentUICulture is read, so it decides the
                    // language stored below. An invalid name throws.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(overrideLanguage);
                }

                // Deal with Chinese first, due to their different two letter iso names
                CultureInfo ci = CultureInfo.CurrentUICulture;

                // Chinese is split into Simplified and Traditional by culture name. Any other
                // culture stores just its language, so "fr-CA" becomes "fr".
                if (ci.TwoLetterISOLanguageName == "zh")
                {
                    // In Simplified Chinese, the iso names "(LCID 2052)" are:
                    // "zh-CN" in Win2k Japanese,
                    // "zh-CHS" in Korean, Japanaese, or English. 
                    // In Traditional Chinese, the iso names "(LCID 1028)" are
                    // "zh-CHT" in Windows 2000
                    // zh-cht in Traditional Chinese (Windows NT)
                    if (ci.Name == "zh-CN" || ci.Name == "zh-CHS")
                        cpKey.SetValue("CurrentLanguage", "zh-CHS");
                    else
                        cpKey.SetValue("CurrentLanguage", "zh-CHT");
                }
                else
                {
                    cpKey.SetValue("CurrentLanguage", ci.TwoLetterISOLanguageName);
                }

                cpKey.Flush();
                cpKey.Close();
            }
        }
	}
}
