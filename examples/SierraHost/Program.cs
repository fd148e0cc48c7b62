/*
 * Runs an interactive console host around a SierraPlugin. It attaches a PCCardModem, subscribes
 * printers to the plugin's events, then reads commands from standard input until end of input or
 * quit. Each line is split on spaces and dispatched by Run, whose switch key joins the command
 * word with the word count. A false result prints the usage text and any exception prints its
 * message, so one bad command does not end the loop. The device is closed once after the loop,
 * whichever way the loop ended.
 */
using System;
using System.Threading;
using CyreZo;

namespace SierraHost
{
	/// <summary>
	/// The connection manager's part: creates the plug-in, hands it the PC card, prints every
	/// event as one line and runs one command a line from standard input.
	/// </summary>
	public class Program
	{
		private const string Usage = "usage: open | refresh | close | scan | select MCC MNC | mode | radio on|off | connect APN [USER PASSWORD] | disconnect | abort | sim | pin enter|on|off PIN | pin change OLD NEW | memory | entry NAME NUMBER | entries | settings [CENTRE VALIDITY CLASS] | send NUMBER TEXT... | read | bands | band VALUE | wait SECONDS | quit";

		/// <summary>
		/// Shared by Main, the event handlers and Run; it is set before the first command is read.
		/// </summary>
		private static SierraPlugin plugin;

		public static void Main(string[] args)
		{
			plugin = new SierraPlugin();
			plugin.Device = new PCCardModem();
			plugin.DeviceInitialized += delegate(NetworkType type, int code, string message) { Print("DeviceInitialized", code, message); };
			plugin.NetworkSwitched += delegate(NetworkType type, int code, string message) { Print("NetworkSwitched", code, message); };
			plugin.ConnectionStateChanged += delegate(NetworkType type, int code, string message) { Print("ConnectionStateChanged", code, message); };
			plugin.SIMSecurityEventOccurred += delegate(NetworkType type, int code, string message) { Print("SIMSecurityEventOccurred", code, message); };
			plugin.NetworkStateChanged += delegate(NetworkType type, int code, string message, NetworkStateType state)
			{
				// The line reports the selection the plugin holds when the event fires, cast to
				// Gen25Network for its name and codes.
				Gen25Network net = (Gen25Network)plugin.Selected;
				Print("NetworkStateChanged", code, message + " " + state + " " + net.Name + " " + net.MCC + " " + net.MNC);
			};
			plugin.SignalStrengthChanged += delegate(NetworkType type, SignalStrengthType strength) { Console.WriteLine("event SignalStrengthChanged: " + strength); };
			plugin.TrafficOccurred += delegate(NetworkType type, int sent, int received) { Console.WriteLine("event TrafficOccurred: sent " + sent + " received " + received); };
			plugin.SMSArrived += delegate(NetworkType type, SMSInfo[] messages)
			{
				foreach(SMSInfo sms in messages) Console.WriteLine("event SMSArrived: " + Describe(sms));
			};

			string line;
			// ReadLine returns null at end of input, which ends the loop the same way quit does.
			while((line = Console.ReadLine()) != null)
			{
				// RemoveEmptyEntries keeps runs of spaces from making empty words, so a blank or
				// all-space line gives zero words and is skipped.
				string[] words = line.Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);
				if(words.Length == 0) continue;
				if(words[0] == "quit") break;
				try
				{
					// The trimmed raw line goes along so send can recover its text with the inner
					// spacing intact.
					if(!Run(words, line.Trim())) Console.WriteLine(Usage);
				}
				catch(Exception ex)
				{
					Console.WriteLine("error: " + ex.Message);
				}
			}
			Console.WriteLine("close: " + plugin.CloseDevice());
		}

		private static void Print(string name, int code, string message)
		{
			Console.WriteLine("event " + name + ": " + code + " " + message);
		}

		private static string Describe(SMSInfo sms)
		{
			return sms.PhoneNo + " " + sms.DateTimeStamp.ToString("yyyy-MM-dd HH:mm:ss") + " " + sms.Message;
		}

