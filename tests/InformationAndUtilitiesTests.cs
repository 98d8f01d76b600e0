using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Matrox.PowerDesk.UI;
using Microsoft.Samples.Runtime.Remoting.Channels.Pipe;
using Xunit;

namespace Matrox.PowerDesk.Tests
{
	public class InformationAndUtilitiesTests : IDisposable
	{
		private IChannel mChannel;
		private FormControlPanel mForm = new FormControlPanel();

		public InformationAndUtilitiesTests()
		{
			IDictionary properties = new Hashtable();
			properties["pipe"] = "Matrox.PowerDesk.IPCPipe." + Environment.UserName;
			mChannel = new PipeChannel(properties, null, null);
			ChannelServices.RegisterChannel(mChannel);
			mForm.Show();
		}

		public void Dispose()
		{
			mForm.Dispose();
			ChannelServices.UnregisterChannel(mChannel);
		}

		private Control Open(string panel)
		{
			Type type = typeof(FormControlPanel).Assembly.GetType("Matrox.PowerDesk.UI." + panel);
			mForm.ShowSubPanel(type);
			return mForm.FindSubPanel(type);
		}

		[Theory]
		[InlineData("PanelInformation")]
		[InlineData("PanelHelp")]
		[InlineData("PanelTroubleshooting")]
		[InlineData("PanelMatroxAndYou")]
		[InlineData("PanelPowerDesk")]
		[InlineData("PanelQualityAndPerformance")]
		[InlineData("PanelQualityAndPerformanceForDesktop")]
		[InlineData("PanelQualityAndPerformanceForGamesAnd3D")]
		public void Opens(string name)
		{
			Control panel = Open(name);
			Assert.True(panel.Visible);
		}
	}
}
