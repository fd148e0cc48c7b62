/*
 * Declares the event signatures and the capability interfaces a device plug-in can implement. A
 * host subscribes to events typed by these delegates and calls methods that report success as bool
 * or, for SendSMS, as int. The capabilities are split by area: connection, network selection and
 * state, radio, SIM, phonebook, SMS and bands.
 */
using System;

namespace CyreZo
{
	/// <summary>
	/// Every delegate starts with the NetworkType of the raising network, so one handler can serve
	/// several network types.
	/// </summary>
	public delegate void StateChangedDelegate(NetworkType type, int code, string message);
	public delegate void NetworkStateChangedDelegate(NetworkType type, int code, string message, NetworkStateType newState);
	public delegate void SignalStrengthDelegate(NetworkType type, SignalStrengthType strength);
	public delegate void TrafficOccurredDelegate(NetworkType type, int sent, int received);
	public delegate void SMSArrivedDelegate(NetworkType type, SMSInfo[] messages);

	public interface IConnection
	{
		/// <summary>
		/// The host reads IPAddress from this right after Connect returns.
		/// </summary>
		CurrentConnectionInfo ConnectInfo { get; }
		event StateChangedDelegate ConnectionStateChanged;
		bool Connect(Profile profile);
		bool Disconnect();
		bool AbortConnection();
	}

	public interface INetworkSelection
	{
		Network[] ScanForNetworks();
		event StateChangedDelegate NetworkSelected;
		/// <summary>
		/// The host casts this to Gen25Network to read name, MCC and MNC.
		/// </summary>
		Network Selected { get; }
		NetworkSelectionMode ModeOfSelection { get; set; }
		bool SelectNetwork(Network newNetwork);
	}

	public interface INetworkState
	{
		event NetworkStateChangedDelegate NetworkStateChanged;
		event TrafficOccurredDelegate TrafficOccurred;
	}

	/// <summary>
	/// Extends INetworkState, so an implementer also supplies the traffic and state events.
	/// </summary>
	public interface IWirelessNetworkState : INetworkState
	{
		event SignalStrengthDelegate SignalStrengthChanged;
	}

	public interface IRadio
	{
		NetworkStateType ActiveState { get; set; }
		bool Enabled { get; set; }
	}

	public interface ISIM
	{
		SIMStateTypes SIMStatus { get; set; }
		event StateChangedDelegate SIMSecurityEventOccurred;
		bool EnableCredentials(bool enabled, string pinValue);
		/// <summary>
		/// The host passes an empty newPIN when only entering a PIN.
		/// </summary>
		bool EnterCredentials(string currentPINPUK, string newPIN);
		bool ChangeCredentials(string currentPIN, string newPIN);
	}

	public interface IPhonebook
	{
		bool SetActiveMemory(string memory);
		PhonebookMemory GetMemorySettings();
		bool SaveEntry(PhonebookEntry newEntry);
		bool DeleteEntry(int index);
		PhonebookCollection GetEntries();
	}

	public interface ISwitchableNetwork
	{
		bool SwitchNetwork(NetworkType newNetworkType);
		NetworkType ActiveType { get; }
		event StateChangedDelegate NetworkSwitched;
	}

	public interface ISMS
	{
		/// <summary>
		/// SMSSettings is a struct, so a change made through this property applies only after the
		/// edited copy is assigned back.
		/// </summary>
		SMSSettings Settings { get; set; }
		bool ConfigureSMS();
		int SendSMS(SMSInfo newMessage);
		int SendSMS(string newSMS);
		SMSInfo ReadSMS(int index);
		SMSInfo[] ReadAllSMS(SMSFlag flagValue);
		bool DeleteSMS(int index);
		bool DeleteAllSMS(int index, SMSFlag flagValue);
		bool SupportsPDU { get; }
		event SMSArrivedDelegate SMSArrived;
	}

	public interface IBandSelection
	{
		BandsCollection SupportedBands { get; }
		Band ActiveBand { get; }
		bool SelectBand(Band newBand);
	}
}
