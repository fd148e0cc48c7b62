/*
 * Tests SierraPlugin by writing a card description to a temporary file and pointing the
 * CTW004P_CARD environment variable at it. The tests then drive the plug-in through open, connect,
 * SMS, phonebook, PIN, network-selection and band calls. Every event the plug-in raises is
 * recorded as a "name code" string in a shared list under a lock, and WaitFor polls that list for
 * what the monitoring thread reports. Each test builds its plug-in through Create or Open, and
 * Dispose closes it. Parallel runs are disabled because the environment variable is shared by the
 * whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CyreZo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyreZo.Tests
{
	/// <summary>
	/// Drives SierraPlugin as the host does, against the AirCard stand-in (one per process:
	/// the tests run one at a time and each closes the plug-in it opened).
	/// </summary>
	public class SierraPluginTests : IDisposable
	{
		/// <summary>
		/// Each line of the card text is a keyword followed by its values; tests append lines (sms,
		/// locked) or remove lines with Replace to shape what the card holds.
		/// </summary>
		private const string Card = "imei 354056000123456\nimsi 234150123456789\nnumber 447700900001\npin 1234\nsmsc 447785016005\nbars 4\n" +
			"network 234 15 Vodafone home\nnetwork 234 20 Three\nnetwork 234 30 EE forbidden\nbands 2 1 3\n";

		/// <summary>
		/// Guarded by locking the list itself; the same lock also covers arrived, so a WaitFor
		/// condition can read both lists consistently.
		/// </summary>
		private readonly List<string> events = new List<string>();
		/// <summary>
		/// Filled by the SMSArrived handler, which locks events rather than this list.
		/// </summary>
		private readonly List<SMSInfo> arrived = new List<SMSInfo>();
		/// <summary>
		/// The plug-in most recently built by Create; a test that closes it itself sets it to null
		/// so Dispose does not close it a second time.
		/// </summary>
		private SierraPlugin plugin;

		/// <summary>A plug-in holding its PC card, every event recorded, not yet opened.</summary>
		private SierraPlugin Create(string card)
		{
			// A new file on every call, and the variable is set before the plug-in is built and
			// opened.
			string path = Path.GetTempFileName();
			File.WriteAllText(path, card);
			Environment.SetEnvironmentVariable("CTW004P_CARD", path);
			plugin = new SierraPlugin();
			plugin.Device = new PCCardModem();
			// Handlers record the numeric code, so assertions build the same string, e.g.
			// "initialized " + (int)DeviceState.DeviceInitialized.
			plugin.DeviceInitialized += (type, code, message) => Record("initialized " + code);
			plugin.SIMSecurityEventOccurred += (type, code, message) => Record("sim " + code);
			plugin.ConnectionStateChanged += (type, code, message) => Record("connection " + code);
			plugin.NetworkSwitched += (type, code, message) => Record("switched " + code);
			// The network state is appended after the code, e.g. "state " +
			// (int)NetworkStatus.NetworkUnavailable + " Registered".
			plugin.NetworkStateChanged += (type, code, message, state) => Record("state " + code + " " + state);
			plugin.SignalStrengthChanged += (type, strength) => Record("signal " + strength);
			plugin.TrafficOccurred += (type, sent, received) => Record("traffic " + sent + " " + received);
			// Messages are kept whole rather than as strings so tests can check their fields.
			plugin.SMSArrived += (type, messages) => { lock(events) arrived.AddRange(messages); };
			return plugin;
		}

		private SierraPlugin Open(string card = Card)
		{
			// Open asserts that opening succeeds; it uses the default card unless a test passes a
			// changed one.
			Assert.True(Create(card).OpenDevice());
			return plugin;
		}

		private void Record(string e)
		{
			lock(events) events.Add(e);
		}

		private void WaitFor(Func<bool> condition, int seconds = 40)
		{
			// Polls every 100 ms until the condition holds, failing once the deadline (40 seconds
			// by default) has passed.
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while(true)
			{
				// The condition runs under the events lock so handlers on the monitoring thread
				// cannot change the lists while it reads them.
				lock(events)
				{
					if(condition()) return;
					// The failure message lists every recorded event, which shows how far the
					// plug-in got.
					Assert.True(DateTime.Now < end, "timed out; events: " + string.Join(", ", events));
				}
				// Sleeps outside the lock so handlers can record in the meantime.
				Thread.Sleep(100);
			}
		}

		private static Gen25NetworkProfile Profile(string apn)
		{
			Gen25NetworkProfile profile = new Gen25NetworkProfile();
			profile.Name = "test";
			// Only the APN varies between tests; an empty APN makes Connect fail.
			profile.NetworkInformation.APN = apn;
			return profile;
		}

		private static SMSInfo Sms(string number, string text)
		{
			SMSInfo sms = new SMSInfo();
			sms.PhoneNo = number;
			sms.Message = text;
			sms.SMS_DataCodingScheme = new DataCodingScheme();
			return sms;
		}

		private static Gen25Network Net(string mcc, string mnc)
		{
			Gen25Network net = new Gen25Network();
			// Only MCC and MNC are given; after selection the plug-in reports the network's name,
			// as the test below checks.
			net.Name = "";
			net.MCC = mcc;
			net.MNC = mnc;
			return net;
		}

		public void Dispose()
		{
			// xUnit builds a new instance for every test and disposes it afterwards, so each
			// opened plug-in is closed before the next test writes its card.
			if(plugin != null) plugin.CloseDevice();
		}

		[Fact]
		public void OpenDevice_InitialisesTheCard_AndASecondCallAnswersAlreadyOpened()
		{
			Open();
			Assert.Contains("initialized " + (int)DeviceState.DeviceInitialized, events);
			Assert.Equal("7.3.2.1", plugin.Device.Driver);
			Assert.True(plugin.SIMStatus.getStatus(SIMStateType.SIM_DevicePresent));
			Assert.True(plugin.Enabled);
			// A second open while the card is already open still answers true.
			Assert.True(plugin.OpenDevice());
		}

		[Fact]
		public void RefreshDeviceData_FillsTheHostsDevice()
		{
			Open().RefreshDeviceData();
			PCCardModem card = (PCCardModem)plugin.Device;
			Assert.Equal("SWI_AIRCARD_AC775", card.Name);
			Assert.Equal("SWI_AIRCARD_AC775", card.DescriptiveName);
			Assert.Equal("354056000123456", card.IMEINo);
			Assert.Equal("7.3.2.1", card.Driver);
			Assert.Equal("Sierra Wireless", card.Manufacturer);
			Assert.Equal("SW775R2026001", card.Firmware);
		}

		[Fact]
		public void MonitoringThread_ReportsNetworkSignalTrafficAndArrivedSMS()
		{
			// One SMS is appended so the monitor has a message to deliver after connecting.
			Open(Card + "sms 447700900123 25011512300000 Meeting moved\n");
			Assert.True(plugin.Connect(Profile("internet")));
			// Waits for the delivered message and for traffic that is no longer "0 0", both of
			// which come from the monitoring thread.
			WaitFor(() => arrived.Count == 1 && events.Any(e => e.StartsWith("traffic ") && e != "traffic 0 0"));
			lock(events)
			{
				Assert.Contains("switched " + (int)NetworkStatus.NetworkSwitched, events);
				Assert.Contains("state " + (int)NetworkStatus.NetworkAvailable + " Active", events);
				Assert.Contains("signal SIGSTREN_SCALE4", events);
			}
			Gen25Network selected = (Gen25Network)plugin.Selected;
			Assert.Equal(new[] {"Vodafone", "234", "15"}, new[] {selected.Name, selected.MCC, selected.MNC});
			Assert.Equal("Meeting moved", arrived[0].Message);
			// Null here shows the inbox was emptied when the message was delivered.
			Assert.Null(plugin.ReadAllSMS(SMSFlag.All));
		}

		[Fact]
		public void ConnectDisconnectAndAbort_ReportTheConnectionState()
		{
			Open();
			Assert.True(plugin.Connect(Profile("internet")));
			Assert.Equal("", plugin.ConnectInfo.IPAddress);
			Assert.True(plugin.Disconnect());
			// Aborting after a disconnect answers false, yet it still raises a disconnected event.
			Assert.False(plugin.AbortConnection());
			// Expected order: authenticating and connected from Connect, then one disconnected
			// each from Disconnect and AbortConnection.
			int[] codes = {(int)UserValidationMessages.AUTHENTICATING, (int)NetworkStatus.NetworkConnected, (int)NetworkStatus.NetworkDisconnected, (int)NetworkStatus.NetworkDisconnected};
			Assert.Equal(codes.Select(c => "connection " + c), events.Where(e => e.StartsWith("connection ")));
		}

		[Fact]
		public void Connect_RefusedByTheCard_ReportsTheError()
		{
			Open();
			Assert.False(plugin.Connect(Profile("")));
			Assert.Equal("connection " + (int)ErrorMessages.ERRORCONNA, events.Last(e => e.StartsWith("connection ")));
		}

		[Fact]
		public void ScanForNetworks_ListsHomeRegisteredAndForbiddenNetworks()
		{
			Open();
			Assert.True(plugin.SelectNetwork(Net("234", "20")));
			Gen25Network[] found = plugin.ScanForNetworks().Cast<Gen25Network>().ToArray();
			// After 234/20 is selected, the scan reports the home network as Active, 234/20 as
			// Registered and the forbidden one as not allowed.
			Assert.Equal(new[] {"Vodafone 234 15 Active", "Three 234 20 Registered", "EE 234 30 NetworkAndDeviceNotAllowed"},
				found.Select(n => n.Name + " " + n.MCC + " " + n.MNC + " " + n.State));
		}

		[Fact]
		public void SelectNetwork_RegistersThere_AndAForbiddenOneFailsKeepingTheMode()
		{
			Open();
			// Selecting the forbidden network fails and leaves selection Automatic; a successful
			// selection switches it to Manual.
			Assert.False(plugin.SelectNetwork(Net("234", "30")));
			Assert.Equal(NetworkSelectionMode.Automatic, plugin.ModeOfSelection);
			Assert.True(plugin.SelectNetwork(Net("234", "20")));
			Assert.Equal(NetworkSelectionMode.Manual, plugin.ModeOfSelection);
			Gen25Network selected = (Gen25Network)plugin.Selected;
			Assert.Equal(new[] {"Three", "234", "20"}, new[] {selected.Name, selected.MCC, selected.MNC});
			Assert.Equal(NetworkStateType.Active, selected.State);
		}

		[Fact]
		public void Radio_OffDropsTheNetwork_AndOnBringsItBack()
		{
			Open();
			plugin.Enabled = false;
			Assert.False(plugin.Enabled);
			// Turning the radio off reports the network unavailable within 5 seconds.
			WaitFor(() => events.Contains("state " + (int)NetworkStatus.NetworkUnavailable + " Registered"), 5);
			// With no network, SendSMS answers zero messages sent.
			Assert.Equal(0, plugin.SendSMS(Sms("447700900001", "no network")));
			plugin.Enabled = true;
			Assert.True(plugin.Enabled);
			Assert.True(plugin.Connect(Profile("internet")));
		}

		[Fact]
		public void SimPin_EnableChangeAndDisable_CheckThePin()
		{
			Open();
			Assert.False(plugin.EnableCredentials(true, "9999"));
			Assert.True(plugin.EnableCredentials(true, "1234"));
			Assert.True(plugin.SIMStatus.getStatus(SIMStateType.SIM_EnablePin));
			// After a change, only the new PIN is accepted; the old one now fails.
			Assert.False(plugin.ChangeCredentials("9999", "4321"));
			Assert.True(plugin.ChangeCredentials("1234", "4321"));
			Assert.False(plugin.EnableCredentials(false, "1234"));
			Assert.True(plugin.EnableCredentials(false, "4321"));
			Assert.False(plugin.SIMStatus.getStatus(SIMStateType.SIM_EnablePin));
		}

		[Fact]
		public void LockedSim_AsksForCredentials_AndOnlyTheRightPinUnlocksIt()
		{
			// The appended locked line makes opening still succeed but raise a credentials
			// request, and Connect is refused until the right PIN is entered.
			Create(Card + "locked 1\n");
			Assert.True(plugin.OpenDevice());
			Assert.Contains("sim " + (int)SIMSecurityEvents.SIM_REQ_CREDENTIALS, events);
			Assert.True(plugin.SIMStatus.getStatus(SIMStateType.SIM_EnablePin));
			Assert.False(plugin.Connect(Profile("internet")));
			Assert.False(plugin.EnterCredentials("9999", ""));
			Assert.True(plugin.EnterCredentials("1234", ""));
			Assert.False(plugin.SIMStatus.getStatus(SIMStateType.SIM_BlockPin));
			Assert.True(plugin.SIMStatus.getStatus(SIMStateType.SIM_DevicePresent));
			Assert.True(plugin.Connect(Profile("internet")));
			// With a second argument, EnterCredentials also changes the PIN, which is why 4321
			// then disables it.
			Assert.True(plugin.EnterCredentials("1234", "4321"));
			Assert.True(plugin.EnableCredentials(false, "4321"));
		}

		[Fact]
		public void NoSim_OpensWithoutTheMonitor()
		{
			// Without the imsi line the card reports no SIM, and the selected network stays
			// Registered on GSM.
			Open(Card.Replace("imsi 234150123456789\n", ""));
			Assert.False(plugin.SIMStatus.getStatus(SIMStateType.SIM_DevicePresent));
			Assert.Equal(NetworkStateType.Registered, plugin.Selected.State);
			Assert.Equal(NetworkType.NETTYPE_GSM, plugin.Selected.TypeOfNetwork);
		}

		[Fact]
		public void Phonebook_SavesAndListsEntries_InTheActiveMemory()
		{
			Open();
			// The leading plus is not kept in the stored number.
			Assert.True(plugin.SaveEntry(new PhonebookEntry(0, "+447700900123", 1, "Alice")));
			PhonebookEntry entry = Assert.Single(plugin.GetEntries());
			Assert.Equal(new[] {"Alice", "447700900123"}, new[] {entry.Identifier, entry.Phone});
			Assert.True(plugin.SetActiveMemory("ME"));
			PhonebookMemory memory = plugin.GetMemorySettings();
			// After switching, ME holds 1 entry out of 250; the loop adds 249 more to fill it, so
			// the next save is refused.
			Assert.Equal(new object[] {"ME", 1, 250}, new object[] {memory.Name, memory.Used, memory.Total});
			for(int i = 1; i < 250; i++) plugin.SaveEntry(new PhonebookEntry(0, "447700900123", 1, "Alice"));
			Assert.False(plugin.SaveEntry(new PhonebookEntry(0, "447700900124", 1, "Bob")));
		}

		[Fact]
		public void SmsSettings_AreReadAndSaved_AndAnEmptyCentreIsRefused()
		{
			Open();
			SMSSettings settings = plugin.Settings;
			// Values read back from the card's smsc line and the plug-in's defaults.
			Assert.Equal(new object[] {"447785016005", (byte)167, 1}, new object[] {settings.ServiceCentreNo, settings.ValidityPeriod, settings.MessageClass});
			settings.ServiceCentreNo = "447700900999";
			settings.ValidityPeriod = 170;
			settings.MessageClass = 2;
			plugin.Settings = settings;
			// An empty service centre is refused and the previous one is kept.
			settings.ServiceCentreNo = "";
			plugin.Settings = settings;
			Assert.Equal("447700900999", plugin.Settings.ServiceCentreNo);
			Assert.Equal(1, plugin.SendSMS(Sms("447700900001", "via the new centre")));
			Assert.Equal("447700900999", Assert.Single(plugin.ReadAllSMS(SMSFlag.All)).SMSCNo);
		}

		[Fact]
		public void SendSMS_ToTheCardsOwnNumber_ComesBackIntoTheInbox()
		{
			Open();
			// The one-second margin lets a stamp truncated to whole seconds still fall in range.
			DateTime before = DateTime.Now.AddSeconds(-1);
			Assert.Equal(1, plugin.SendSMS(Sms("447700900001", "hello me")));
			SMSInfo back = Assert.Single(plugin.ReadAllSMS(SMSFlag.All));
			Assert.Equal(new[] {"+447700900001", "hello me"}, new[] {back.PhoneNo, back.Message});
			Assert.InRange(back.DateTimeStamp, before, DateTime.Now);
		}

		[Fact]
		public void SendSMS_AndSettings_TakeALeadingPlus()
		{
			Open();
			SMSSettings settings = plugin.Settings;
			settings.ServiceCentreNo = "+447700900999";
			plugin.Settings = settings;
			SWI_STRUCT_SMS_Param onCard = new SWI_STRUCT_SMS_Param();
			// Reads the card directly to check that the stored centre has no plus: the first
			// nSCAddressLength characters of SCAddressNumber.
			Assert.Equal(SWI_RCODE.SWI_RCODE_OK, SierraMethods.GetSMSSettings(ref onCard));
			Assert.Equal("447700900999", string.Concat(onCard.SCAddressNumber.Take((int)onCard.nSCAddressLength)));
			Assert.Equal(1, plugin.SendSMS(Sms("+447700900001", "reply")));
			SMSInfo back = Assert.Single(plugin.ReadAllSMS(SMSFlag.All));
			Assert.Equal(new[] {"+447700900001", "447700900999", "reply"}, new[] {back.PhoneNo, back.SMSCNo, back.Message});
		}

		[Fact]
		public void SendSMS_WithoutNetwork_AnswersZero()
		{
			Open(Card.Replace("network 234 15 Vodafone home\n", ""));
			Assert.Equal(0, plugin.SendSMS(Sms("447700900001", "lost")));
		}

		[Fact]
		public void ReadAllSMS_ReadsTheInbox_WithFourDigitYears_ThenDeletesIt()
		{
			// Timestamps have two-digit years read as 20yy, so "25011512300000" gives 2025-01-15
			// 12:30:00 and "99123123595900" gives 2099-12-31 23:59:59.
			Open(Card + "sms 447700900123 25011512300000 Meeting moved\nsms 12345 99123123595900 Short code\n");
			SMSInfo[] inbox = plugin.ReadAllSMS(SMSFlag.All);
			// The eleven-digit sender comes back with a plus added, while the short code "12345"
			// stays as given.
			Assert.Equal(new[] {"+447700900123 Meeting moved", "12345 Short code"}, inbox.Select(m => m.PhoneNo + " " + m.Message));
			Assert.Equal(new DateTime(2025, 1, 15, 12, 30, 0), inbox[0].DateTimeStamp);
			Assert.Equal(new DateTime(2099, 12, 31, 23, 59, 59), inbox[1].DateTimeStamp);
			Assert.Equal("447785016005", inbox[0].SMSCNo);
			Assert.Null(plugin.ReadAllSMS(SMSFlag.All));
		}

		[Fact]
		public void ReadAllSMS_AMessageWithABadTimestamp_KeepsItAndTheOthers()
		{
			// Month 13 cannot be parsed, yet that message is still returned and the next one keeps
			// its correct stamp.
			Open(Card + "sms 447700900123 25131512300000 Bad month\nsms 12345 25011512300000 Short code\n");
			SMSInfo[] inbox = plugin.ReadAllSMS(SMSFlag.All);
			Assert.Equal(new[] {"Bad month", "Short code"}, inbox.Select(m => m.Message));
			Assert.Equal(new DateTime(2025, 1, 15, 12, 30, 0), inbox[1].DateTimeStamp);
			Assert.Null(plugin.ReadAllSMS(SMSFlag.All));
		}

		[Fact]
		public void Bands_ListedWithTheActiveOne_AndOnlySupportedOnesSelected()
		{
			Open();
			Assert.Equal(new[] {"SWI_BAND_Gsm900", "SWI_BAND_Gsm850", "SWI_BAND_Dcs1800"}, plugin.SupportedBands.Select(b => b.Name));
			// The active band's value, 2, is the first number on the card's bands line.
			Assert.Equal(2, plugin.ActiveBand.Value);
			Assert.True(plugin.SelectBand(plugin.SupportedBands[2]));
			// A band outside the supported list is refused, and the active band stays the one
			// chosen just before.
			Assert.False(plugin.SelectBand(new Band("", (int)SWI_TYPE_Band.SWI_BAND_Pcs1900, false)));
			Assert.Equal("SWI_BAND_Dcs1800", plugin.ActiveBand.Name);
		}

		[Fact]
		public void CloseDevice_DisconnectsAndStopsTheMonitor()
		{
			Open();
			Assert.True(plugin.Connect(Profile("internet")));
			// Closing ends the open connection, so the last connection event is disconnected.
			Assert.True(plugin.CloseDevice());
			// Cleared so that Dispose does not close the plug-in again.
			plugin = null;
			Assert.Equal("connection " + (int)NetworkStatus.NetworkDisconnected, events.Last(e => e.StartsWith("connection ")));
			WaitFor(() => events.Contains("state " + (int)NetworkStatus.NetworkUnavailable + " Registered"), 5);
		}

		[Fact]
		public void OpenDevice_AfterClose_ReopensTheCardAndRestartsTheMonitor()
		{
			Open();
			WaitFor(() => events.Contains("state " + (int)NetworkStatus.NetworkAvailable + " Active"));
			Assert.True(plugin.CloseDevice());
			// Cleared so that only events raised after reopening can satisfy the wait.
			lock(events) events.Clear();
			Assert.True(plugin.OpenDevice());
			WaitFor(() => events.Contains("state " + (int)NetworkStatus.NetworkAvailable + " Active") && events.Contains("signal SIGSTREN_SCALE4"));
		}
	}
}
