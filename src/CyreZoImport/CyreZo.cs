/*
 * Declares the managed side of a native API so its types can cross a P/Invoke boundary. It holds
 * enums with explicit numeric values, a callback delegate that receives a notification struct by
 * reference, and sequential-layout structs. Each struct's field order, widths and MarshalAs sizes
 * must match native memory byte for byte. Most structs use Pack = 4, so no field is aligned past
 * four bytes. Strings and buffers are fixed inline arrays rather than pointers, except the one
 * IntPtr field.
 */
using System;
using System.Runtime.InteropServices;

namespace CyreZo{
#region Enums
	/// <summary>
	/// Members carry explicit values so each matches the integer used natively; reordering or
	/// inserting a member without its own value would shift the numbers.
	/// </summary>
	public enum SWI_SESSION {
		SWI_SESS_UNK = 0,
		SWI_SESS_DIA = 1,
		SWI_SESS_NEC = 2,
		SWI_SESS_DIS = 3
	}
	public enum SWI_CHNST {
		SWI_CHNST_AQR = 0,
		SWI_CHNST_SLP = 1,
		SWI_CHNST_SCN = 2
	}
	/// <summary>
	/// Codes fall into numeric bands: 0 to 10 for general results, then blocks starting at 100,
	/// 150, 200, 350, 400, 500, 600 and 700. An unlisted native value still casts into this enum
	/// without error, so a switch over it needs a default branch; Enum.IsDefined separates listed
	/// from unlisted values.
	/// </summary>
	public enum SWI_RCODE {
		SWI_RCODE_OK = 0,
		SWI_RCODE_NOT_SUP = 1,
		SWI_RCODE_SMALL_BUF = 2,
		SWI_RCODE_CLOSED = 3,
		SWI_RCODE_INVALID_PAR = 4,
		SWI_RCODE_FAILED = 5,
		SWI_RCODE_UNEXPECTED_RESP = 6,
		SWI_RCODE_REQUEST_TIMEOUT = 7,
		SWI_RCODE_BUSY = 8,
		SWI_RCODE_SYSTEM_ERROR = 9,
		SWI_RCODE_API_NOT_OPEN = 10,
		SWI_RCODE_CNS_FAILED = 100,
		SWI_RCODE_CNS_OPERATION_ID_INVALID = 101,
		SWI_RCODE_CNS_OBJECT_ID_INVALID = 102,
		SWI_RCODE_CNS_UNEXPECTED_NOTIFICATION = 103,
		SWI_RCODE_CNS_ILLEGAL_NOTIFICATION = 104,
		SWI_RCODE_CNS_CALLBACK_FAILURE = 105,
		SWI_RCODE_FRAME_QUEUE_FULL = 150,
		SWI_RCODE_FRAME_QUEUE_EMPTY = 151,
		SWI_RCODE_PUT_TIMEOUT = 152,
		SWI_RCODE_GET_TIMEOUT = 153,
		SWI_RCODE_BAD_FRAME = 154,
		SWI_RCODE_CANCEL = 155,
		SWI_RCODE_CWE_FAILED = 200,
		SWI_RCODE_CWE_MSG_ID_INVALID = 201,
		SWI_RCODE_CWE_UNEXPECTED_NOTIFICATION = 202,
		SWI_RCODE_CWE_ILLEGAL_NOTIFICATION = 203,
		SWI_RCODE_CWE_CALLBACK_FAILURE = 204,
		SWI_RCODE_OID_BUFFER_ID_INVALID = 205,
		SWI_RCODE_OID_FAILED = 206,
		SWI_RCODE_OID_UNEXPECTED_NOTIFICATION = 207,
		SWI_RCODE_OID_ILLEGAL_NOTIFICATION = 208,
		SWI_RCODE_OID_CALLBACK_FAILURE = 209,
		SWI_RCODE_LINK_FAILED = 350,
		SWI_RCODE_LINK_MSG_ID_INVALID = 351,
		SWI_RCODE_LINK_NO_PENDING_DATA = 352,
		SWI_RCODE_PORT_OPEN_FAIL = 353,
		SWI_RCODE_PORT_INITIALIZE_FAIL = 354,
		SWI_RCODE_DATA_INIT_FAILED = 400,
		SWI_RCODE_DATA_SEND_FAILED = 401,
		SWI_RCODE_PROFILE_FAILED = 500,
		SWI_RCODE_PROFILE_MSG_ID_INVALID = 501,
		SWI_RCODE_PROFILE_OP_CODE_INVALID = 502,
		SWI_RCODE_REQUEST_REJECTED = 600,
		SWI_RCODE_CAIT_INIT_FAILED = 700
	}
	public enum SWI_TYPE_SMS_Address {
		SWI_SMS_ADDRESS_Unknown = 0,
		SWI_SMS_ADDRESS_International = 1,
		SWI_SMS_ADDRESS_National = 2,
		SWI_SMS_ADDRESS_NetworkSpecific = 3,
		SWI_SMS_ADDRESS_Subscriber = 4,
		SWI_SMS_ADDRESS_Alphanumeric = 5,
		SWI_SMS_ADDRESS_Abbreviated = 6
	}
	/// <summary>
	/// Values skip numbers (2, 5 to 8, 11 to 13), so they cannot be derived from member position; a
	/// new member needs its own explicit value.
	/// </summary>
	public enum SWI_TYPE_SMS_AddressNumbering {
		SWI_SMS_ADDNUMBERING_Unknown = 0,
		SWI_SMS_ADDNUMBERING_ISDN = 1,
		SWI_SMS_ADDNUMBERING_DataNumbering = 3,
		SWI_SMS_ADDNUMBERING_Telex = 4,
		SWI_SMS_ADDNUMBERING_TelexPrivate = 9,
		SWI_SMS_ADDNUMBERING_ERMES = 10,
		SWI_SMS_ADDNUMBERING_Abbreviated = 14
	}
	public enum SWI_TYPE_SMS_Protocol {
		SWI_SMS_PROTOCOL_AppLayer = 0
	}
	public enum SWI_TYPE_SMS_ProtocolId {
		SWI_SMS_PROTOCOLID_Implicit = 0
	}
	public enum SWI_TYPE_SMS_CodingScheme {
		SWI_SMS_CODINGSCHEME_Default = 0,
		SWI_SMS_CODINGSCHEME_8bit = 1,
		SWI_SMS_CODINGSCHEME_UCS2 = 2,
		SWI_SMS_CODINGSCHEME_Unknown = 3
	}
	public enum SWI_TYPE_SMS_CodingClass {
		SWI_SMS_CODINGCLASS_Class0 = 0,
		SWI_SMS_CODINGCLASS_Class1 = 1,
		SWI_SMS_CODINGCLASS_Class2 = 2,
		SWI_SMS_CODINGCLASS_Class3 = 3
	}
	public enum SWI_TYPE_SMS_CodingCompression {
	}
	public enum SWI_TYPE_Phonebook {
		SWI_PHONEBK_Adn = 0
	}
	public enum SWI_TYPE_PHONEBOOK_Result {
	}
	public enum SWI_TYPE_Band {
		SWI_BAND_Gsm850 = 1,
		SWI_BAND_Gsm900 = 2,
		SWI_BAND_Dcs1800 = 3,
		SWI_BAND_Pcs1900 = 4
	}
	public enum SWI_TYPE_Pin {
		SWI_PIN_1 = 1,
		SWI_PIN_2 = 2
	}
	public enum SWI_TYPE_PLMN_Mode {
		SWI_PLMNMODE_Manual = 1
	}
	public enum SWI_TYPE_PLMN_Result {
	}
	public enum SWI_TYPE_Network {
		SWI_NETWORK_GSM = 1
	}
	public enum SWI_TYPE_Delay {
		SWI_DELAY_BestEffort = 4
	}
	public enum SWI_TYPE_MeanThroughput {
		SWI_MEANTHROUGH_BestEffort = 31
	}
	public enum SWI_TYPE_PeakThroughput {
	}
	public enum SWI_TYPE_Precedence {
	}
	public enum SWI_TYPE_Reliability {
	}
	public enum SWI_TYPE_PDP {
	}
	public enum SWI_TYPE_RoamingState {
	}
	public enum SWI_TYPE_ModeSelection {
	}
	public enum SWI_TYPE_SIM_Password {
	}
	public enum SWI_TYPE_SIM_StatusExp {
	}
	public enum SWI_TYPE_SIM_RequiredOperation {
	}
	public enum SWI_TYPE_SIM_PreviousOperation {
	}
	public enum SWI_TYPE_SIM_PreviousActionResult {
	}
	public enum SWI_TYPE_SIM_RetryInformation {
	}
	public enum SWI_TYPE_SMS_GetType {
	}
	public enum SWI_TYPE_SMS_MessageType {
	}
	public enum SWI_TYPE_SMS_RecordStatus {
	}
	public enum SWI_TYPE_SMS_ReceiveStatus {
	}
	public enum SWI_TYPE_SMS_Message_Status {
	}
	public enum SWI_TYPE_SMS_ReportQuality {
	}
	public enum SWI_TYPE_SMS_CommandType {
	}
	public enum SWI_TYPE_ProfileState {
	}
	public enum SWI_TYPE_Power {
	}
	public enum SWI_TYPE_PPP {
	}
	public enum SWI_TYPE_InactivityReason {
	}
	public enum SWI_TYPE_IconRoamState {
	}
	public enum SWI_TYPE_IconGprsState {
	}
	public enum SWI_TYPE_Dhcp {
	}
	/// <summary>
	/// The native side passes the notification by reference, so the handler reads it in place.
	/// Native code does not keep a delegate alive. The registering code must hold a reference for
	/// as long as callbacks can arrive, or the garbage collector may reclaim it.
	/// </summary>
	public delegate void SWI_CALLBACK_EX(ref SwiNotifyVariant pNotify);
	#endregion Enums

