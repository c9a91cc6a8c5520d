using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Nice.BluePC;
using Nice.BluePC.Common;
using Nice.BluePC.IO;
using Nice.BluePC.Remotes.Moon;
using Nice.Systems.Remotes;
using OBox;
using Xunit;

namespace Nice.Tests.Remotes
{
	/// <summary>
	/// The program's remote controllers against the box stand-in (needs the program project).
	/// </summary>
	public class RemotesProgramTests
	{
		/// <summary>
		/// Application data whose only part set is a client connected to a stand-in box with the
		/// given card on the reader (the controllers under test use nothing else).
		/// </summary>
		private static ApplicationData Data(byte[] card)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			OBoxServer server = new OBoxServer(port);
			server.Add(0, new BoxDevice(6.9, 1));
			server.Add(5, new TransponderDevice(card));
			Thread thread = new Thread(server.Run);
			thread.IsBackground = true;
			thread.Start();

			ApplicationProfile profile = new ApplicationProfile();
			profile.Connectors = new ConnectionsSettings();
			profile.Connectors.Current = ConnectionsSettings.TCPIP;
			profile.Connectors.TcpIp = new TCPIPConnectorSettings();
			profile.Connectors.TcpIp.Address = "127.0.0.1";
			profile.Connectors.TcpIp.Port = port;
			profile.Connectors.TcpIp.Timeout = 2000;
			BluePCClient client = new BluePCClient(profile);
			client.InitConnector(false);

			ApplicationData data = (ApplicationData)FormatterServices.GetUninitializedObject(typeof(ApplicationData));
			typeof(BaseApplicationData).GetField("client", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(data, client);
			return data;
		}

		private static uint CardCode(ApplicationData data)
		{
			TransponderRemote t = new TransponderRemote();
			t.Decode(data.Client.TransponderDeviceManager.ReadCode());
			return t.Code;
		}

		// Moon card codes in a sequence, as the card panel's OK runs it: the range 100..120 by 10
		// gives three codes; each card gets the next one and the sequence ends after the last.
		[Fact]
		public void TransponderSequenceWritesEachCardTheNextCode()
		{
			byte[] card = new byte[10];
			card[0] = 1;
			ApplicationData data = Data(card);
			TransponderRemoteController controller = new TransponderRemoteController(new BasePanel(), data, new TransponderRemoteSettings());
			controller.CurrentSettings.Remote = new TransponderRemote();
			controller.CurrentSettings.SequenceProgEnabled = true;
			controller.CurrentSettings.NewCode = 100;
			controller.CurrentSettings.ToCode = 120;
			controller.CurrentSettings.CodeStep = 10;

			Assert.True(controller.VerifyCodeChangeSettings() && controller.CheckCodeChangeSettings());
			Assert.Equal(3, controller.CurrentSettings.CodesAmount);

			uint[] written = new uint[3];
			bool more = true;
			for (int i = 0; i < 3; i++)
			{
				Assert.True(more);
				Assert.True(controller.ChangeCodeRND(1));
				written[i] = CardCode(data);
				more = controller.ContinueSequenceProgramming;
				controller.UpdateNewCode();
			}
			Assert.Equal(new uint[] { 100, 110, 120 }, written);
			Assert.False(more);
		}

		// A sequence without a step, or ending below its first code, is refused before any card
		// is written.
		[Theory]
		[InlineData(100u, 120u, 0)]
		[InlineData(100u, 90u, 10)]
		public void IncoherentSequenceIsRefused(uint from, uint to, int step)
		{
			TransponderRemoteController controller = new TransponderRemoteController(new BasePanel(), null, new TransponderRemoteSettings());
			controller.CurrentSettings.SequenceProgEnabled = true;
			controller.CurrentSettings.NewCode = from;
			controller.CurrentSettings.ToCode = to;
			controller.CurrentSettings.CodeStep = step;
			Assert.False(controller.CheckCodeChangeSettings());
		}
	}
}
