/*
 * Defines the data objects exchanged with a plug-in: networks, connection profiles, SIM flags,
 * phonebook entries and bands. Gen25NetworkProfile builds its nested objects up front, so callers
 * can assign deep members such as NetworkInformation.APN directly. SIMStateTypes keeps independent
 * flags rather than one state, and ZMException carries a numeric code in HResult.
 */
using System;
using System.Collections.Generic;

namespace CyreZo
{
	public class Network
	{
		public NetworkStateType State { get; set; }
		public NetworkType TypeOfNetwork { get; set; }
		public string VolumeUnit { get; set; }
	}

	/// <summary>
	/// Network selection compares and reports networks by MCC and MNC; Name is descriptive.
	/// </summary>
	public class Gen25Network : Network
	{
		public string Name { get; set; }
		public string MCC { get; set; }
		public string MNC { get; set; }
		public SignalStrengthType SignalStrength { get; set; }
	}

	public class CurrentConnectionInfo
	{
		public string IPAddress { get; set; }
	}

	public class Profile
	{
		public string Name { get; set; }
	}

	public class Gen25NetworkProfile : Profile
	{
		/// <summary>
		/// These initializers let the host set nested fields without null checks.
		/// </summary>
		public Credentials UserCredentials { get; set; } = new Credentials();
		public TCPIPInfo TCPIPInformation { get; set; } = new TCPIPInfo();
		public GPRSInfo NetworkInformation { get; set; } = new GPRSInfo();
	}

	public class Credentials
	{
		public string UserName { get; set; }
		public string Password { get; set; }
	}

	public class TCPIPInfo
	{
		public IPInfo IPInformation { get; set; } = new IPInfo();
	}

	public class IPInfo
	{
		public bool DHCPEnabled { get; set; }
	}

	public class GPRSInfo
	{
		public string APN { get; set; }
		public bool DataCompression { get; set; }
		public bool HeaderCompression { get; set; }
	}

	/// <summary>
	/// The set of SIM states that hold now.
	/// </summary>
	public class SIMStateTypes
	{
		/// <summary>
		/// Membership means the flag holds; a state never set reads as false.
		/// </summary>
		private HashSet<SIMStateType> states = new HashSet<SIMStateType>();

		public bool getStatus(SIMStateType state)
		{
			return states.Contains(state);
		}

		public void setStatus(SIMStateType state, bool value)
		{
			// Adding a present state or removing an absent one leaves the set unchanged, so
			// repeated calls are harmless.
			if(value) states.Add(state);
			else states.Remove(state);
		}
	}

	public class PhonebookEntry
	{
		public PhonebookEntry(int index, string phone, int type, string identifier)
		{
			Phone = phone;
			Identifier = identifier;
		}

		public string Phone { get; set; }
		public string Identifier { get; set; }
	}

	/// <summary>
	/// Deriving from List gives callers Count, foreach and Find without extra members.
	/// </summary>
	public class PhonebookCollection : List<PhonebookEntry>
	{
	}

	public class PhonebookMemory
	{
		public PhonebookMemory(string name, int used, int total)
		{
			Name = name;
			Used = used;
			Total = total;
		}

		public string Name { get; set; }
		public int Used { get; set; }
		public int Total { get; set; }
	}

	public class Band
	{
		public Band(string name, int value, bool selected)
		{
			Name = name;
			Value = value;
			Selected = selected;
		}

		public string Name { get; set; }
		public int Value { get; set; }
		public bool Selected { get; set; }
	}

	/// <summary>
	/// Like PhonebookCollection, it inherits List members; the host uses Find to match a band by
	/// Value.
	/// </summary>
	public class BandsCollection : List<Band>
	{
	}

	public class ZMException : Exception
	{
		public ZMException(int code, string message) : base(message)
		{
			// The int code rides in HResult, so a handler can read it back from the Exception
			// type.
			HResult = code;
		}
	}
}