	#region Structs
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_AirCardType {
		/// <summary>
		/// sizeStruct, where a struct has it, is always the first field at offset zero. The
		/// marshaler copies whatever value it holds and does not compute it.
		/// </summary>
		public uint sizeStruct;
		public SWI_TYPE_AirCard eAirCard;
	}
	/// <summary>
	/// Layout trace with Pack = 4: three 4-byte fields at 0, 4 and 8; arrBand spans 12 to 31;
	/// bChangeSuccess sits at 32. The struct is padded to 36 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_Band {
		public uint			  sizeStruct;
		public uint				 cntValidBands;
		public SWI_TYPE_Band eBandType;
		/// <summary>
		/// When the struct goes to native code, arrBand must hold exactly 5 elements; a shorter
		/// array makes marshaling throw an ArgumentException about the embedded array length.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public int[]			  arrBand;
		/// <summary>
		/// Declared as byte, so this flag takes one byte, unlike the bool fields elsewhere, which
		/// marshal as four-byte values.
		/// </summary>
		public byte       bChangeSuccess;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_ByteCounter {
		public uint sizeStruct;
		public uint TransmitBytes;
		public uint ReceiveBytes;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_CallForwarded {
		public uint sizeStruct;
		public uint nCallID;
		/// <summary>
		/// By default a bool field marshals as a four-byte Win32 BOOL, where any nonzero value
		/// reads as true. Here it spans offsets 8 to 11, and nNotificationStatus starts at 12.
		/// </summary>
		public bool bNotificationStatusPresent;
		public uint nNotificationStatus;
	}
	/// <summary>
	/// Pack = 4 lets the UInt64 fields sit on 4-byte boundaries: nLifeTimeSent at 12 and
	/// nLiefTimeReceived at 20, for 52 bytes in all. Default packing would move them to 16 and 24
	/// and grow the struct to 56, out of step with native memory.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_DataCounters {
		public uint sizeStruct;
		public uint nTotalSent;
		public uint nTotalReceived;
		public UInt64 nLifeTimeSent;
		public UInt64 nLiefTimeReceived;
		public uint nClearYear;
		public uint nClearMonth;
		public uint nClearDay;
		public uint nClearHour;
		public uint nClearMinute;
		public uint nClearSecond;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_DataRate {
		public uint sizeStruct;
		public uint nCurrentTxRateBitsPerSec;
		public uint nCurrentRxRateBitsPerSec;
		public uint nTopTxRateBitsPerSec;
		public uint nTopRxRateBitPerSec;
		public uint nCurrentTxByteCnt;
		public uint nCurrentRxByteCnt;
	}
	/// <summary>
	/// With no CharSet set, ByValTStr is Ansi, one byte per character. That gives 4 + 201 = 205
	/// bytes, padded to 208. One slot is kept for the terminating null, so at most 200 characters
	/// survive and longer strings are truncated.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_Debug {
		public uint sizeStruct;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 201)]
		public string szDebugString;
	}
	/// <summary>
	/// Offsets: six uints fill 0 to 23; szFileName spans 24 to 37; nLineNumber is aligned up to 40;
	/// szFormatString spans 44 to 84. The three parameters start at 88, giving 100 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_DebugPacket {
		public uint sizeStruct;
		public uint nCommandCode;
		public uint nNumberMsg;
		public uint nDroppedMsg;
		public uint nTotalMsg;
		public uint nSeverityLevel;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
		public string szFileName;
		public uint nLineNumber;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		public string szFormatString;
		public uint nParameter1;
		public uint nParameter2;
		public uint nParameter3;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_Dhcp {
		public uint		 sizeStruct;
		public SWI_TYPE_Dhcp Request;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_FdnMode {
		public uint				sizeStruct;
		public bool				bEnabled;
		public SWI_TYPE_PHONEBOOK_Result eResultCode;
	}
	/// <summary>
	/// Each bool marshals as four bytes, so the four flags follow the two uints at offsets 8, 12,
	/// 16 and 20, for 24 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_FeatureCustomizations {
		public uint sizeStruct;
		public uint nVersion;
		public bool bAutoConnect;
		public bool bAdvanceProfile;
		public bool bHideByteCounters;
		public bool bAllowCsd;
	}
	/// <summary>
	/// CharSet.Auto affects only string fields, and szFsn is a byte array, so its 32 bytes cross
	/// unchanged. No Pack is set, but no member needs more than 4-byte alignment, so the struct is
	/// 36 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct SWI_STRUCT_Fsn {
		public uint			 sizeStruct;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public byte[]			 szFsn;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_GetFeaturesKey {
		public uint sizeStruct;
		public uint nFeatureKey;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_HeartBeat {
		public uint sizeStruct;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_IconGprsState {
		public uint					sizeStruct;
		public SWI_TYPE_IconGprsState eIconGprsState;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_IconRoamState {
		public uint		 sizeStruct;
		public SWI_TYPE_IconRoamState eIconRoamState;
	}
	/// <summary>
	/// All five buffers are raw byte arrays, so CharSet.Auto does not change them. 4 + 32 + 14 + 6
	/// + 14 + 4 = 74 bytes, padded to 76 by the leading uint's 4-byte alignment.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct SWI_STRUCT_Imei {
		public uint		 sizeStruct;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public byte[]		 szImei;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
		public byte[]		 szTac;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[]		 szFac;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
		public byte[]		 szSnr;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public byte[]		 szCheckByte;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_LastNumDel {
		public uint			 sizeStruct;
		public SWI_TYPE_Phonebook ePhoneType;
	}
	/// <summary>
	/// A 13-character ByValTStr slot holds 12 characters plus the terminator, so longer codes are
	/// cut short during marshaling.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_MEP_Unlock {
		public uint			 sizeStruct;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		public string			szUnLockCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_ModemDisabled {
		public uint			    sizeStruct;
		public bool				bModemDisabled;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_MpTestHistory {
		public uint	   sizeStruct;
		public uint nTestHistory;
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct SWI_STRUCT_NetworkStatus {
		public uint			 sizeStruct;
		public SWI_TYPE_ServiceStatus	eServiceStatus;
		public SWI_TYPE_ServiceType	eServiceType;
		public SWI_TYPE_RoamingState	eRoaming;
		public SWI_TYPE_ModeSelection	eModeSelection;
		/// <summary>
		/// szCountry and szNetwork are raw byte buffers of 5 and 9 bytes, unaffected by
		/// CharSet.Auto. Turning them into text is left to the code that reads them.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[]			 szCountry;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public byte[]			 szNetwork;
		public uint				nMCC;
		public uint				nMNC;
		public uint				nLAC;
		public uint				nCellID;
	}
	/// <summary>
	/// arrNotif is always 122 inline Int32 slots (488 bytes), whatever uNumNotif says, so the
	/// struct is 496 bytes. A managed array sent to native code must be allocated with all 122
	/// elements.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_NotifList {
		public uint    sizeStruct;
		public uint    uNumNotif;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 122)]
		public Int32[]	arrNotif;
	}
	/// <summary>
	/// Eight bools at four bytes each after sizeStruct make 36 bytes. Switching any of them to byte
	/// would shift every later offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PHONEBK_Available {
		public uint		 sizeStruct;
		public bool			 bADN_Available;
		public bool			 bFDN_Available;
		public bool			 bLND_Available;
		public bool			 bMSISDN_Available;
		public bool			 bLNM_Available;
		public bool			 bLNR_Available;
		public bool			 bSDN_Available;
		public bool			 bCPHSMN_Available;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PHONEBK_DeleteEntry {
		public uint			 sizeStruct;
		public SWI_TYPE_Phonebook	  ePhoneBookType;
		public uint			 nID;
		public SWI_TYPE_PHONEBOOK_Result eResultCode;
	}
	/// <summary>
	/// Offsets: nID at 4, ePhoneBookType at 8, szEntryName 12 to 42, nPhoneNumberLength aligned up
	/// to 44, byPhoneNumber 48 to 87. The four one-byte flags fill 88 to 91 and eResultCode is at
	/// 92, for 96 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PHONEBK_Entry {
		public uint			 sizeStruct;
		public uint			 nID;
		public SWI_TYPE_Phonebook	 ePhoneBookType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		public string			szEntryName;
		public uint			 nPhoneNumberLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
		public byte[]			 byPhoneNumber;
		public byte			    bValid;
		public byte			    bInternational;
		public byte			    bReadFromStart;
		public byte			    bMoreEntries;
		public SWI_TYPE_PHONEBOOK_Result eResultCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PHONEBK_Size {
		public uint sizeStruct;
		public uint nADNFreeEntries;
		public uint nADNTotalEntries;
		public uint nFDNFreeEntries;
		public uint nFDNTotalEntries;
		public uint nLNDFreeEntries;
		public uint nLNDTotalEntries;
		public uint nMSISDNFreeEntries;
		public uint nMSISDNTotalEntries;
		public uint nLNMFreeEntries;
		public uint nLNMTotalEntries;
		public uint nLNRFreeEntries;
		public uint nLNRTotalEntries;
		public uint nSDNFreeEntries;
		public uint nSDNTotalEntries;
		public uint nCPHSMNFreeEntries;
		public uint nCPHSMNTotalEntries;
	}
	/// <summary>
	/// Both leading flags are four-byte bools. The enum fields that follow each marshal as a
	/// four-byte int.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PktSessionStatus {
		public uint				  sizeStruct;
		public bool				  bPacketSessionActive;
		public bool                 bValidQos;
		public SWI_TYPE_Precedence		  eNegoPrecedence;
		public SWI_TYPE_Delay				 eNegoDelay;
		public SWI_TYPE_Reliability		  eNegoReailiability;
		public SWI_TYPE_MeanThroughput	  eNegoMeanThroughput;
		public SWI_TYPE_PeakThroughput     eNegoPeakThroughput;
		public SWI_TYPE_InactivityReason	  eInactivityReason;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PlmnAvailable {
		public uint		 sizeStruct;
		public bool			 bAvailable;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PlmnMode {
		public uint			 sizeStruct;
		public SWI_TYPE_PLMN_Result eResult;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PlmnReady {
		public uint		 sizeStruct;
		public bool			 bReady;
	}
	/// <summary>
	/// No StructLayout is given, so C# lays the struct out sequentially with default packing. No
	/// field needs more than 4-byte alignment, so offsets match Pack = 4: szName 8 to 39, szAbvPLMN
	/// 40 to 53, nMCC aligned to 56. The six byte flags fill 68 to 73, padded to 76 bytes.
	/// </summary>
	public struct SWI_STRUCT_PlmnSelection {
		public uint			 sizeStruct;
		public SWI_TYPE_PLMN_Mode	 eMode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string			szName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
		public string			szAbvPLMN;
		public uint			 nMCC;
		public uint			 nMNC;
		public SWI_TYPE_Network	  eNetwork;
		public byte			bRegistered;
		public byte			bForbidden;
		public byte			bHome;
		public byte			bWeak;
		public byte			bGprsSupport;
		public byte			bMorePlmn;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_Power {
		public uint	   sizeStruct;
		public SWI_TYPE_Power State;
	}
	/// <summary>
	/// szReason occupies 33 Ansi bytes at offset 8, so the struct ends at 41 and pads to 44; 32
	/// characters fit before the terminator.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PPP {
		public uint		 sizeStruct;
		public SWI_TYPE_PPP State;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
		public string   szReason;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_PhonebookReady {
		public uint		 sizeStruct;
		public bool			 bReady;
	}
	/// <summary>
	/// Unlike its neighbours, this struct has no sizeStruct, so nProfileID is at offset zero and
	/// the struct is 8 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_ProfileStatus {
		public uint					nProfileID;
		public SWI_TYPE_ProfileState	eProfileState;
	}
	/// <summary>
	/// The four Ansi strings take 31 + 34 + 34 + 101 = 200 bytes from offset 4. That puts
	/// bDataCompression at 204, already 4-aligned, and each later bool and enum takes four bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_Profile {
		public uint sizeStruct;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		public string			szLabel;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 34)]
		public string			szUserName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 34)]
		public string			szPassword;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 101)]
		public string			szAccessPoint;
		public bool			 bDataCompression;
		public bool			 bHeaderCompression;
		public bool			 bAutoActivation;
		public bool			 bAutomaticIP;
		public SWI_TYPE_PDP		  ePDP;
		public SWI_TYPE_Precedence		 eReqPrececedence;
		public SWI_TYPE_Delay		   eReqDelay;
		public SWI_TYPE_Reliability		eReqReliability;
		public SWI_TYPE_PeakThroughput	eReqPeakThroughput;
		public SWI_TYPE_MeanThroughput	eReqMeanThroughput;
		public SWI_TYPE_Precedence		 eMinPrecedence;
		public SWI_TYPE_Delay		   eMinDelay;
		public SWI_TYPE_Reliability		eMinReliability;
		public SWI_TYPE_PeakThroughput	eMinPeakThroughput;
		public SWI_TYPE_MeanThroughput	eMinMeanThroughput;
		public uint				dwPrimaryDns;
		public uint				dwSecondaryDns;
		public uint				dwPDPAddress;
		public bool			 bReadOnly;
		public bool			 bPromptPassword;
		public bool			 bAutoRunVPN;
	}
	/// <summary>
	/// arrProfileList is pointer-sized: 4 bytes in a 32-bit process and 8 in a 64-bit one. The
	/// marshaler copies only the address, so the elements it points to have to be read separately,
	/// for example with Marshal.PtrToStructure.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_ProfileSummary {
		public uint	 sizeStruct;
		public uint	 nDefaultProfileID;
		public uint	 nCurrentProfileID;
		public IntPtr 	 arrProfileList;
	}
	/// <summary>
	/// Two four-byte bools put szPSN at 12. It runs to 28, szPLMN spans 29 to 60 and szAbvPLMN 61
	/// to 74, so the struct pads from 75 to 76 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_Registration {
		public uint sizeStruct;
		public bool bDisplayHomeString;
		public bool bDisplayHCR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
		public string szPSN;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string szPLMN;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
		public string szAbvPLMN;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_Reset {
		public uint sizeStruct;
	}
	/// <summary>
	/// Under CharSet.Auto on Windows, ByValTStr marshals as Unicode, two bytes per character.
	/// szSignature therefore takes 18 bytes (4 to 21), and nReferseCweObjectID aligns up to 24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct SWI_STRUCT_RevisionExt {
		public uint		 sizeStruct;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string		 szSignature;
		public uint			  nReferseCweObjectID;
		public uint		 nForwardCweObjectID;
		public uint	nReverseProductObjectID;
		public uint	nForwardProductObjectID;
	}
	/// <summary>
	/// Without StructLayout this is still sequential by C# default: three 4-byte fields, 12 bytes.
	/// </summary>
	public struct SWI_STRUCT_Rssi {
		public uint sizeStruct;
		public int iRssi;
		public int iBer;
	}
	/// <summary>
	/// These supplementary-service structs have no sizeStruct, so their first field sits at offset
	/// zero.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct STRUCT_SS_BasicServiceGroup {
		public SWI_TYPE_SS_BasicServGrpType eBasicServGrpType;
		public int eBasicServGrpCode;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct STRUCT_SS_CALL_BAR {
		public bool bBasicServGrpInfoPresent;
		public SWI_TYPE_SS_BasicServGrpType eBasicServGrpType;
		public int eBasicServGrpCode;
		public bool bServStatusInfoPresent;
		public int nServStatus;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct STRUCT_SS_FwdInfo {
		public bool bBasicServGrpInfoPresent;
		public SWI_TYPE_SS_BasicServGrpType eBasicServGrpType;
		public int eBasicServGrpCode;
		public bool bServStatusInfoPresent;
		public SWI_TYPE_SS_ServiceStatus eServStatus;
		public bool bInternational;
		public uint nLengthFwdNum;
		/// <summary>
		/// byFwdNum is a fixed 18-byte inline buffer and must be allocated at that length before
		/// marshaling. nLengthFwdNum is a separate field the buffer does not track.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
		public byte[] byFwdNum;
		public bool bFwdOptionsInfoPresent;
		public SWI_TYPE_SS_ForwardOption eFwdOptions;
		public bool bNoReplyTimePresent;
		public uint NoReplyTime;
	}
	/// <summary>
	/// The four-byte bEnable puts szPassword at 8. Its 9 Ansi slots hold 8 characters plus the
	/// terminator, and the struct pads from 17 to 20 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_SIM_EnableLock {
		public uint		 sizeStruct;
		public bool			 bEnable;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string		     szPassword;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_SIM_LockStatus {
		public uint		 sizeStruct;
		public bool			 bEnabled;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_SIM_Password {
		public uint		 sizeStruct;
		public SWI_TYPE_SIM_Password eType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string		     szOldPassword;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string		     szNewPassword;
	}
	/// <summary>
	/// bRetryInformationPresent is a one-byte field at 20. Three padding bytes follow so
	/// eRetryInformation starts at 24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_SIM_StatusExp {
		public uint				 sizeStruct;
		public SWI_TYPE_SIM_StatusExp		 eStatus;
		public SWI_TYPE_SIM_RequiredOperation eRequiredOperation;
		public SWI_TYPE_SIM_PreviousOperation ePreviousOperation;
		public SWI_TYPE_SIM_PreviousActionResult ePreviousActionResult;
		public byte	    bRetryInformationPresent;
		public SWI_TYPE_SIM_RetryInformation eRetryInformation;
		public uint	 nNumberRetries;
	}
	/// <summary>
	/// Each password slot is 9 Ansi bytes, so at most 8 characters per password reach native code;
	/// longer input is truncated.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_SIM_Verify {
		public uint			 sizeStruct;
		public SWI_TYPE_SIM_Password eType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string		     szPassword;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string		     szUnblockPassword;
	}
	/// <summary>
	/// Offset trace: SME 16 to 35, SCAddressNumber 48 to 67, the four-byte bReplyPath at 68, the
	/// enums 72 to 91, byWaiting 92 to 94, the two flag bytes at 95 and 96. byMessage spans 97 to
	/// 257. bMoreMessage aligns up to 260, Timestamp spans 264 to 277, and the struct pads to 280
	/// bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_SMS_Deliver {
		public uint		 sizeStruct;
		public uint		 nAddressNumLength;
		public SWI_TYPE_SMS_Address eAddress;
		public SWI_TYPE_SMS_AddressNumbering eAddressNumberingPlan;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public byte[]		 SME;
		public uint		 nSCAddressNumLength;
		public SWI_TYPE_SMS_Address eSCAddress;
		public SWI_TYPE_SMS_AddressNumbering eSCAddressNumberingPlan;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public byte[]		 SCAddressNumber;
		public bool         bReplyPath;
		public SWI_TYPE_SMS_Protocol eProtocol;
		public SWI_TYPE_SMS_ProtocolId eProtocolID;
		public SWI_TYPE_SMS_CodingScheme eDataCodingScheme;
		public SWI_TYPE_SMS_CodingClass eDataCodingClass;
		public SWI_TYPE_SMS_CodingCompression eDataCodingCompression;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public byte[]		 byWaiting;
		public byte     bUserDataHeaderFlag;
		public byte    nMessageLength;
		/// <summary>
		/// byMessage is always 161 inline bytes. nMessageLength is a separate byte and the
		/// marshaler does not check it against this buffer.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 161)]
		public byte[]		 byMessage;
		public bool		 bMoreMessage;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
		public byte[]		 Timestamp;
	}
	/// <summary>
	/// One byte after sizeStruct makes 5 bytes, padded to 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_SMS_GetCnmi {
		public uint		 sizeStruct;
		public byte	    nMtSetting;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_SMS_GetCsca {
		public uint		 sizeStruct;
		/// <summary>
		/// bSCAddressPresent is a four-byte bool, so nSCAddressNumLength sits at 8 and
		/// SCAddressNumber at 20, for 40 bytes.
		/// </summary>
		public bool		 bSCAddressPresent;
		public uint		 nSCAddressNumLength;
		public SWI_TYPE_SMS_Address eSCAddress;
		public SWI_TYPE_SMS_AddressNumbering eSCAddressNumberingPlan;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public byte[]		 SCAddressNumber;
	}
	/// <summary>
	/// The bytes pack with no padding: the count at 4, the list 5 to 10, then three setting bytes
	/// at 11 to 13. That gives 14 bytes, padded to 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SWI_STRUCT_SMS_GetStorageType {
		public uint		 sizeStruct;
		public byte	    nNumberMemTypes;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[]		 byListMemTypes;
		public byte     nReadDeleteMemType;
		public byte	    nWriteSendMemType;
		public byte	    nReceiveMemType;
	}
	#endregion Structs
}
