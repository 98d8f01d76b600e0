using System;
using System.Windows.Forms;
using Matrox.PowerDesk.Win32Wrapper;
using Xunit;
namespace Matrox.PowerDesk.Tests
{
	public class HotkeysTests
	{
		[Fact]
		public void Probe()
		{
			Console.WriteLine("EXE " + Application.ExecutablePath + " | " + typeof(Win32).Assembly.Location + " | " + AppDomain.CurrentDomain.FriendlyName + " shadow " + AppDomain.CurrentDomain.ShadowCopyFiles);
			Assert.Equal(0, Win32.GetLastError());
			Assert.True(Win32System.GetSystemMetrics(78) > 0, "metrics " + Environment.GetEnvironmentVariable("DISPLAY"));
		}
	}
}
