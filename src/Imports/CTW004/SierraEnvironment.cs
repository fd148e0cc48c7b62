using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CyreZo
{
    /// <summary>
	/// All length constants are in Bytes except :-<br></br>
	/// MAX_NO_CONTEXT
	/// </summary>
	public class SierraConstants
	{
		#region CAPI Constants

		//-------------------------------------------------------------------
		//SWI_STRUCT_Profile
		public const int LENGTH_MaxPPPString	 	= 33; 

		//-------------------------------------------------------------------
		//Diag.h
		public const int LENGTH_DebugFormatString	= 40;
        public const int LENGTH_DebugFileName		= 13;
        public const int LENGTH_MaxDebugString		= 201;

		//-------------------------------------------------------------------
		//IEnvironment.h

		public const int MAX_NO_CONTEXT	= 3;//Maximum number of context that can be definded 
											//on the connection manager.	 
        
        public const int NUMBER_PLMN	= 14;

		//-------------------------------------------------------------------
		//ISysInfo.h
		public const int NUMBER_Band	 = 5;

		//-------------------------------------------------------------------
		//IConnection.h
        public const int LENGTH_IPAddress			= 16;	//This must be the case.
		public const int LENGTH_MaxAccessPointName	= 101;

		//-------------------------------------------------------------------
		//SMSClass.h
		public const int LENGTH_MaxName					= 34;
		public const int LENGTH_MaxLabel				= 31;
		public const int LENGTH_AddressNumber			= 20;
		public const int LENGTH_SME						= 20;
		public const int LENGTH_SMSTimestamp			= 14;
		public const int LENGTH_SMSValidityPeriod		= 16;

		//-------------------------------------------------------------------
		//SMSClass.h
		public const int LENGTH_MaxCHV					= 9;
		/// <summary>
		/// Equal to LENGTH_AddressNumber and LENGTH_SME (20 each). LENGTH_PhoneNumber is 40, so
		/// phone numbers are not one shared size.
		/// </summary>
		public const int LENGTH_MaxPhone				= 20;
		public const int LENGTH_CallerName				= 82;
		public const int MAX_CALLS						= 7;			

		//-------------------------------------------------------------------
		//IProvider.h
		public const int LENGTH_DcsMsgInd				= 3;
		/// <summary>
		/// Same values as LENGTH_SMSTimestamp (14) and LENGTH_SMSValidityPeriod (16), but these are
		/// separate constants, so changing one pair does not change the other.
		/// </summary>
		public const int LENGTH_Timestamp				= 14;
		public const int LENGTH_Validity				= 16;
		public const int LENGTH_SPN						= 17;
		public const int LENGTH_PLMN					= 32;
		public const int LENGTH_AbvPLMN					= 14;
		public const int LENGTH_MAX_Sms					= 1024;
		public const int LENGTH_MAX_SmsMsgData			= 161;
		public const int LENGTH_MsgWaiting				= 3;

		//-------------------------------------------------------------------
		//IPhoneBook
		public const int LENGTH_EntryName				= 31;
		public const int LENGTH_PhoneNumber				= 40;
		public const int LENGTH_EmergencyPhoneNumber	= 6;

		//-------------------------------------------------------------------
		//IDevice.h
		public const int LENGTH_MEPCode					= 13;

		//-------------------------------------------------------------------
		//ISuppSvcs.h
        public const int LENGTH_ForwardNumber				= 38;
        public const int LENGTH_ForwardInfo					= 18;
        public const int LENGTH_SSPassword					= 4;
        public const int VERSION_SuppService				= 1;
        public const int MAX_FWD_INFO_ENTRIES				= 8;
        public const int MAX_CALL_BARR_ENTRIES				= 8;
        public const int MAX_INFO_DATA						= 70;
        public const int MAX_BS_LIST						= 70;
        public const int LENGTH_RawData						= 229;
        public const int LENGTH_SSString					= 40;

		//STK. The maximum length of a STK command received from the card
		public const int LENGTH_STKCommand					= 119;
		/// <summary>
		/// One byte longer than LENGTH_STKCommand (120 against 119). The two are not
		/// interchangeable.
		/// </summary>
		public const int LENGTH_STKRespInput				= 120;
    
		//-------------------------------------------------------------------
		//ISessionEvents.h. SMS_SendRecStatus
		public const int MAX_NOTIF_LIST						= 122;
	
		//-------------------------------------------------------------------
		//IProvisioning.h,Provisioning.cpp
		public const int LENGTH_SetFeaturesKey				= 21;

		//-------------------------------------------------------------------
		//IUserAuth.h
		public const int LENGTH_RandNum						= 16;
		public const int LENGTH_Kc							= 8;
		public const int LENGTH_USSDInput					= 100;
		public const int LENGTH_CommandData					= 157;

		#endregion
	}

	/// <summary>
	/// The native CAPI methods.
	/// The return value of all methods <c>SWI_RCODE</c> unless otherwise explicitly stated
	/// </summary>
	public class SierraMethods
	{
        /// <summary>
        /// Every entry point in this class resolves against this name. The library is loaded on the
        /// first call, so a missing DLL surfaces then as DllNotFoundException, not at startup.
        /// </summary>
        private const string STR_DLL_NAME = "CTW004P.dll"; 

		#region Environment
		//--------------------------------------------
		//Environment
		//--------------------------------------------

		// Initializes the Connection Object. It needs to be called first before calling any
		// other function in the Connection Manager API before calling any functions. 
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE Open();

		/// <summary>
		/// Destroys the Connection object.
		/// </summary>
		/// <returns>And integer error code that should equal <SWIS_SUCCESS/SWIE_SUCCESS</returns>
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE Close();       

		//-------------------------------------------------------------------
		//IEnvironment.h	
		//This structure is used to define a connection profile which contains all the informations 
		//for the watcher + Connection Manager 
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE SetProfileInfo(SWI_STRUCT_Profile desProfile);

		//This function activates the Profile defined by SWI_SetProfileInfo.   
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE ActivateProfile();

		//This function Disconnect the desired connection type
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE Disconnect();

		//This function retrieves the Disconnectivity Reason string
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetDisconnectivityReason([MarshalAs(UnmanagedType.LPTStr)] ref String reason);
		#endregion

		#region Device
		//IDevice.h
		[DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE GetImei(ref SWI_STRUCT_Imei imei);
		#endregion

		#region Provider
		//IProvider.h
		//This function will get the network provider name.
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetNetworkProvider(StringBuilder networkName);

		//This function will get the roaming state
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_TYPE_RoamingState GetRoamingState();

		//This function will get the serive status (Disabled/Emergency).
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_TYPE_ServiceStatus GetServiceStatus();

		//This function will get the network status.
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE GetNetworkStatus(ref SWI_STRUCT_NetworkStatus netStatus);
		#endregion	
		
		#region SIM
		//ISIM.h
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetSIMLockStatus(ref Int32 LockStatus);

		/// <summary>
		/// Retrieves the current status of the SIM. The USIM card (ICC release 99) is used as a
		/// reference for the CDMA card (ICC release 98). Therefore it is important to
		///	note which set-commands are applicable to a specified card. See SWI_TYPE_SET_CMD_AQF.		
		/// </summary>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE GetSIMStatusEXP(ref SWI_STRUCT_SIM_StatusExp simStatus);

		//This function will unlock the SIM if it is in UIM CARD LOCK STATE
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE UnLockSIM(Int32 pinType, String strPIN);

		//This function will lock the SIM if it is in UIM CARD UNLOCK STATE
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE LockSIM(Int32 pinType, String strPIN);

		//This function changes the card locked PIN used for the specified PIN
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE ChangePIN(String curPIN, String curNewPIN, String newPINVerify);		
		#endregion
		
		#region Traffic
		//ITraffic.h
		//Whilst on an active connection, traffic statistics can be retrieved. The statistice
        //are maintained per Context and should be available whilst on any active connection
        //of that context.
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE GetTrafficStatistics( ref UInt32 sent, ref UInt32 received);
        #endregion

		#region Sys Info
		//ISysInfo.h
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetSignalStrength(ref Int32 sigStrength);

		//This functions gets the current cell ID.
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetCellID(ref UInt32 cellID);

		//Endpoint.dll
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetRssiBars(ref UInt32 pNumBars);
		#endregion

		#region Host Device Information
		//ISessionEvents.h
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetDeviceID(StringBuilder deviceID);
        /// <summary>
        /// Since a SIM activation is dependent upon the MIN and the IMSI, once the status indicates that
        /// these parameters are available, the client may use this method to request this information.
        /// For CDMA (GSM 98.03 SPEC 1.20 Release 99) start with a notification of
        /// SWI_USIM_NEW_USIM_STATUS_DATA.
        /// </summary>
        /// <param name="msin"></param>
        /// <param name="mcc"></param>
        /// <param name="mnc"></param>
        /// <returns>SWI_RCODE</returns>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE GetIMSI(StringBuilder msin, ref UInt16 mcc, ref UInt16 mnc);
		#endregion
    
		#region Host Device Manufacturer Information
		//ISessionEvents.h
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetSerialNumber(StringBuilder serialNo);
		#endregion

		#region Host Device Software Information
		//ISessionEvents.h
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetDriverVersion(StringBuilder driverVer);
        /// <summary>
        /// Returns the enum directly rather than SWI_RCODE, so there is no status code to check.
        /// </summary>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_TYPE_AirCard GetAirCardType();
		/// <summary>
		/// The caller sets the StringBuilder Capacity first. The marshaller passes a native buffer
		/// of that size and copies the text back after the call.
		/// </summary>
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetFirmwareVersion(StringBuilder firmwareVer);
        /// <summary>
        /// ref bool uses the default four-byte BOOL marshalling, unlike the byte used by
        /// SetNetwork.
        /// </summary>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE GetModemDisable(ref bool disabled);
        /// <summary>
        /// Passed as a four-byte BOOL by default, the same as GetModemDisable.
        /// </summary>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE SetModemDisable(bool disabled);
        #endregion

        #region Phonebook
        //IPhoneBook.h
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE GetPhoneBookinfo(ref SWI_STRUCT_PHONEBK_Size sPhonebookSize);

        /// <summary>
        /// By reference, so the caller fills the lookup fields and reads the result from the same
        /// struct.
        /// </summary>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE GetPhoneBookEntry(ref SWI_STRUCT_PHONEBK_Entry sEntry);

        /// <summary>
        /// No length goes with the array, so the caller must allocate it before the call. [In][Out]
        /// makes the marshaller copy what the native side writes back into the managed elements.
        /// </summary>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE GetPhoneBookEntries(SWI_TYPE_Phonebook pType,
                                                            [Out][In]SWI_STRUCT_PHONEBK_Entry[] pPhBkStructEntry);
        /// <summary>
        /// Cache the ADN phonebook entries
        /// </summary>
        /// <param name="sEntry"></param>
        [DllImport(STR_DLL_NAME)]
        public static extern void CacheAdnNumbers(ref SWI_STRUCT_PHONEBK_Entry sEntry);

        /// <summary>
        /// The enum is passed by reference, that is as a pointer, and the call reports no status.
        /// </summary>
        [DllImport(STR_DLL_NAME)]
        public static extern void CacheDialedNumbers(ref SWI_TYPE_Phonebook eTypeNumber);
        /// <summary>
        /// Add a new entry to the phonebook
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="pEntry"></param>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE AddPhoneBookEntry(SWI_TYPE_Phonebook pType, SWI_STRUCT_PHONEBK_Entry pEntry);

		#endregion

		#region SMS
		//ISMS.h
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetSMSSettings(ref SWI_STRUCT_SMS_Param pParams);

		/// <summary>
		/// Passed by reference like GetSMSSettings, so the native side gets a pointer and any
		/// change it writes is seen by the caller.
		/// </summary>
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE SetSMSSettings(ref SWI_STRUCT_SMS_Param pParams);
		#endregion

        //-------------------------------------------------------------------
        //ISMS.h
        //-------------------------------------------------------------------
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE DeleteSMS(UInt32 msgID);

        /// <summary>
        /// [In][Out] copies the native writes back into arrMsgs. pTotalMsgs is passed by reference,
        /// so the native side can both read and update it. The array must already be allocated by
        /// the caller.
        /// </summary>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE ReadAllSMS([Out][In] SWI_STRUCT_SMS_RetrieveSms[] arrMsgs, ref Int32 pTotalMsgs);

        /// <summary>
        /// The struct goes as a pointer, so fields written by the native call are visible
        /// afterwards.
        /// </summary>
        [DllImport(STR_DLL_NAME)]
        public static extern SWI_RCODE SendSMS(ref SWI_STRUCT_SMS_StoreSms pSMS);

		#region PLMN
		//-------------------------------------------------------------------
		//IPlmn.h
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetPlmnMode(ref SWI_TYPE_PLMN_Mode curMode);

		/// <summary>
		/// As with ReadAllSMS, the caller allocates networks. totalNetworks is by reference and can
		/// be read and updated natively.
		/// </summary>
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetPlmnList([Out][In]SWI_STRUCT_PlmnSelection[] networks,
												   ref Int32 totalNetworks);

		/// <summary>
		/// bAutoConnect is a byte, so it crosses as a single byte. A bool here would default to the
		/// four-byte Win32 BOOL and would not match a one-byte native parameter.
		/// </summary>
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE SetNetwork(SWI_STRUCT_PlmnSelection struPlmn,byte bAutoConnect);

		/// <summary>
		/// LPTStr marshals this buffer as UTF-16 on Windows NT-based systems. The unattributed
		/// StringBuilder parameters elsewhere use the default ANSI char set. The call returns void,
		/// so no status code reports a failure.
		/// </summary>
		[DllImport(STR_DLL_NAME)]
		public static extern void ReasonForSelectionFailure([MarshalAs(UnmanagedType.LPTStr)] StringBuilder  reason);
		#endregion
    
		#region Supplementary Services
		//ISuppSvcs.h

		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE GetBands(ref SWI_STRUCT_Band bands);

		/// <summary>
		/// The band enum is passed by value, unlike GetBands, which fills a struct by reference.
		/// </summary>
		[DllImport(STR_DLL_NAME)]
		public static extern SWI_RCODE SetBand(SWI_TYPE_Band newBand);
		#endregion
	}

}