		/// <summary>Runs one command; false where the command or its arguments are unknown.</summary>
		private static bool Run(string[] words, string line)
		{
			// The key is the command plus the total word count: "pin change 1111 2222" gives
			// "pin/4" and "connect internet" gives "connect/2". A known command with the wrong
			// count matches no case and reaches the send check below, which returns false.
			switch(words[0] + "/" + words.Length)
			{
				case "open/1":
					Console.WriteLine("open: " + plugin.OpenDevice());
					return true;
				case "close/1":
					Console.WriteLine("close: " + plugin.CloseDevice());
					return true;
				case "refresh/1":
					plugin.RefreshDeviceData();
					// Main assigned a PCCardModem as the device, so this cast reaches IMEINo.
					PCCardModem card = (PCCardModem)plugin.Device;
					Console.WriteLine("device: " + card.Name + " (" + card.DescriptiveName + ") IMEI " + card.IMEINo + " driver " + card.Driver + " manufacturer " + card.Manufacturer + " firmware " + card.Firmware);
					return true;
				case "scan/1":
					Network[] found = plugin.ScanForNetworks();
					if(found == null) Console.WriteLine("scan: failed");
					else foreach(Gen25Network net in found) Console.WriteLine("network: " + net.Name + " " + net.MCC + " " + net.MNC + " " + net.State);
					return true;
				case "select/3":
					// Only MCC and MNC come from the input; the printed name is whatever the
					// plugin reports as selected afterwards.
					Gen25Network choice = new Gen25Network();
					choice.Name = "";
					choice.MCC = words[1];
					choice.MNC = words[2];
					Console.WriteLine("select: " + plugin.SelectNetwork(choice) + " " + ((Gen25Network)plugin.Selected).Name + " " + plugin.ModeOfSelection);
					return true;
				case "mode/1":
					Console.WriteLine("mode: " + plugin.ModeOfSelection);
					return true;
				case "radio/2":
					if(words[1] != "on" && words[1] != "off") return false;
					// Enabled is read back so the line shows the state the plugin reports, not
					// just the request.
					plugin.Enabled = words[1] == "on";
					Console.WriteLine("radio: " + (plugin.Enabled ? "on" : "off"));
					return true;
				case "connect/2":
				case "connect/4":
					// The APN is also the profile name. User name and password are set only in the
					// four-word form and otherwise stay null.
					Gen25NetworkProfile profile = new Gen25NetworkProfile();
					profile.Name = words[1];
					profile.NetworkInformation.APN = words[1];
					profile.TCPIPInformation.IPInformation.DHCPEnabled = true;
					if(words.Length == 4)
					{
						profile.UserCredentials.UserName = words[2];
						profile.UserCredentials.Password = words[3];
					}
					Console.WriteLine("connect: " + plugin.Connect(profile) + " address '" + plugin.ConnectInfo.IPAddress + "'");
					return true;
				case "disconnect/1":
					Console.WriteLine("disconnect: " + plugin.Disconnect());
					return true;
				case "abort/1":
					Console.WriteLine("abort: " + plugin.AbortConnection());
					return true;
				case "sim/1":
					string flags = "";
					// Every SIMStateType is tested and the ones set are joined into one line; none
					// set prints "none".
					foreach(SIMStateType state in Enum.GetValues(typeof(SIMStateType)))
						if(plugin.SIMStatus.getStatus(state)) flags += " " + state;
					Console.WriteLine("sim:" + (flags.Length == 0 ? " none" : flags));
					return true;
				case "pin/3":
					// Entering a PIN passes an empty string as the new PIN.
					if(words[1] == "enter") Console.WriteLine("pin enter: " + plugin.EnterCredentials(words[2], ""));
					else if(words[1] == "on" || words[1] == "off") Console.WriteLine("pin " + words[1] + ": " + plugin.EnableCredentials(words[1] == "on", words[2]));
					else return false;
					return true;
				case "pin/4":
					if(words[1] != "change") return false;
					Console.WriteLine("pin change: " + plugin.ChangeCredentials(words[2], words[3]));
					return true;
				case "memory/1":
					PhonebookMemory memory = plugin.GetMemorySettings();
					Console.WriteLine(memory == null ? "memory: failed" : "memory: " + memory.Name + " " + memory.Used + " used of " + memory.Total);
					return true;
				case "entry/3":
					// For "entry NAME NUMBER", the phone is words[2] and the identifier is
					// words[1].
					Console.WriteLine("entry: " + plugin.SaveEntry(new PhonebookEntry(0, words[2], 1, words[1])));
					return true;
				case "entries/1":
					PhonebookCollection entries = plugin.GetEntries();
					if(entries == null) Console.WriteLine("entries: failed");
					else
					{
						Console.WriteLine("entries: " + entries.Count);
						foreach(PhonebookEntry entry in entries) Console.WriteLine("entry: " + entry.Identifier + " " + entry.Phone);
					}
					return true;
				case "settings/1":
				case "settings/4":
					if(words.Length == 4)
					{
						// SMSSettings is a struct, so the getter returns a copy, and edits reach
						// the plugin only through the assignment back. byte.Parse throws for a
						// validity above 255, and Main catches it.
						SMSSettings settings = plugin.Settings;
						settings.ServiceCentreNo = words[1];
						settings.ValidityPeriod = byte.Parse(words[2]);
						settings.MessageClass = int.Parse(words[3]);
						plugin.Settings = settings;
					}
					SMSSettings current = plugin.Settings;
					Console.WriteLine("settings: centre " + current.ServiceCentreNo + " validity " + current.ValidityPeriod + " class " + current.MessageClass);
					return true;
				case "read/1":
					SMSInfo[] messages = plugin.ReadAllSMS(SMSFlag.All);
					if(messages == null || messages.Length == 0) Console.WriteLine("read: no messages");
					else foreach(SMSInfo sms in messages) Console.WriteLine("sms: " + Describe(sms));
					return true;
				case "bands/1":
					BandsCollection bands = plugin.SupportedBands;
					if(bands == null) Console.WriteLine("bands: none");
					else foreach(Band band in bands) Console.WriteLine("band: " + band.Value + " " + band.Name + (band.Selected ? " (active)" : ""));
					Console.WriteLine("active band: " + plugin.ActiveBand.Name);
					return true;
				case "band/2":
					// A bare number gives a nameless band. It is replaced by the supported band
					// with the same Value when one exists, so that band's name and Selected flag
					// are what gets sent.
					Band wanted = new Band("", int.Parse(words[1]), false);
					if(plugin.SupportedBands != null) wanted = plugin.SupportedBands.Find(b => b.Value == wanted.Value) ?? wanted;
					Console.WriteLine("band: " + plugin.SelectBand(wanted) + " active " + plugin.ActiveBand.Name);
					return true;
				case "wait/2":
					// Seconds may be fractional: "wait 1.5" sleeps 1500 ms, and events keep
					// printing meanwhile.
					Thread.Sleep((int)(double.Parse(words[1]) * 1000));
					return true;
			}
			// send is outside the switch because its word count varies; it needs a number and at
			// least one word of text.
			if(words[0] != "send" || words.Length < 3) return false;
			SMSInfo message = new SMSInfo();
			message.PhoneNo = words[1];
			// The text is everything after the first occurrence of the number: "send 0700 hi
			// there" gives "hi  there", inner spaces kept.
			message.Message = line.Substring(line.IndexOf(words[1]) + words[1].Length).Trim();
			// TypeOfAddress is a struct, so each of the two properties below receives its own copy
			// of this value.
			TypeOfAddress address = new TypeOfAddress();
			address.TypeOfNumber = TypOfNum.International;
			address.NumberingPlan = NumPlan.Planisdn;
			message.TypeOfAddress_Of_Phone = address;
			message.TypeOfAddress_Of_SMSC = address;
			// The coding scheme is a class and a new SMSInfo does not create one, so it is built
			// here before its encoding is set.
			message.SMS_DataCodingScheme = new DataCodingScheme();
			message.SMS_DataCodingScheme.SMSDataEncoding = DCScheme.GSM7;
			Console.WriteLine("send: " + plugin.SendSMS(message));
			return true;
		}
	}
}
