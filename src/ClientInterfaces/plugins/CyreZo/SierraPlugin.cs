/*
 * Drives a wireless modem card through SierraMethods and exposes it through connection, radio,
 * SIM, phonebook, SMS and band interfaces. OpenDevice opens the card, enables the modem, reads the
 * SIM lock and IMSI state, then starts a background polling thread. CloseDevice disconnects,
 * signals the shutdown event, joins or aborts that thread and closes the card. The poller in
 * runSierraProcesses reads network status, signal bars, traffic counters and stored SMS on
 * staggered ticks. It raises network, signal and traffic events only when a value differs from the
 * last one seen, and an SMS event whenever messages are found. Foreground operations set the
 * inherited isCriticalActRunning flag under lock(this) and clear it in finally, and the poller
 * skips its device calls while the flag is set, so the two don't interleave on the card.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Text;
using Com.BugsHandler;

namespace CyreZo
{
	public class SierraPlugin : DevicePlugin, IConnection, INetworkSelection, IRadio, ISIM, IWirelessNetworkState, INetworkState, IPhonebook, ISwitchableNetwork, ISMS, IBandSelection
	{
		/// <summary>
		/// Shared logger taken from BugsHandler.Instance. Nearly every catch block reports here
		/// instead of rethrowing, so callers usually see false, null or 0 rather than an exception.
		/// </summary>
		private BugsHandler bugHandler;
		/// <summary>
		/// Polling thread. The constructor creates an unstarted one, and OpenDevice replaces it
		/// with a fresh started one. CloseDevice reads its ThreadState to decide whether to signal
		/// and join it.
		/// </summary>
		private Thread thrdSierra;
		/// <summary>
		/// Inner-loop flag for the poller. startThread sets it before the thread starts and
		/// stopThread clears it. The loop re-checks it between its steps so it can leave part-way
		/// through a tick.
		/// </summary>
		private bool continueThread;

		/// <summary>
		/// The poller's outer loop waits up to 5 seconds on this event each round and ends once it
		/// is set. CloseDevice sets and closes it, so OpenDevice creates a new one every time it
		/// starts a thread.
		/// </summary>
		private ManualResetEvent shutdownDevice;

		/// <summary>
		/// Constructed as a Gen25Network and cast back to that type wherever name, MNC, MCC or
		/// signal strength are written. Its TypeOfNetwork is the network type passed with every
		/// event except DeviceInitialized.
		/// </summary>
		private Network curNetwork;
		/// <summary>
		/// Cached selection mode. It is refreshed from the device by the ModeOfSelection getter and
		/// forced to Manual after a successful SelectNetwork.
		/// </summary>
		private NetworkSelectionMode curNetSelMode;
		/// <summary>
		/// Cleared by SetNetworksNull during CloseDevice. ScanForNetworks returns its result
		/// directly instead of storing it here.
		/// </summary>
		private Network[] foundNetworks;
		/// <summary>
		/// Per-SIMStateType flags read with getStatus and written with setStatus. SIM_DevicePresent
		/// gates SMS polling, and SIM_EnablePin decides whether OpenDevice reads the IMSI.
		/// </summary>
		private SIMStateTypes simState;
		/// <summary>
		/// A null ServiceCentreNo means the settings have not been loaded yet. The Settings getter
		/// and SendSMS then call getSMSConfig before using them.
		/// </summary>
		private SMSSettings smsConfig;
		/// <summary>
		/// Memory name, initialised to "SM". It is only stored by SetActiveMemory and echoed back
		/// as the label in GetMemorySettings. Device calls in this class always address the ADN
		/// phonebook.
		/// </summary>
		private string phoneBook;

		/// <summary>
		/// The four device strings are cached after their first successful read. An empty string
		/// causes OpenDevice or RefreshDeviceData to query again.
		/// </summary>
		private string strManufacturer;
		private string strDriverVersion;
		private string strRevId;
		private string strSerialNo;

		/// <summary>
		/// True only after onConnectionStateChanged receives NetworkConnected. It gates traffic
		/// polling and the Disconnect call in CloseDevice.
		/// </summary>
		private bool connected;
		/// <summary>
		/// Filled lazily by SupportedBands. Null means not read yet or the read failed, and
		/// SelectBand needs it populated.
		/// </summary>
		private BandsCollection bands;
		/// <summary>
		/// Its IPAddress holds the gateway value from DevicesUtil.getDHCPData while connected and
		/// "" otherwise.
		/// </summary>
		private CurrentConnectionInfo curConInfo;
		/// <summary>
		/// Makes a repeated OpenDevice return true without touching the card. CloseDevice resets it
		/// in its finally block.
		/// </summary>
		private bool openCalled;
		/// <summary>
		/// OpenDevice starts this at true and clears it only when the IMSI read is rejected. When
		/// it is false, no polling thread is started.
		/// </summary>
		private bool isSimReady;
		private bool isPinorPukSet;

		private void SetNetworksNull()
		{
			foundNetworks = null;
		}

		/// <summary>
		/// Background poller. The outer loop waits up to 5 s on shutdownDevice each round and
		/// returns once the event is set. Inside it, locals are reset and the inner loop runs while
		/// continueThread is true. An exception ends the inner loop, is logged, and the outer loop
		/// re-enters with fresh state after the next wait. Each inner tick polls only when the card
		/// is ready, enabled and not busy with a foreground operation.
		/// </summary>
		private void runSierraProcesses()
		{
			while(!shutdownDevice.WaitOne(5000,false))
			{
				try
				{
					// Initial pause before the first tick of every outer round, including restarts
					// after an exception.
					Thread.Sleep(2000);
					int lastSent, lastRecd;
					SignalStrengthType newSS, lastSS;
					// These trackers live only for one outer round. After an exception restart,
					// the first ticks compare against fresh defaults, so current values are
					// reported again.
					lastSS = newSS = SignalStrengthType.SIGSTREN_NONE;
					lastSent = lastRecd = 0;
					int timeElapsed = 0;
					string netName = "";
					SWI_STRUCT_NetworkStatus netStatus = new SWI_STRUCT_NetworkStatus();
					// Starts at UnknownIMSI so the first successful status read normally counts as
					// a change and publishes the initial network state.
					SWI_TYPE_ServiceStatus lastServiceStatus = SWI_TYPE_ServiceStatus.SWI_SERVICE_STATUS_UnknownIMSI;
					// The native API reads sizeStruct to learn the struct size. getNetworkStatus
					// sets it again on its own fresh copy.
					netStatus.sizeStruct = (uint)Marshal.SizeOf(netStatus);
					while(continueThread)
					{						
						// Tick counter that drives the cadence of every check below.
						timeElapsed++;

						if(!continueThread) break;						

						// While the card is not ready or is disabled, nothing is polled. The
						// remembered status is forced to NoService so that a Normal status after
						// re-enabling registers as a change and republishes the network.
						if(isReady && enabled)
						{
							// While a foreground operation holds the busy flag, the whole tick is
							// skipped. timeElapsed has already advanced, so a check due on that
							// tick waits for its next multiple.
							if(!isCriticalActRunning)
							{
								#region Network Status Check
								// Ticks 1 and 2 poll, then every fifth tick (5, 10, 15, ...).
								// Ticks 3 and 4 do not poll the network status.
								if(timeElapsed < 3 || timeElapsed % 5 == 0)
								{
									getNetworkStatus(ref netStatus);
									// Work happens only when the service status value changes. A
									// provider name change under an unchanged Normal status is not
									// noticed here.
									if(netStatus.eServiceStatus != lastServiceStatus)
									{
										lastServiceStatus = netStatus.eServiceStatus;

										if(lastServiceStatus == SWI_TYPE_ServiceStatus.SWI_SERVICE_STATUS_Normal)
										{
											// The provider query returns "" on failure. The
											// fallback decodes szNetwork as ASCII and trims the
											// trailing NUL padding.
											netName = getNetworkProvider();
											if(netName.Length == 0) netName = Encoding.ASCII.GetString(netStatus.szNetwork).TrimEnd((char)0);
											// Normal service but no usable name. A network
											// previously marked Active is downgraded to Registered
											// with its identity cleared.
											if(netName.Length == 0 && curNetwork.State == NetworkStateType.Active)
											{
												((Gen25Network)curNetwork).Name = "";
												((Gen25Network)curNetwork).MNC = "";
												((Gen25Network)curNetwork).MCC = "";
												curNetwork.State = NetworkStateType.Registered;
												onNetworkStateChanged((int) NetworkStatus.NetworkUnavailable, "Network unavailable.", curNetwork.State);
											}
											else if(netName.Length > 0 && curNetwork.State != NetworkStateType.Active)
											{
												((Gen25Network)curNetwork).Name = netName;
												((Gen25Network)curNetwork).MNC = netStatus.nMNC.ToString();
												((Gen25Network)curNetwork).MCC = netStatus.nMCC.ToString();
												// A name is now available and the network was not
												// Active. The identity is filled from the status
												// struct, NetworkSwitched is raised, and 250 ms
												// later NetworkAvailable is raised. Both events are
												// asynchronous.
												curNetwork.TypeOfNetwork = NetworkType.NETTYPE_GSM;
												curNetwork.State = NetworkStateType.Active;
												onNetworkSwitched((int)NetworkStatus.NetworkSwitched, "Network switched.");
												Thread.Sleep(250);
												onNetworkStateChanged((int) NetworkStatus.NetworkAvailable, "Network available.", curNetwork.State);
											}												
										}
										else
										{
											((Gen25Network)curNetwork).Name = "";
											((Gen25Network)curNetwork).MNC = "";
											((Gen25Network)curNetwork).MCC = "";
											// Any status other than Normal clears the identity and
											// reports unavailable. This branch runs only on a
											// status change, so it fires once per transition.
											curNetwork.State = NetworkStateType.Registered;
											onNetworkStateChanged((int) NetworkStatus.NetworkUnavailable, "Network unavailable.", curNetwork.State);
										}
									}
								}
								#endregion

								#region Signal Strength
								// Leave promptly if stopThread ran during the network step.
								if(!continueThread) break;

								Thread.Sleep(500);

								// Same cadence as the network check: ticks 1, 2, then multiples of
								// 5.
								if(timeElapsed < 3 || timeElapsed % 5 == 0)
								{
									// getRssi yields SIGSTREN_NONE when the read fails, so a
									// failed read after a good one is published as a drop to NONE.
									newSS = getRssi();
									if(lastSS != newSS)
									{
										lastSS = newSS;
										((Gen25Network)curNetwork).SignalStrength = lastSS;
										onSignalStrengthChanged(lastSS);
									}
								}
								#endregion

								#region Traffic statistics
								// Ticks 3, 6, 9, ... and only while a data connection is up.
								if(timeElapsed % 3 == 0 && connected)
								{
									uint lSent, lRecd;
									lSent = lRecd = 0;
									getTrafficStats(ref lSent,ref lRecd);
									// The native unsigned counters are compared as int. An event
									// fires when either counter moved since the last published
									// pair.
									if( ((int) lSent) != lastSent || ((int) lRecd) != lastRecd )
									{
										lastSent = (int)lSent;
										lastRecd = (int)lRecd;
										onTrafficOccurred(lastSent,lastRecd);
									}
								}
								#endregion

								#region SMS Arrival
								if(!continueThread) break;		
								Thread.Sleep(500);

								// Every fourth tick, and only when the SIM was found present.
								// ReadAllSMS deletes each message it returns from the device after
								// converting it.
								if(timeElapsed % 4 == 0)
								{
									SMSInfo[] smsFound = null;
                                    if (simState.getStatus(SIMStateType.SIM_DevicePresent))
                                    {
                                        smsFound = ReadAllSMS(SMSFlag.All);

                                        if (smsFound != null && smsFound.Length > 0) onSMSArrived(smsFound);
                                    }                                   
								}
								#endregion
								if(!continueThread) break;		
								// Together with the 500 ms pauses above and the 2 s pause below,
								// an active tick lasts about 3.5 s plus call time. Network and
								// signal checks therefore repeat roughly every 17.5 s after the
								// first two ticks.
								Thread.Sleep(500);
							}
						}
						else lastServiceStatus = SWI_TYPE_ServiceStatus.SWI_SERVICE_STATUS_NoService;

						// Runs on every tick, including skipped ones, so an idle or disabled card
						// is still revisited every 2 s.
						Thread.Sleep(2000);
					}
				}
				catch(Exception ex)
				{
					// The inner loop is abandoned. The outer while waits on shutdownDevice and
					// then starts a fresh round unless the event was set.
					bugHandler.Log(ex,"CyreZo");
				}
			}
		}

		/// <summary>
		/// Clears the inner-loop flag under this object's monitor, the same lock that the
		/// lock(this) blocks use. The poller notices it at its next continueThread check.
		/// </summary>
		private void stopThread()
		{			
			try
			{
				Monitor.Enter(this);
				continueThread = false;
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Must run before the thread starts. Otherwise the inner loop is skipped entirely, and the
		/// thread would only wake every 5 s on the outer wait.
		/// </summary>
		private void startThread()
		{			
			try
			{
				Monitor.Enter(this);
				continueThread = true;
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		#region Event Publishing Methods

		/// <summary>
		/// Calls each subscriber synchronously and always passes NETTYPE_GSM, not curNetwork's
		/// type. An exception from one handler is logged and skips the handlers after it.
		/// </summary>
		private void onDeviceInitialized(int code, string message)
		{
			try
			{
				if(DeviceInitialized != null)
				{
					Delegate[] invocationList = DeviceInitialized.GetInvocationList(); 

					foreach(StateChangedDelegate reciever in invocationList)
					{
						reciever(NetworkType.NETTYPE_GSM, code, message);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}

		/// <summary>
		/// Each subscriber is started with BeginInvoke, so the poller or caller does not wait on
		/// handlers. Handlers may therefore run concurrently and in any order relative to later
		/// events.
		/// </summary>
		private void onNetworkStateChanged(int code, string message, NetworkStateType newState)
		{
			try
			{
				if(NetworkStateChanged != null)
				{
					Delegate[] invocationList = NetworkStateChanged.GetInvocationList();

					foreach(NetworkStateChangedDelegate reciever in invocationList)
					{
						reciever.BeginInvoke(curNetwork.TypeOfNetwork, code, message, newState,null,null);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}

		/// <summary>
		/// Raised by the poller just before NetworkAvailable when a named network appears. It is
		/// delivered asynchronously like the state event.
		/// </summary>
		private void onNetworkSwitched(int code, string message)
		{
			try
			{
				if(NetworkSwitched != null)
				{
					Delegate[] invocationList = NetworkSwitched.GetInvocationList();

					foreach(StateChangedDelegate reciever in invocationList)
					{
						reciever.BeginInvoke(curNetwork.TypeOfNetwork, code, message,null,null);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}

		/// <summary>
		/// Called from the poller on changes and from the Enabled setter with SIGSTREN_NONE when
		/// the modem is turned off.
		/// </summary>
		private void onSignalStrengthChanged(SignalStrengthType enNewRssi)
		{
			try
			{
				if(SignalStrengthChanged != null)
				{
					Delegate[] invocationList = SignalStrengthChanged.GetInvocationList();

					foreach(SignalStrengthDelegate reciever in invocationList)
					{
						reciever.BeginInvoke(curNetwork.TypeOfNetwork,enNewRssi,null,null);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}

		private void onTrafficOccurred(int sent, int recd)
		{
			try
			{				
				if(curConInfo.IPAddress.Length == 0 || curConInfo.IPAddress == "0.0.0.0")
				{
					bool bConfigured;
					string strMask,strGateway;
					DevicesUtil.getDHCPData("Sierra Wireless",out bConfigured,out strMask,out strGateway);
					curConInfo.IPAddress = strGateway;
				}

				if(TrafficOccurred != null)
				{
					Delegate[] invocationList = TrafficOccurred.GetInvocationList();

					foreach(TrafficOccurredDelegate reciever in invocationList)
					{
						reciever.BeginInvoke(curNetwork.TypeOfNetwork, sent, recd,null, null);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}

		/// <summary>
		/// The same array instance is handed to every subscriber asynchronously.
		/// </summary>
		private void onSMSArrived(SMSInfo[] messages)
		{
			try
			{
				if(SMSArrived != null)
				{
					Delegate[] invocationList = SMSArrived.GetInvocationList();

					foreach(SMSArrivedDelegate reciever in invocationList)
					{
						reciever.BeginInvoke(curNetwork.TypeOfNetwork, messages,null,null);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}

		/// <summary>
		/// Delivered synchronously, so OpenDevice does not continue until every handler has
		/// returned.
		/// </summary>
		private void onSIMSecurityEventOccurred(int code, string message)
		{
			try
			{
				if(SIMSecurityEventOccurred != null)
				{
					Delegate[] invocationList = SIMSecurityEventOccurred.GetInvocationList();

					foreach(StateChangedDelegate reciever in invocationList)
					{
						reciever(curNetwork.TypeOfNetwork, code, message);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}

		/// <summary>
		/// The first switch keeps connected and the IP address in step with the reported code. Any
		/// code other than NetworkConnected counts as not connected. The second switch clears
		/// profileName except for NetworkConnected and AUTHENTICATING, so the name set in Connect
		/// survives the authenticating step but is dropped on errors and disconnects. Subscribers
		/// are then called synchronously.
		/// </summary>
		private void onConnectionStateChanged(int code, string message)
		{
			try
			{
				switch(code)
				{
					case (int) NetworkStatus.NetworkConnected:
						connected = true;
						bool bConfigured;
						string strMask,strGateway;
						// The gateway value returned here is what is stored as the connection's
						// IPAddress.
						DevicesUtil.getDHCPData("Sierra Wireless",out bConfigured,out strMask,out strGateway);
						curConInfo.IPAddress = strGateway;
						break;
					default:
						connected = false;
						curConInfo.IPAddress = "";
						break;
				}
				switch(code)
				{
					case (int) NetworkStatus.NetworkConnected:
						break;
					case (int) UserValidationMessages.AUTHENTICATING:
						break;
					default:
						profileName = "";
						break;
				}
				
				if(ConnectionStateChanged != null)
				{
					Delegate[] invocationList = ConnectionStateChanged.GetInvocationList();

					foreach(StateChangedDelegate reciever in invocationList)
					{
						reciever(curNetwork.TypeOfNetwork, code, message);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}

		#endregion

		#region Traffic statistics
		/// <summary>
		/// Thin wrapper over the native counter read. A non-OK code is only logged. The poller
		/// passes zeros in, so a failed read that leaves the arguments untouched looks like (0, 0).
		/// </summary>
		private void getTrafficStats(ref uint sent, ref uint recd)
		{
			try
			{
				SWI_RCODE rCode = SierraMethods.GetTrafficStatistics(ref sent, ref recd);	
			
				if(rCode != SWI_RCODE.SWI_RCODE_OK) bugHandler.Log(LogInfoLevel.Info, "Cannot retrieve traffic stats. Code : " + rCode.ToString(), "CyreZo");
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}
		#endregion

		#region Network stuff
		/// <summary>
		/// Returns UnknownIMSI when the native call throws.
		/// </summary>
		SWI_TYPE_ServiceStatus getServiceStatus()
		{
			SWI_TYPE_ServiceStatus rVal = SWI_TYPE_ServiceStatus.SWI_SERVICE_STATUS_UnknownIMSI;
			try
			{
				rVal = SierraMethods.GetServiceStatus();
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			return rVal;
		}
		
		/// <summary>
		/// The caller's struct is always replaced with a fresh one. After a failed read, the caller
		/// sees default field values, not its previous contents.
		/// </summary>
		void getNetworkStatus(ref SWI_STRUCT_NetworkStatus netStatus)
		{
			netStatus = new SWI_STRUCT_NetworkStatus();
			try
			{
				netStatus.sizeStruct = (uint) Marshal.SizeOf(netStatus);
				SWI_RCODE rCode = SierraMethods.GetNetworkStatus(ref netStatus);
				if(rCode != SWI_RCODE.SWI_RCODE_OK) bugHandler.Log(LogInfoLevel.Info, "Cannot retrieve network status. Code : " + rCode.ToString(), "CyreZo");
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}		

		/// <summary>
		/// Returns "" when the call fails or throws. The poller treats "" as a cue to use the name
		/// from the status struct.
		/// </summary>
		string getNetworkProvider()
		{
			StringBuilder netName = new StringBuilder();
			try
			{
				SWI_RCODE rCode = SierraMethods.GetNetworkProvider(netName);
				if(rCode != SWI_RCODE.SWI_RCODE_OK) bugHandler.Log(LogInfoLevel.Info, "Cannot retrieve network provider name. Code : " + rCode.ToString(), "CyreZo");
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			return netName.ToString();
		}

		/// <summary>
		/// Maps a bar count of 1 to 5 onto SCALE1 to SCALE5. Any other count, including 0, maps to
		/// SCALE1. SIGSTREN_NONE is returned only when the read fails or throws; for example, 3
		/// bars gives SCALE3 and 0 bars gives SCALE1.
		/// </summary>
		SignalStrengthType getRssi()
		{
			SignalStrengthType enNewRssi = SignalStrengthType.SIGSTREN_NONE;
			try
			{
				uint rssi = 0;
				SWI_RCODE rCode = SierraMethods.GetRssiBars(ref rssi);

				if(rCode == SWI_RCODE.SWI_RCODE_OK) // OK
				{
					if(rssi == 1) enNewRssi = SignalStrengthType.SIGSTREN_SCALE1;
					else if(rssi == 2) enNewRssi = SignalStrengthType.SIGSTREN_SCALE2;
					else if(rssi == 3) enNewRssi = SignalStrengthType.SIGSTREN_SCALE3;
					else if(rssi == 4) enNewRssi = SignalStrengthType.SIGSTREN_SCALE4;
					else if(rssi == 5) enNewRssi = SignalStrengthType.SIGSTREN_SCALE5;
					else enNewRssi = SignalStrengthType.SIGSTREN_SCALE1;
				}
				else bugHandler.Log(LogInfoLevel.Info, "Cannot retrieve signal strength. Code : " + rCode.ToString(), "CyreZo");
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			return enNewRssi;
		}
		#endregion

		#region Helper functions
		/// <summary>
		/// Appends each byte's decimal value, so a buffer holding one digit per byte turns back
		/// into a digit string: {4, 4, 7} gives "447". A length beyond the array throws, which is
		/// logged, and the digits gathered so far are returned.
		/// </summary>
		private string byteArrayToString(byte[] arrOfBytes, uint length)
		{
			StringBuilder strResult = new StringBuilder();
			try
			{
				for(uint counter = 0; counter < length; counter++) strResult.Append(arrOfBytes[counter].ToString());
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			return strResult.ToString();
		}
		/// <summary>
		/// Inverse of byteArrayToString: each character is parsed as one digit byte, so "447" gives
		/// {4, 4, 7}. A non-digit character such as '+' throws FormatException, which is logged,
		/// and the remaining bytes stay 0. Callers strip a leading '+' first.
		/// </summary>
		private byte[] stringToByteArray(string newValue)
		{
			byte[] arrResult = new byte[newValue.Length];
			try
			{
				for(int counter = 0; counter < arrResult.Length; counter++)
					arrResult[counter] = byte.Parse(newValue.Substring(counter,1));
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}

			return arrResult;
		}
		/// <summary>
		/// Same digit conversion, written into a caller-owned fixed buffer. A string longer than
		/// the buffer throws at the first overflowing index; that is logged and the prefix already
		/// written is kept.
		/// </summary>
		private void stringToByteArray(byte[] arrDest, string newValue)
		{			
			try
			{
				for(int counter = 0; counter < newValue.Length; counter++)
					arrDest[counter] = byte.Parse(newValue.Substring(counter,1));
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}
		#endregion

		#region SMS Config
		/// <summary>
		/// On success it fills smsConfig from the device, with the service centre number rebuilt
		/// from digit bytes and delivery reports always off. On failure smsConfig is left as it
		/// was, so a still-null ServiceCentreNo makes the next caller try again.
		/// </summary>
		private void getSMSConfig()
		{
			try
			{
				SWI_STRUCT_SMS_Param smsParams = new SWI_STRUCT_SMS_Param();
				smsParams.sizeStruct = (uint)Marshal.SizeOf(smsParams);
				SWI_RCODE rCode = SierraMethods.GetSMSSettings(ref smsParams);
				if(rCode == SWI_RCODE.SWI_RCODE_OK)
				{
					smsConfig.ValidityPeriod = smsParams.DefValidityPeriod;
					smsConfig.ServiceCentreNo = byteArrayToString(smsParams.SCAddressNumber, smsParams.nSCAddressLength);
					smsConfig.RequestSMSDelivery = false;
					smsConfig.MessageClass = (int) smsParams.eDefDCSClass;
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
		}
		#endregion

		public override event StateChangedDelegate DeviceInitialized;

		/// <summary>
		/// Leaves the card closed and the poller unstarted. The network starts as GPRS in Unknown
		/// state until the poller or OpenDevice sets it to GSM. device starts null, and OpenDevice
		/// writes device.Driver, so it must be assigned before OpenDevice runs.
		/// </summary>
		public SierraPlugin()
		{
			device = null;
			pluginId = "SierraPlugin";
			thrdSierra = new Thread(new ThreadStart(runSierraProcesses));
			thrdSierra.IsBackground = true;
			continueThread = false;
			bugHandler = BugsHandler.Instance;
			curNetwork = new Gen25Network();
			curNetwork.State = NetworkStateType.Unknown;
			curNetwork.TypeOfNetwork = NetworkType.NETTYPE_GPRS;
			curNetwork.VolumeUnit = "Bytes";
			curNetSelMode = NetworkSelectionMode.Automatic;
			foundNetworks = null;
			simState = new SIMStateTypes();		
			connected = false;
			phoneBook = "SM";
			shutdownDevice = new ManualResetEvent(false);
			curConInfo = new CurrentConnectionInfo();
			curConInfo.IPAddress ="";
			openCalled = false;
		}		

		#region HardwareDevice Members

		/// <summary>
		/// Opens the card and walks a fixed sequence in which each step runs only if the previous
		/// returned OK: open, wait, ensure the modem is enabled, read the SIM lock, read the IMEI
		/// and IMSI when no PIN is needed, cache the driver version, then start polling. Any
		/// failing code is logged and leaves the result false. The finally block publishes isReady
		/// and raises DeviceInitialized only on success.
		/// </summary>
		public override bool OpenDevice()
		{
			bool blRetVal, finalRetVal;
			SWI_RCODE returnCode;
			int lockStatus;
			SWI_STRUCT_Imei imei;

			StringBuilder imsi = new StringBuilder();
			ushort imsiMNC = 0;
			ushort imsiMCC = 0;

			finalRetVal = blRetVal = false;

			try
			{
                // A repeated call reports success immediately. The finally block still runs, so
                // isReady becomes true and DeviceInitialized is raised again.
                if (openCalled)
                {
                    bugHandler.Log(LogInfoLevel.Info, "Device already opened", "CyreZo");
                    blRetVal = isReady = true;
                    finalRetVal = true;
                    return true;
                }

				// Marks the card busy so a running poller stays away during the open sequence. The
				// finally block clears the flag on every path.
				lock(this)
				{
					isCriticalActRunning = true;
                    openCalled = true;
					isSimReady = true;
				}
                
                // If the card is already flagged ready, the hardware steps are skipped and the
                // call succeeds.
                if (!isReady)
				{
					returnCode = SierraMethods.Open();
					if(returnCode == SWI_RCODE.SWI_RCODE_OK)
					{
						// Pause after opening before querying the card.
						Thread.Sleep(2000);
						
						// Whatever value the query writes into enabled, the modem ends up enabled:
						// a true result triggers SetModemDisable(false) and keeps enabled true,
						// while a false result just sets enabled to true.
						returnCode = SierraMethods.GetModemDisable(ref enabled);

						if(returnCode == SWI_RCODE.SWI_RCODE_OK)
						{
							if(enabled) returnCode = SierraMethods.SetModemDisable(false);
							else enabled = true;
						
							if(returnCode == SWI_RCODE.SWI_RCODE_OK) 
							{
								lockStatus = 0;
								returnCode = SierraMethods.GetSIMLockStatus(ref lockStatus);
								// A lock status of 1 marks the PIN as required and asks
								// subscribers for credentials. Any other value clears the
								// PIN-enabled and PIN-blocked flags.
								if(lockStatus == 1) 
								{
									simState.setStatus(SIMStateType.SIM_EnablePin,true);
									onSIMSecurityEventOccurred((int) SIMSecurityEvents.SIM_REQ_CREDENTIALS,"SIM locked, credentials required.");									
								}
								else
								{
									SierraMethods.GetSIMLockStatus(ref lockStatus);
									simState.setStatus(SIMStateType.SIM_EnablePin,false);
									simState.setStatus(SIMStateType.SIM_BlockPin,false);
								}

								// Identity is read only when no PIN is pending. An OK IMSI read
								// marks the SIM present. REQUEST_REJECTED marks it absent and
								// clears isSimReady, which keeps the poller from starting. Other
								// codes leave both flags unchanged.
								if(!simState.getStatus(SIMStateType.SIM_EnablePin))
								{
									imei = new SWI_STRUCT_Imei();
									imei.sizeStruct = (uint)Marshal.SizeOf(imei);
									returnCode = SierraMethods.GetImei(ref imei);
									returnCode = SierraMethods.GetIMSI(imsi, ref imsiMNC, ref imsiMCC);
									if(returnCode == SWI_RCODE.SWI_RCODE_OK) simState.setStatus(SIMStateType.SIM_DevicePresent,true);
									else if(returnCode == SWI_RCODE.SWI_RCODE_REQUEST_REJECTED)
									{
										simState.setStatus(SIMStateType.SIM_DevicePresent,false);
										isSimReady = false;
									}
								}

								if(strDriverVersion == null || strDriverVersion == String.Empty )
								{
									StringBuilder driver = new StringBuilder();
									returnCode = SierraMethods.GetDriverVersion(driver);
									if(returnCode == SWI_RCODE.SWI_RCODE_OK) strDriverVersion = driver.ToString();
									else strDriverVersion = "";
								}
								device.Driver = strDriverVersion;

								// startThread must precede Start so the new thread enters its
								// inner loop. A new event is needed because CloseDevice closed the
								// previous one.
								if(isSimReady) 
								{
									bugHandler.Log(LogInfoLevel.Info, "Beginning thread...", "CyreZo");
									startThread();
									shutdownDevice = new ManualResetEvent(false);
									thrdSierra = new Thread(new ThreadStart(runSierraProcesses));
									thrdSierra.IsBackground = true;
									thrdSierra.Start();
								}
								else
								{
									// Without a usable SIM, no poller runs, so the network is
									// parked as GSM/Registered here instead.
									curNetwork.TypeOfNetwork = NetworkType.NETTYPE_GSM;
									curNetwork.State = NetworkStateType.Registered;
								}
								// The open counts as successful even when the SIM is absent.
								finalRetVal = blRetVal = true;
							}
							else bugHandler.Log(LogInfoLevel.Info, "Device enabled set error. Code : " + returnCode.ToString(), "CyreZo");
						}
						else bugHandler.Log(LogInfoLevel.Info, "Device enabled retrieve error. Code : " + returnCode.ToString(), "CyreZo");
					}
					else bugHandler.Log(LogInfoLevel.Info, "Device not initialized. Code : " + returnCode.ToString(), "CyreZo");
				}
				else
				{
					finalRetVal = blRetVal = true;
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				// isReady always reflects this call's outcome, and the busy flag is released even
				// after an exception.
				lock(this)
				{
					isCriticalActRunning = false;
					isReady = finalRetVal;
				}
				if(isReady)
				{
					bugHandler.Log(LogInfoLevel.Info, "Sierra 750/775 Device successfully opened.", "CyreZo");
					onDeviceInitialized((int) DeviceState.DeviceInitialized,"Device successfully opened.");
				}
			}

			return blRetVal;
		}
		
		/// <summary>
		/// Shutdown order: drop any data connection, clear the scan result, report the network
		/// unavailable, mark the card busy, stop and join the poller, close the event, then close
		/// the card. The return value reflects only the final native Close. The finally block
		/// resets the busy, opened and ready flags whatever happened.
		/// </summary>
		public override bool CloseDevice()
		{
			bool retVal = false;
			SWI_RCODE returnCode;			
			try
			{
				if(connected) Disconnect();
				SetNetworksNull();
				curNetwork.State = NetworkStateType.Registered;
				onNetworkStateChanged((int) NetworkStatus.NetworkUnavailable, "Device Removed", NetworkStateType.Registered);
				lock(this)
				{
					isCriticalActRunning = true;
				}
				try
				{
					if((thrdSierra.ThreadState & ThreadState.Running) == 0) stopThread();
					// A thread that was never started is left alone; this happens when the SIM was
					// missing at open or the device was never opened. Otherwise setting the event
					// ends the outer wait, and the thread gets 5 s to finish before being aborted
					// and given another 5 s.
					if((thrdSierra.ThreadState & ThreadState.Unstarted) != ThreadState.Unstarted)
					{
						shutdownDevice.Set();
						if(!thrdSierra.Join(5000))
						{
							bugHandler.Log(LogInfoLevel.Info, "Aborting thread...", "CyreZo");
							thrdSierra.Abort();
							thrdSierra.Join(5000);
						}
						else bugHandler.Log(LogInfoLevel.Info, "Thread terminated normally", "CyreZo");
					}
				}
				catch(Exception ex)
				{
					bugHandler.Log(ex,"CyreZo");
				}

				// The closed event cannot be reused, which is why OpenDevice allocates a new one.
				if(shutdownDevice != null) shutdownDevice.Close();
									
				returnCode = SierraMethods.Close();
				if(returnCode == SWI_RCODE.SWI_RCODE_OK)
				{
					retVal = true;
					bugHandler.Log(LogInfoLevel.Info,"Sierra 750/775 Device successfully closed.","CyreZo");
				}
				else bugHandler.Log(LogInfoLevel.Info,"Sierra 750/775 Device not closed properly. Code : " + returnCode.ToString(),"CyreZo");
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
                    openCalled = false;
					isReady = false;
				}
			}
			return retVal;
		}

		public override bool PauseProcess()
		{
			bool retVal = false;
			try
			{
				retVal = true;
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
			}
			return retVal;
		}

		public override bool ResumeProcess()
		{
			return false;
		}

		/// <summary>
		/// Fills the device description fields, querying the card only for values not cached yet.
		/// It does nothing if the card is not ready or another operation is running. busySet
		/// ensures the finally block clears the busy flag only when this call set it, so another
		/// operation's flag is not released.
		/// </summary>
		public override void RefreshDeviceData()
		{
			StringBuilder strVal;
			SWI_RCODE rcode;
			SWI_STRUCT_Imei imei;
			bool busySet = false;
			try
			{
				if(!isCriticalActRunning && isReady)
				{
					lock(this)
					{
						isCriticalActRunning = busySet = true;
					}

					if(device != null)
					{
						if(strManufacturer == null || strManufacturer == String.Empty) strManufacturer = "Sierra Wireless";

						if(strDriverVersion == null || strDriverVersion == String.Empty )
						{
							strVal = new StringBuilder();
							rcode = SierraMethods.GetDriverVersion(strVal);
							if(rcode == SWI_RCODE.SWI_RCODE_OK) strDriverVersion = strVal.ToString();
							else strDriverVersion = "";
						}

						if(strRevId == null || strRevId == String.Empty)
						{
							strVal = new StringBuilder();
							// The string returned by GetSerialNumber is what ends up in
							// device.Firmware below.
							rcode = SierraMethods.GetSerialNumber(strVal);
							if(rcode == SWI_RCODE.SWI_RCODE_OK) strRevId = strVal.ToString();
							else strRevId = "";
						}

						if(strSerialNo == null || strSerialNo == String.Empty)
						{
							imei = new SWI_STRUCT_Imei();
							imei.sizeStruct = (uint)Marshal.SizeOf(imei);
							rcode = SierraMethods.GetImei(ref imei);
                            // The IMEI bytes are decoded as ASCII, and a non-empty result is cut
                            // to its first 15 characters.
                            if (rcode == SWI_RCODE.SWI_RCODE_OK) strSerialNo = Encoding.ASCII.GetString(imei.szImei);
							else strSerialNo = "";

                            if (strSerialNo.Length > 0)
                                strSerialNo = strSerialNo.Substring(0, 15);
						}

						// The air card type's enum name is used for both Name and DescriptiveName.
						// device must be a PCCardModem for the IMEI assignment to succeed.
						device.Name = SierraMethods.GetAirCardType().ToString();
						device.DescriptiveName = SierraMethods.GetAirCardType().ToString();
						((PCCardModem)device).IMEINo = strSerialNo;
						device.Driver = strDriverVersion;
						device.Manufacturer = strManufacturer;
						device.Firmware= strRevId;
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					if(busySet) isCriticalActRunning = false;
				}
			}
		}

		#endregion

		#region IConnection Members

		public CurrentConnectionInfo ConnectInfo
		{
			get {return curConInfo;}
		}

		public event StateChangedDelegate ConnectionStateChanged;

		/// <summary>
		/// Both outcomes raise NetworkDisconnected, so connected, the IP address and profileName
		/// are reset even when the native disconnect fails. Only the return value tells the caller
		/// whether the disconnect succeeded.
		/// </summary>
		public bool Disconnect()
		{
			bool bolReturn = false;
			
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}

				if(SierraMethods.Disconnect( ) == SWI_RCODE.SWI_RCODE_OK) 
				{
					onConnectionStateChanged((int) NetworkStatus.NetworkDisconnected, "Network disconnected.");
					bolReturn = true;
				}
				else onConnectionStateChanged((int) NetworkStatus.NetworkDisconnected,"Error in disconnection.");
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}

			return bolReturn;
		}

		public bool AbortConnection()
		{
			return Disconnect();
		}

		/// <summary>
		/// Builds a native profile from a Gen25NetworkProfile; any other profile type fails the
		/// cast, which is logged and returns false. Credentials, APN, DHCP and compression come
		/// from the profile, while DNS and the PDP address are left at 0. AUTHENTICATING is raised
		/// first and keeps profileName. The profile is then set and activated, and on success
		/// NetworkConnected and a zero traffic event follow. Either failure raises ERRORCONNA,
		/// which clears connection state and profileName.
		/// </summary>
		public bool Connect(Profile profile)
		{
			bool retVal = false;
			Gen25NetworkProfile prof;
			
			SWI_STRUCT_Profile newProf;
			SWI_RCODE returnCode;
			StringBuilder strPNN = new StringBuilder();
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}

				prof = (Gen25NetworkProfile) profile;
				zmProfile = profile;
				profileName = prof.Name;
				
				newProf = new SWI_STRUCT_Profile();
				newProf.sizeStruct = (uint)Marshal.SizeOf(newProf);
				// The profile label is the current network type's enum name.
				newProf.szLabel = curNetwork.TypeOfNetwork.ToString();
				newProf.bAutoActivation =false;
				newProf.bAutoRunVPN = false;
				newProf.bPromptPassword = false;
				newProf.bReadOnly = false;
				newProf.dwPDPAddress = 0;
				newProf.dwPrimaryDns = 0;
				newProf.dwSecondaryDns = 0;
				newProf.eMinDelay = SWI_TYPE_Delay.SWI_DELAY_BestEffort;
				newProf.eMinMeanThroughput = SWI_TYPE_MeanThroughput.SWI_MEANTHROUGH_BestEffort;
				newProf.szUserName = prof.UserCredentials.UserName;
				newProf.szPassword = prof.UserCredentials.Password;
				newProf.bAutomaticIP = prof.TCPIPInformation.IPInformation.DHCPEnabled;
				newProf.szAccessPoint = prof.NetworkInformation.APN;
				newProf.bDataCompression = prof.NetworkInformation.DataCompression;
				newProf.bHeaderCompression = prof.NetworkInformation.HeaderCompression;
				onConnectionStateChanged((int) UserValidationMessages.AUTHENTICATING,"Authenticating.");
				returnCode = SierraMethods.SetProfileInfo(newProf);
				if(returnCode == SWI_RCODE.SWI_RCODE_OK)
				{
					returnCode = SierraMethods.ActivateProfile();	
					if(returnCode == SWI_RCODE.SWI_RCODE_OK) 
					{
						onConnectionStateChanged((int) NetworkStatus.NetworkConnected,"Network connected.");
						retVal = true;
						onTrafficOccurred(0,0);
					}
					else
					{
						bugHandler.Log(LogInfoLevel.Info,"Reason for connection failure : " + returnCode.ToString(),"CyreZo");
						onConnectionStateChanged((int) ErrorMessages.ERRORCONNA,"Error in activating profile during connection.");
					}
				}
				else onConnectionStateChanged((int) ErrorMessages.ERRORCONNA,"Error in setting profile during connection.");
			}	
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}
			return retVal;
		}

		#endregion

		#region INetworkSelection Members

		/// <summary>
		/// Uses the two-call pattern: the first call with a null buffer returns the count, then a
		/// sized array with sizeStruct set on each entry is filled by the second call. Each entry's
		/// state follows a fixed priority: forbidden, then home (Active), then registered, then
		/// weak. An entry with none of these keeps the Gen25Network default. Returns null when the
		/// second call fails.
		/// </summary>
		public Network[] ScanForNetworks()
		{
			Gen25Network[] rVal = null;
			SWI_STRUCT_PlmnSelection[] plmn;
			SWI_RCODE returnCode;
			int numPlmns, counter, innerCounter;
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}

				numPlmns = 0;
				returnCode = SierraMethods.GetPlmnList(null,ref numPlmns);
				if(returnCode == SWI_RCODE.SWI_RCODE_OK)
				{
					rVal = new Gen25Network[numPlmns];
					plmn = new SWI_STRUCT_PlmnSelection[numPlmns];
					for(counter = 0; counter < numPlmns; counter++)
					{
						rVal[counter] = new Gen25Network();
                        plmn[counter] = new SWI_STRUCT_PlmnSelection();
                        plmn[counter].sizeStruct = (uint)Marshal.SizeOf(plmn[counter]);
                        plmn[counter].szName = "";
                        plmn[counter].szAbvPLMN = "";
					}
					// numPlmns is passed by reference, and the parsing loop uses the value written
					// back by this call.
					returnCode = SierraMethods.GetPlmnList(plmn,ref numPlmns);
					if(returnCode == SWI_RCODE.SWI_RCODE_OK)
					{
						//Parse netwoks.
						for(innerCounter = 0 ; innerCounter < numPlmns; innerCounter++)
						{
							rVal[innerCounter].MCC = plmn[innerCounter].nMCC.ToString();
							rVal[innerCounter].MNC = plmn[innerCounter].nMNC.ToString();
							rVal[innerCounter].Name = plmn[innerCounter].szName;
							if(plmn[innerCounter].bForbidden == 1) rVal[innerCounter].State = NetworkStateType.NetworkAndDeviceNotAllowed;
							else if(plmn[innerCounter].bHome == 1) rVal[innerCounter].State = NetworkStateType.Active;
							else if(plmn[innerCounter].bRegistered == 1) rVal[innerCounter].State = NetworkStateType.Registered;
							else if(plmn[innerCounter].bWeak == 1) rVal[innerCounter].State = NetworkStateType.NotRegisteredFoundNetwork;
							rVal[innerCounter].TypeOfNetwork = NetworkType.NETTYPE_GSM;
							rVal[innerCounter].VolumeUnit = "Bytes";
						}
					}
					else rVal = null;
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}
			return rVal;
		}

		public event StateChangedDelegate NetworkSelected;

		public Network Selected
		{
			get {return curNetwork;}
		}

		public NetworkSelectionMode ModeOfSelection
		{
			get
			{
				// Reads the mode from the device on every get. Manual maps to Manual, while any
				// other mode or a failed read maps to Automatic. If the call throws, the last
				// cached value is returned.
				try
				{
					SWI_TYPE_PLMN_Mode mode = SWI_TYPE_PLMN_Mode.SWI_PLMNMODE_Manual;
					SWI_RCODE returnCode = SierraMethods.GetPlmnMode(ref mode);
					if(returnCode == SWI_RCODE.SWI_RCODE_OK)
					{
						if(mode == SWI_TYPE_PLMN_Mode.SWI_PLMNMODE_Manual) curNetSelMode = NetworkSelectionMode.Manual;
						else curNetSelMode = NetworkSelectionMode.Automatic;
					}
					else curNetSelMode = NetworkSelectionMode.Automatic;
				}
				catch(Exception ex)
				{
					bugHandler.Log(ex,"CyreZo");
				}
				return curNetSelMode;
			}
			set
			{
			}
		}

		/// <summary>
		/// Only Gen25Network values are handled; anything else returns false. MCC and MNC go
		/// through uint.Parse, so a non-numeric value throws, which is logged and returns false.
		/// The request is a manual GSM selection flagged as home and registered, with the name used
		/// for both the full and abbreviated fields. On success the status is re-read to fill
		/// curNetwork, which is marked Active and announced.
		/// </summary>
		public bool SelectNetwork(Network newNetwork)
		{
			bool bolReturn = false;
			try
			{
				SWI_STRUCT_PlmnSelection selNetwork = new SWI_STRUCT_PlmnSelection();
				selNetwork.sizeStruct = (uint)Marshal.SizeOf(selNetwork);

				if(newNetwork is Gen25Network)
				{
					selNetwork.szName = ((Gen25Network) newNetwork).Name;
					selNetwork.szAbvPLMN = ((Gen25Network) newNetwork).Name;
					selNetwork.nMCC = uint.Parse(((Gen25Network) newNetwork).MCC);
					selNetwork.nMNC= uint.Parse(((Gen25Network) newNetwork).MNC);
					selNetwork.eMode = SWI_TYPE_PLMN_Mode.SWI_PLMNMODE_Manual;
					selNetwork.eNetwork = SWI_TYPE_Network.SWI_NETWORK_GSM;
					selNetwork.bHome = 1;
					selNetwork.bRegistered = 1;

					SWI_STRUCT_NetworkStatus netStatus;

					SWI_RCODE rCode = SierraMethods.SetNetwork(selNetwork,1);
					if(rCode == SWI_RCODE.SWI_RCODE_OK)
					{
						bolReturn = true;
						curNetSelMode = NetworkSelectionMode.Manual;
						netStatus = new SWI_STRUCT_NetworkStatus();
						netStatus.sizeStruct = (uint)Marshal.SizeOf(netStatus);
						getNetworkStatus(ref netStatus);
						((Gen25Network)curNetwork).MNC = netStatus.nMNC.ToString();
						((Gen25Network)curNetwork).MCC = netStatus.nMCC.ToString();
						((Gen25Network)curNetwork).Name = Encoding.ASCII.GetString(netStatus.szNetwork).TrimEnd((char)0);
						curNetwork.State = NetworkStateType.Active;
						onNetworkStateChanged((int) NetworkStatus.NetworkAvailable, "Network available.", curNetwork.State);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			return bolReturn;
		}

		#endregion

		#region Event Triggers

		public event TrafficOccurredDelegate TrafficOccurred;
		
		#region IRadio Members

		public NetworkStateType ActiveState
		{
			get {return curNetwork.State;}
			set {throw new ZMException((int) ErrorMessages.ERRORCHRA,"Not implemented.");}
		}

		public event NetworkStateChangedDelegate NetworkStateChanged;

		public bool Enabled
		{
			get
			{				
				return enabled;
			}
			// The native return codes are not checked, so the enabled field follows the requested
			// value regardless of the result. Turning off marks the network Registered, pushes a
			// NONE signal, waits 500 ms and reports it unavailable. The poller then sees enabled
			// false and forces NoService, so the network is republished once the modem is back on.
			set
			{
				try
				{
					if(value)
					{
						SierraMethods.SetModemDisable(false);
						enabled = true;
						Thread.Sleep(500);
					}
					else
					{
						SierraMethods.SetModemDisable(true);
						enabled = false;
						curNetwork.State = NetworkStateType.Registered;
						onSignalStrengthChanged(SignalStrengthType.SIGSTREN_NONE);
						Thread.Sleep(500);
						onNetworkStateChanged((int) NetworkStatus.NetworkUnavailable, "Network unavailable due to power off.", curNetwork.State);
					}
				}
				catch(Exception ex)
				{
					bugHandler.Log(ex,"CyreZo");
				}
			}
		}
		#endregion		
		#region ISIM MEMBERS
		public SIMStateTypes SIMStatus
		{
			get {return simState;}
			set {simState = value;}
		}

		public event StateChangedDelegate SIMSecurityEventOccurred;

		/// <summary>
		/// The enabled parameter shadows the modem field of the same name. Here it chooses between
		/// locking the SIM with PIN1 (true) and unlocking it (false). SIM flags change only when
		/// the native call returns OK.
		/// </summary>
		public bool EnableCredentials(bool enabled, string pinValue)
		{
			bool bolResult = false;
			SWI_RCODE rcode;
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}
				if(enabled) 
				{
					rcode = SierraMethods.LockSIM((int)SWI_TYPE_Pin.SWI_PIN_1,pinValue);
					if(rcode == SWI_RCODE.SWI_RCODE_OK)
					{
						bolResult = true;
						simState.setStatus(SIMStateType.SIM_EnablePin,true);
						simState.setStatus(SIMStateType.SIM_EnterPin1,true);
						simState.setStatus(SIMStateType.SIM_BlockPin,false);
						simState.setStatus(SIMStateType.SIM_BlockPin2,false);
					}
				}
				else
				{
					rcode = SierraMethods.UnLockSIM((int)SWI_TYPE_Pin.SWI_PIN_1,pinValue);
					if(rcode == SWI_RCODE.SWI_RCODE_OK)
					{
						bolResult = true;
						simState.setStatus(SIMStateType.SIM_EnablePin,false);
						simState.setStatus(SIMStateType.SIM_EnterPin1,false);
						simState.setStatus(SIMStateType.SIM_BlockPin,false);
						simState.setStatus(SIMStateType.SIM_BlockPin2,false);
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}

			return bolResult;
		}
		/// <summary>
		/// Unlocks PIN1 with the given PIN or PUK. If that succeeds and newPIN is non-empty, the
		/// PIN is then changed, with newPIN passed as both new value and confirmation. A successful
		/// unlock followed by a failed change lands in the failure branch and returns false.
		/// Success marks the SIM present with PIN entered, while failure leaves PIN enabled but not
		/// entered.
		/// </summary>
		public bool EnterCredentials(string currentPINPUK, string newPIN)
		{				
			bool bolResult = false;
			SWI_RCODE rcode;
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}

				rcode = SierraMethods.UnLockSIM((int)SWI_TYPE_Pin.SWI_PIN_1,currentPINPUK);
				if(rcode == SWI_RCODE.SWI_RCODE_OK && newPIN != null && newPIN.Length > 0) rcode = SierraMethods.ChangePIN(currentPINPUK,newPIN,newPIN);
				if(rcode == SWI_RCODE.SWI_RCODE_OK)
				{
					bolResult = true;
					simState.setStatus(SIMStateType.SIM_DevicePresent,true);
					simState.setStatus(SIMStateType.SIM_EnablePin,true);
					simState.setStatus(SIMStateType.SIM_EnterPin1,true);
					simState.setStatus(SIMStateType.SIM_BlockPin,false);
					simState.setStatus(SIMStateType.SIM_BlockPin2,false);
				}
				else
				{
					simState.setStatus(SIMStateType.SIM_EnablePin,true);
					simState.setStatus(SIMStateType.SIM_EnterPin1,false);
					simState.setStatus(SIMStateType.SIM_BlockPin,false);
					simState.setStatus(SIMStateType.SIM_BlockPin2,false);
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}
			
			return bolResult;
		}
		/// <summary>
		/// Passes newPIN twice, as the new value and its confirmation. SIM flags are not touched,
		/// and true means only that the native call returned OK.
		/// </summary>
		public bool ChangeCredentials(string currentPIN, string newPIN)	
		{
			bool bolResult = false;
			SWI_RCODE rcode;
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}
				rcode = SierraMethods.ChangePIN(currentPIN,newPIN,newPIN);
				if(rcode == SWI_RCODE.SWI_RCODE_OK) bolResult = true;
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"EnableCredentials");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}

			}
			return bolResult;		
		}
		#endregion		
		public event SignalStrengthDelegate SignalStrengthChanged;

		#endregion		
		#region IPhonebook Members
		/// <summary>
		/// Only records the name used as the label in GetMemorySettings and always succeeds.
		/// </summary>
		public bool SetActiveMemory(string memory)
		{
			phoneBook = memory;			 
			return true;
		}

		/// <summary>
		/// Used entries are total minus free ADN entries. For example, 250 total and 240 free give
		/// 10 used out of 250. Returns null when the query fails.
		/// </summary>
		public PhonebookMemory GetMemorySettings()
		{
			SWI_RCODE returnCode;
			PhonebookMemory devMem = null;
			SWI_STRUCT_PHONEBK_Size phoneBookInfo;
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}
				phoneBookInfo = new SWI_STRUCT_PHONEBK_Size();
				phoneBookInfo.sizeStruct = (uint)Marshal.SizeOf(phoneBookInfo);
				returnCode = SierraMethods.GetPhoneBookinfo(ref phoneBookInfo);
				if(returnCode == SWI_RCODE.SWI_RCODE_OK) devMem = new PhonebookMemory(phoneBook, (int)(phoneBookInfo.nADNTotalEntries-phoneBookInfo.nADNFreeEntries), (int)(phoneBookInfo.nADNTotalEntries));
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}
			return devMem;
		}

		/// <summary>
		/// A leading '+' sets bInternational to 1, and that same value is used as the Substring
		/// offset to drop the '+'. For example, "+447" is stored as international with digits {4,
		/// 4, 7}. The number is stored one digit per byte in a fixed-length buffer, and the entry
		/// always goes to the ADN phonebook.
		/// </summary>
		public bool SaveEntry(PhonebookEntry newEntry)
		{
			bool bolResult = false;
			SWI_STRUCT_PHONEBK_Entry newPhoneBookEntry;
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}

				newPhoneBookEntry = new SWI_STRUCT_PHONEBK_Entry();
				newPhoneBookEntry.sizeStruct = (uint)Marshal.SizeOf(newPhoneBookEntry);
				newPhoneBookEntry.bInternational = (byte)(newEntry.Phone.StartsWith("+") ? 1 : 0);
				string phoneNo = newEntry.Phone.Substring(newPhoneBookEntry.bInternational);
				newPhoneBookEntry.nPhoneNumberLength = (uint)phoneNo.Length;
				newPhoneBookEntry.byPhoneNumber = new byte[SierraConstants.LENGTH_PhoneNumber];
				stringToByteArray(newPhoneBookEntry.byPhoneNumber, phoneNo);
				newPhoneBookEntry.ePhoneBookType = SWI_TYPE_Phonebook.SWI_PHONEBK_Adn;
				newPhoneBookEntry.szEntryName = newEntry.Identifier;
				
				if(SierraMethods.AddPhoneBookEntry(SWI_TYPE_Phonebook.SWI_PHONEBK_Adn,newPhoneBookEntry) == SWI_RCODE.SWI_RCODE_OK) bolResult = true;
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}
			return bolResult;
		}

		public bool DeleteEntry(int index)
		{
			bool bolResult = false;
			throw new ZMException((int) ErrorMessages.ERRORPBA_NOT_IMPLEMENTED,"Not implemented."); 
		}

		/// <summary>
		/// The size query only gates the read. A fixed buffer of 256 entries, each with its own
		/// number buffer and sizeStruct, is then filled in one call. A failed read throws
		/// ZMException, which is caught here, logged, and null is returned. Entries with an empty
		/// name are treated as unused. Kept entries are numbered 0, 1, 2, ... by their position in
		/// the result, not by device slot.
		/// </summary>
		public PhonebookCollection GetEntries()
		{
			PhonebookCollection retVal = null;			
			SWI_STRUCT_PHONEBK_Size phoneBookInfo;
			SWI_STRUCT_PHONEBK_Entry[] newPhonebookEntries;
			int counter;
			SWI_RCODE rCode;
			PhonebookEntry temp;
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}
				phoneBookInfo = new SWI_STRUCT_PHONEBK_Size();
				phoneBookInfo.sizeStruct = (uint)Marshal.SizeOf(phoneBookInfo);
				rCode = SierraMethods.GetPhoneBookinfo(ref phoneBookInfo);
				if(rCode == SWI_RCODE.SWI_RCODE_OK)
				{
					newPhonebookEntries = new SWI_STRUCT_PHONEBK_Entry[256];
					for(counter = 0; counter < newPhonebookEntries.Length; counter++)
					{
						newPhonebookEntries[counter] = new SWI_STRUCT_PHONEBK_Entry( );	
						newPhonebookEntries[counter].byPhoneNumber = new byte[SierraConstants.LENGTH_PhoneNumber];
						newPhonebookEntries[counter].ePhoneBookType = SWI_TYPE_Phonebook.SWI_PHONEBK_Adn;
						newPhonebookEntries[counter].szEntryName = "";
						newPhonebookEntries[counter].sizeStruct = (uint)Marshal.SizeOf(newPhonebookEntries[counter]);
					}				
					rCode = SierraMethods.GetPhoneBookEntries(SWI_TYPE_Phonebook.SWI_PHONEBK_Adn,newPhonebookEntries);
					if(rCode != SWI_RCODE.SWI_RCODE_OK) throw new ZMException((int) ErrorMessages.ERRORPBA_RETRIEVE,"Unable to retieve phonebook memory settings..");	
					
					retVal = new PhonebookCollection();
					for(counter = 0; counter < newPhonebookEntries.Length; counter++)
					{
						if(newPhonebookEntries[counter].szEntryName.Length > 0)
						{
							temp = new PhonebookEntry(retVal.Count, byteArrayToString(newPhonebookEntries[counter].byPhoneNumber,newPhonebookEntries[counter].nPhoneNumberLength), 1, newPhonebookEntries[counter].szEntryName);
							retVal.Add(temp);
						}
					}
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}
			return retVal;
		}

		#endregion
		#region ISwitchableNetwork Members

		public bool SwitchNetwork(NetworkType newNetworkType)
		{
			bool bolReturn = false;
			throw new ZMException((int) ErrorMessages.ERRORNTAT_NOT_IMPLEMENTED,"Not implemented.");
		}

		public NetworkType ActiveType
		{
			get {return curNetwork.TypeOfNetwork;}
		}

		public event StateChangedDelegate NetworkSwitched;

		#endregion
		#region ISMS Members
		public bool DeleteSMS(int index)
		{
			bool bolResult = false;
			throw new ZMException((int) ErrorMessages.ERRORSMA_NOT_IMPLEMENTED,"Delete SMS not implemented.");
		}

		public SMSSettings Settings
		{
			get 
			{
				// Loads from the device on first use. After a failed load ServiceCentreNo stays
				// null, so the getter tries again next time.
				if(smsConfig.ServiceCentreNo == null) getSMSConfig();
				return smsConfig;			
			}
			set
			{
				// Read-modify-write: the current device parameters are fetched so that untouched
				// fields are written back unchanged. If that read fails, nothing is written and no
				// error is raised.
				SWI_STRUCT_SMS_Param sParams;
				SWI_RCODE rCode;

				try
				{
					lock(this)
					{
						isCriticalActRunning = true;
					}

						
					sParams = new SWI_STRUCT_SMS_Param();
					sParams.sizeStruct = (uint)Marshal.SizeOf(sParams);
					rCode = SierraMethods.GetSMSSettings(ref sParams);
					if(rCode == SWI_RCODE.SWI_RCODE_OK)
					{
						// The class number's string form is parsed as the enum, so a MessageClass
						// of 1 selects the member whose value is 1.
						sParams.eDefDCSClass = (SWI_TYPE_SMS_CodingClass)Enum.Parse(typeof(SWI_TYPE_SMS_CodingClass),value.MessageClass.ToString(), true);
						sParams.bValidityPeriodPresent = 1;
						sParams.DefValidityPeriod = value.ValidityPeriod;
						sParams.nSCAddressLength = (uint)value.ServiceCentreNo.TrimStart('+').Length;
						stringToByteArray(sParams.SCAddressNumber,value.ServiceCentreNo.TrimStart('+'));
						rCode = SierraMethods.SetSMSSettings(ref sParams);
						// Thrown here but caught by this setter's own catch block, so a failed
						// save is only logged and smsConfig keeps its previous value.
						if(rCode != SWI_RCODE.SWI_RCODE_OK) throw new ZMException((int) ErrorMessages.ERRORSMS_SETTINGS,"Unable to save sms settings. Code: " + rCode.ToString());
						smsConfig = value;
					}
				}
				catch(Exception ex)
				{
					bugHandler.Log(ex,"CyreZo");
				}
				finally
				{
					lock(this)
					{
						isCriticalActRunning = false;
					}

				}
			}
		}

		public bool DeleteAllSMS(int index, SMSFlag flagValue)
		{
			bool bolResult = false;
			throw new ZMException((int) ErrorMessages.ERRORSMA_NOT_IMPLEMENTED,"Delete all SMS not implemented.");
		}

		public bool ConfigureSMS()
		{
			return true;
		}

		public SMSInfo ReadSMS(int index)
		{
			SMSInfo retVal = null;
			throw new ZMException((int) ErrorMessages.ERRORSMA_NOT_IMPLEMENTED,"Delete all SMS not implemented.");
		}

		/// <summary>
		/// Returns 1 when the native send reports OK and 0 otherwise, including when any step
		/// throws, since every exception is logged here. The service centre number must be
		/// available; it is loaded on demand, and a still-null value throws a config error. The
		/// recipient and SMSC address types and numbering plans are mapped one to one, with
		/// International and ISDN as defaults. The message class defaults to Class1 when absent or
		/// unrecognised.
		/// </summary>
		public int SendSMS(SMSInfo newMessage)
		{
			int retVal = 0;
			SWI_STRUCT_SMS_StoreSms smsToSend;
			SWI_STRUCT_SMS_StoreHeader sHeader;
			SWI_RCODE rCode;
			try
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}

				if(smsConfig.ServiceCentreNo == null) getSMSConfig();
				if(smsConfig.ServiceCentreNo == null) throw new ZMException((int) ErrorMessages.ERRORSMA_CONFIG,"Cannot retrieve sms configuration details.");

				sHeader = new SWI_STRUCT_SMS_StoreHeader();
				switch(newMessage.TypeOfAddress_Of_Phone.TypeOfNumber)
				{	
					case TypOfNum.National:									// national
						sHeader.eAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_National;
						break;
					case TypOfNum.International:							// international
						sHeader.eAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_International;
						break;
					case TypOfNum.Alphanumeric:									// alphanumeric
						sHeader.eAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_Alphanumeric;
						break;
					case TypOfNum.Abbreviated:									// abbreviated
						sHeader.eAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_Abbreviated;
						break;
					case TypOfNum.NetworkSpecific:							// network specific
						sHeader.eAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_NetworkSpecific;
						break;	
					case TypOfNum.SubscriberNumber:							// subscriber number
						sHeader.eAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_Subscriber;
						break;
					case TypOfNum.Unknown:										// unknown
						sHeader.eAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_Unknown;
						break;
					default:
						sHeader.eAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_International;
						break;
				}
		
				switch(newMessage.TypeOfAddress_Of_Phone.NumberingPlan)
				{
					case NumPlan.Abbreviated:						// abbreviated
						sHeader.eAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_Abbreviated;
						break;
					case NumPlan.DataNumbering:						// data numbering
						sHeader.eAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_DataNumbering;
						break;
					case NumPlan.Ermes_Numbering:					// ERMES numbering
						sHeader.eAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_ERMES;
						break;
					case NumPlan.Planisdn:							// ISDN/Telephone numbering
						sHeader.eAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_ISDN;
						break;
					case NumPlan.PrivateNumbering:					// private numbering plan
						sHeader.eAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_TelexPrivate;
						break;
					case NumPlan.Unknown:					// unknown
						sHeader.eAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_Unknown;
						break;
					case NumPlan.PublicNumbering:			// public numbering plan
						sHeader.eAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_Telex;
						break;
					case NumPlan.Reserved:					// reserved
						sHeader.eAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_Unknown;
						break;
					default:
						sHeader.eAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_ISDN;
						break;
				}
				sHeader.eProtocol = SWI_TYPE_SMS_Protocol.SWI_SMS_PROTOCOL_AppLayer;
				sHeader.eProtocolID = SWI_TYPE_SMS_ProtocolId.SWI_SMS_PROTOCOLID_Implicit;
				if(newMessage.SMS_DataCodingScheme.MessageClassPresent)
				{
					switch(newMessage.SMS_DataCodingScheme.MessageClass)
					{
						case MsgClass.Class0:
							sHeader.eDataCodingClass = SWI_TYPE_SMS_CodingClass.SWI_SMS_CODINGCLASS_Class0;
							break;
						case MsgClass.Class1:
							sHeader.eDataCodingClass = SWI_TYPE_SMS_CodingClass.SWI_SMS_CODINGCLASS_Class1;
							break;
						case MsgClass.Class2:
							sHeader.eDataCodingClass = SWI_TYPE_SMS_CodingClass.SWI_SMS_CODINGCLASS_Class2;
							break;
						case MsgClass.Class3:
							sHeader.eDataCodingClass = SWI_TYPE_SMS_CodingClass.SWI_SMS_CODINGCLASS_Class3;
							break;
						default:
							sHeader.eDataCodingClass = SWI_TYPE_SMS_CodingClass.SWI_SMS_CODINGCLASS_Class1;
							break;
						}
					}
				else sHeader.eDataCodingClass = SWI_TYPE_SMS_CodingClass.SWI_SMS_CODINGCLASS_Class1;
		
				switch(newMessage.SMS_DataCodingScheme.SMSDataEncoding)
				{
					case DCScheme.GSM7:								// gsm 7 bit default; no message class
						sHeader.eDataCodingScheme = SWI_TYPE_SMS_CodingScheme.SWI_SMS_CODINGSCHEME_Default;
						break;
					case DCScheme.BIT8:								// 8 bit
						sHeader.eDataCodingScheme = SWI_TYPE_SMS_CodingScheme.SWI_SMS_CODINGSCHEME_8bit;
						break;
					case DCScheme.UCS2:								// ucs2
						sHeader.eDataCodingScheme = SWI_TYPE_SMS_CodingScheme.SWI_SMS_CODINGSCHEME_UCS2;
						break;
					case DCScheme.Reserved:								// reserved
						sHeader.eDataCodingScheme = SWI_TYPE_SMS_CodingScheme.SWI_SMS_CODINGSCHEME_Unknown;
						break;
					default:
						sHeader.eDataCodingScheme = SWI_TYPE_SMS_CodingScheme.SWI_SMS_CODINGSCHEME_Default;
						break;
				}
				// Fixed two-byte validity period written into every outgoing header.
				sHeader.ValidityPeriod = new byte[SierraConstants.LENGTH_SMSValidityPeriod];
				sHeader.ValidityPeriod[0] = 2;
				sHeader.ValidityPeriod[1] = 167;

				// The SMSC number is stored with any leading '+' removed and one digit per byte,
				// and its length counts those digits.
				sHeader.nSCAddressNumLength = (uint)smsConfig.ServiceCentreNo.TrimStart('+').Length;
				sHeader.SCAddressNumber = new byte[SierraConstants.LENGTH_AddressNumber];
                stringToByteArray(sHeader.SCAddressNumber, smsConfig.ServiceCentreNo.TrimStart('+'));
		
				switch(newMessage.TypeOfAddress_Of_SMSC.TypeOfNumber)
				{	
					case TypOfNum.National:									// national
						sHeader.eSCAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_National;
						break;
					case TypOfNum.International:							// international
						sHeader.eSCAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_International;
						break;
					case TypOfNum.Alphanumeric:									// alphanumeric
						sHeader.eSCAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_Alphanumeric;
						break;
					case TypOfNum.Abbreviated:									// abbreviated
						sHeader.eSCAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_Abbreviated;
						break;
					case TypOfNum.NetworkSpecific:							// network specific
						sHeader.eSCAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_NetworkSpecific;
						break;	
					case TypOfNum.SubscriberNumber:							// subscriber number
						sHeader.eSCAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_Subscriber;
						break;
					case TypOfNum.Unknown:										// unknown
						sHeader.eSCAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_Unknown;
						break;
					default:
						sHeader.eSCAddress = SWI_TYPE_SMS_Address.SWI_SMS_ADDRESS_International;
						break;
				}
		
				switch(newMessage.TypeOfAddress_Of_SMSC.NumberingPlan)
				{
					case NumPlan.Abbreviated:						// abbreviated
						sHeader.eSCAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_Abbreviated;
						break;
					case NumPlan.DataNumbering:						// data numbering
						sHeader.eSCAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_DataNumbering;
						break;
					case NumPlan.Ermes_Numbering:					// ERMES numbering
						sHeader.eSCAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_ERMES;
						break;
					case NumPlan.Planisdn:							// ISDN/Telephone numbering
						sHeader.eSCAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_ISDN;
						break;
					case NumPlan.PrivateNumbering:					// private numbering plan
						sHeader.eSCAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_TelexPrivate;
						break;
					case NumPlan.Unknown:					// unknown
						sHeader.eSCAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_Unknown;
						break;
					case NumPlan.PublicNumbering:			// public numbering plan
						sHeader.eSCAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_Telex;
						break;
					case NumPlan.Reserved:					// reserved
						sHeader.eSCAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_Unknown;
						break;
					default:
						sHeader.eSCAddressNumberingPlan = SWI_TYPE_SMS_AddressNumbering.SWI_SMS_ADDNUMBERING_ISDN;
						break;
				}
				// The recipient number is stored the same way, with the leading '+' trimmed and
				// one digit per byte.
				sHeader.nAddressNumLength = (uint)newMessage.PhoneNo.TrimStart('+').Length;
				sHeader.SME = new byte[SierraConstants.LENGTH_SME];
				stringToByteArray(sHeader.SME,newMessage.PhoneNo.TrimStart('+'));
				sHeader.sizeStruct = (uint)Marshal.SizeOf(sHeader);

				smsToSend = new SWI_STRUCT_SMS_StoreSms();
				smsToSend.sizeStruct = (uint)Marshal.SizeOf(smsToSend);
				// The header is copied into the outgoing struct here. The body length is therefore
				// set on smsToSend's copy, not on sHeader.
				smsToSend.sSMSHeader = sHeader;
				smsToSend.byMessage = new byte[SierraConstants.LENGTH_MAX_Sms];				
				
				smsToSend.sSMSHeader.nOverallMsgBody = (uint)newMessage.Message.Length;
				// The body is ASCII-encoded into the fixed buffer. A message longer than
				// LENGTH_MAX_Sms makes GetBytes throw, which is logged and returns 0.
				Encoding.ASCII.GetBytes(newMessage.Message, 0, newMessage.Message.Length, smsToSend.byMessage,0);

				rCode = SierraMethods.SendSMS(ref smsToSend);
				if(rCode == SWI_RCODE.SWI_RCODE_OK) retVal = 1;				
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}
			return retVal;
		}

		int ISMS.SendSMS(string newSMS)
		{
			int retVal = 0;
			throw new ZMException((int) ErrorMessages.ERRORSMA_NOT_IMPLEMENTED,"Not implemented.");
		}

		/// <summary>
		/// Uses the two-call pattern: a null buffer to get the count, then a fully allocated array
		/// with every nested byte buffer and sizeStruct set. Each returned message is converted to
		/// SMSInfo and then deleted from the device, and a failed delete is only logged. Returns
		/// null when there are no messages or any step fails.
		/// </summary>
		public SMSInfo[] ReadAllSMS(SMSFlag flagValue)
		{
			SMSInfo[] retVal = null;
			SWI_STRUCT_SMS_RetrieveSms[] strUnread = null;
			int numRead = 0;
			try
			{
				SWI_RCODE rCode = SierraMethods.ReadAllSMS(strUnread,ref numRead);
				if(rCode == SWI_RCODE.SWI_RCODE_OK && numRead > 0)
				{
					strUnread = new SWI_STRUCT_SMS_RetrieveSms[numRead];	
					for(int counter = 0; counter < strUnread.Length; counter++)
					{
						strUnread[counter] = new SWI_STRUCT_SMS_RetrieveSms();
						strUnread[counter].byMessage = new byte[SierraConstants.LENGTH_MAX_Sms];
                        strUnread[counter].bUnreadSMS = true;
                        strUnread[counter].sHeader = new SWI_STRUCT_SMS_RetrieveHeader();
                        strUnread[counter].sHeader.byWaiting = new byte[SierraConstants.LENGTH_MsgWaiting];
                        strUnread[counter].sHeader.SCAddressNumber = new byte[SierraConstants.LENGTH_AddressNumber];
						strUnread[counter].sHeader.SME = new byte[SierraConstants.LENGTH_SME];
						strUnread[counter].sHeader.Timestamp = new byte[SierraConstants.LENGTH_SMSTimestamp];
						strUnread[counter].sHeader.sizeStruct = (uint)Marshal.SizeOf(strUnread[counter].sHeader);
						strUnread[counter].sizeStruct = (uint)Marshal.SizeOf(strUnread[counter]);
					}
					rCode = SierraMethods.ReadAllSMS(strUnread,ref numRead);
					if(rCode == SWI_RCODE.SWI_RCODE_OK && numRead > 0)
					{
						bugHandler.Log(LogInfoLevel.Info,"Found " + numRead.ToString() + " new messages. Reading...","CyreZo");					
						retVal = new SMSInfo[numRead];

						string timeStamp;

						for(int counter = 0; counter < numRead; counter++)
						{
							retVal[counter] = new SMSInfo();
							retVal[counter].Message = Encoding.ASCII.GetString(strUnread[counter].byMessage,0,(int)strUnread[counter].nMsgLength);
							retVal[counter].SMSCNo = byteArrayToString(strUnread[counter].sHeader.SCAddressNumber,strUnread[counter].sHeader.nSCAddressNumLength);
						
							retVal[counter].PhoneNo = byteArrayToString(strUnread[counter].sHeader.SME,strUnread[counter].sHeader.nAddressNumLength);

							// Numbers of 12 or more digits are given a leading '+'; shorter ones
							// are left as is.
							if (retVal[counter].PhoneNo.Length >= 12) 
								retVal[counter].PhoneNo = "+" + retVal[counter].PhoneNo;

							// The timestamp digits are read in two-character fields: year offset
							// from 2000, month, day, hour, minute and second. A malformed value is
							// only logged and leaves DateTimeStamp at its default, while the rest
							// of the message is still filled.
							timeStamp = byteArrayToString(strUnread[counter].sHeader.Timestamp, (uint)strUnread[counter].sHeader.Timestamp.Length);
							try
							{
								retVal[counter].DateTimeStamp = new DateTime(Int32.Parse(timeStamp.Substring(0,2)) + 2000,Int32.Parse(timeStamp.Substring(2,2)),Int32.Parse(timeStamp.Substring(4,2)), Int32.Parse(timeStamp.Substring(6,2)),Int32.Parse(timeStamp.Substring(8,2)),Int32.Parse(timeStamp.Substring(10,2))); 						
							}
							catch(Exception ex)
							{
								bugHandler.Log(ex,"CyreZo");
							}
							retVal[counter].SMS_FirstOctet = new FirstOctet();
							retVal[counter].SMS_FirstOctet.SMSDeliver = true;
							retVal[counter].SMS_DataCodingScheme = new DataCodingScheme();
							// Native coding schemes map one to one, and anything unrecognised is
							// reported as GSM7.
							switch(strUnread[counter].sHeader.eDataCodingScheme)
							{
								case SWI_TYPE_SMS_CodingScheme.SWI_SMS_CODINGSCHEME_Default:
									retVal[counter].SMS_DataCodingScheme.SMSDataEncoding = DCScheme.GSM7;
									break;
								case SWI_TYPE_SMS_CodingScheme.SWI_SMS_CODINGSCHEME_UCS2:
									retVal[counter].SMS_DataCodingScheme.SMSDataEncoding = DCScheme.UCS2;
									break;
								case SWI_TYPE_SMS_CodingScheme.SWI_SMS_CODINGSCHEME_8bit:
									retVal[counter].SMS_DataCodingScheme.SMSDataEncoding = DCScheme.BIT8;
									break;
								case SWI_TYPE_SMS_CodingScheme.SWI_SMS_CODINGSCHEME_Unknown:
									retVal[counter].SMS_DataCodingScheme.SMSDataEncoding = DCScheme.Reserved;
									break;
								default:
									retVal[counter].SMS_DataCodingScheme.SMSDataEncoding = DCScheme.GSM7;
									break;
							}
							rCode = SierraMethods.DeleteSMS(strUnread[counter].nSMSId);
							if(rCode != SWI_RCODE.SWI_RCODE_OK) bugHandler.Log(LogInfoLevel.Info,"Unable to delete SMS. Code : " + rCode.ToString(),"CyreZo");
						}
					}			
				}
			}
			catch(Exception ex)
			{
				bugHandler.Log(ex,"CyreZo");
			}
			return retVal;
		}

		public bool SupportsPDU
		{
			get
			{
				return false;
			}
		}

		public event SMSArrivedDelegate SMSArrived;

		#endregion
		#region IBandSelection Members

		public BandsCollection SupportedBands
		{
			// Reads the band list from the device only while the cache is null, and caches it
			// after a successful read. Each band's name is the enum name parsed from its numeric
			// value. The band equal to eBandType is marked Selected. No valid bands or any failure
			// leaves the cache null, so the next get retries.
			get
			{
				if(bands == null)
				{
					SWI_STRUCT_Band bandInfo;
					SWI_RCODE rcode;
					Band readBand;
					int counter;

					try 
					{
						lock(this)
						{
							isCriticalActRunning = true;
						}

						bandInfo = new SWI_STRUCT_Band( );
						bandInfo.arrBand = new int[SierraConstants.NUMBER_Band];
						bandInfo.cntValidBands = 0;
						bandInfo.bChangeSuccess = 0;				
						bandInfo.sizeStruct = (uint)Marshal.SizeOf(bandInfo);
						rcode = SierraMethods.GetBands(ref bandInfo);
						if(rcode == SWI_RCODE.SWI_RCODE_OK)
						{
							if(bandInfo.cntValidBands > 0)
							{
								bands = new BandsCollection( );
								for(counter = 0; counter < bandInfo.cntValidBands; counter++)
								{   
									readBand = new Band(((SWI_TYPE_Band)Enum.Parse(typeof(SWI_TYPE_Band),bandInfo.arrBand[counter].ToString(),true)).ToString(),bandInfo.arrBand[counter],((int)bandInfo.eBandType == bandInfo.arrBand[counter]));
									bands.Add(readBand);
								}
							}
							else bands = null;
						}
						else bands = null;				
					}
					catch(Exception ex) 
					{
						bugHandler.Log(ex,"CyreZo");
						bands = null;
					}
					finally
					{
						lock(this)
						{
							isCriticalActRunning = false;
						}
					}
				}
				return bands;
			}
		}

		public Band ActiveBand
		{
			// Reads only the cache, never the device. Returns the first selected band, or an empty
			// Band("", 0, false) when the list was never loaded or nothing is selected.
			get
			{
				Band retVal = new Band("",0,false);
				if(bands == null) return retVal;
				for(int counter = 0; counter < bands.Count; counter++)
				{
					if(bands[counter].Selected)
					{
						retVal = bands[counter];
						break;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Sends the band, parsed from its numeric value, to the device, and on OK updates Selected
		/// across the cached list. It returns true only if the value was found in the cache.
		/// SupportedBands must have been read first; otherwise the loop hits the null cache after
		/// the device call, which is logged and returns false.
		/// </summary>
		public bool SelectBand(Band newBand)
		{
			bool retVal = false;
			SWI_RCODE rcode;
			int counter;
			try 
			{
				lock(this)
				{
					isCriticalActRunning = true;
				}
				rcode = SierraMethods.SetBand((SWI_TYPE_Band)Enum.Parse(typeof(SWI_TYPE_Band), newBand.Value.ToString(),true));
				if(rcode == SWI_RCODE.SWI_RCODE_OK)
				{
					for(counter = 0; counter < bands.Count; counter++)
					{
						if(bands[counter].Value == newBand.Value)
						{
							retVal = true;
							bands[counter].Selected = true;
						}
						else bands[counter].Selected = false;
					}
				}
			}
			catch(Exception ex) 
			{
				bugHandler.Log(ex,"CyreZo");
			}
			finally
			{
				lock(this)
				{
					isCriticalActRunning = false;
				}
			}
			return retVal;
		}

		#endregion
	}
}
