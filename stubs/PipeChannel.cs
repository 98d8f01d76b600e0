// Stand-in for the named-pipe remoting channel of the published remoting samples (outside code, not part of the
// program): a thin wrapper over the framework's IpcChannel, which is a named pipe on Windows and a unix socket under
// Mono. The "pipe" property is the port name, and the channel sends to and receives pipe://<pipe name>/<object uri>.
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Messaging;

namespace Microsoft.Samples.Runtime.Remoting.Channels.Pipe
{
	public class PipeChannel : IChannelReceiver, IChannelSender
	{
		private const string cPipeScheme = "pipe://";
		private const string cIpcScheme = "ipc://";

		private IpcChannel mChannel;

		// Client side only.
		public PipeChannel()
		{
			mChannel = new IpcChannel();
		}

		// Client and server side, listening on properties["pipe"].
		public PipeChannel(IDictionary properties, IClientChannelSinkProvider clientSinkProvider, IServerChannelSinkProvider serverSinkProvider)
		{
			Hashtable ipcProperties = new Hashtable();
			ipcProperties["portName"] = properties["pipe"];
			mChannel = new IpcChannel(ipcProperties, clientSinkProvider, serverSinkProvider);
		}

		public string ChannelName
		{
			get { return "pipe"; }
		}

		public int ChannelPriority
		{
			get { return mChannel.ChannelPriority; }
		}

		public string Parse(string url, out string objectURI)
		{
			objectURI = null;
			if (url == null || !url.StartsWith(cPipeScheme))
				return null;
			return ToPipe(mChannel.Parse(ToIpc(url), out objectURI));
		}

		public object ChannelData
		{
			get { return mChannel.ChannelData; }
		}

		public string[] GetUrlsForUri(string objectURI)
		{
			string[] urls = mChannel.GetUrlsForUri(objectURI);
			for (int i = 0; i < urls.Length; i++)
				urls[i] = ToPipe(urls[i]);
			return urls;
		}

		public void StartListening(object data)
		{
			mChannel.StartListening(data);
		}

		public void StopListening(object data)
		{
			mChannel.StopListening(data);
		}

		public IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectURI)
		{
			objectURI = null;
			// A URL of another channel is left to that channel; without a URL the remote channel data (ipc://
			// addresses of a pipe server) decides.
			if (url != null && !url.StartsWith(cPipeScheme))
				return null;
			IMessageSink sink = mChannel.CreateMessageSink(ToIpc(url), remoteChannelData, out objectURI);
			return sink == null ? null : new IpcUriSink(sink);
		}

		private static string ToIpc(string url)
		{
			return url == null ? null : cIpcScheme + url.Substring(cPipeScheme.Length);
		}

		private static string ToPipe(string url)
		{
			return (url == null || !url.StartsWith(cIpcScheme)) ? url : cPipeScheme + url.Substring(cIpcScheme.Length);
		}

		// The messages of a proxy made for a pipe:// address carry that address; the inner channel reads ipc://.
		private class IpcUriSink : IMessageSink
		{
			private IMessageSink mNext;

			public IpcUriSink(IMessageSink next)
			{
				mNext = next;
			}

			public IMessageSink NextSink
			{
				get { return mNext; }
			}

			public IMessage SyncProcessMessage(IMessage msg)
			{
				ToIpcUri(msg);
				return mNext.SyncProcessMessage(msg);
			}

			public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
			{
				ToIpcUri(msg);
				return mNext.AsyncProcessMessage(msg, replySink);
			}

			private static void ToIpcUri(IMessage msg)
			{
				string uri = msg.Properties["__Uri"] as string;
				if (uri != null && uri.StartsWith(cPipeScheme))
					msg.Properties["__Uri"] = ToIpc(uri);
			}
		}
	}
}
