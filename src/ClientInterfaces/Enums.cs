/*
 * Holds the plugin contract's enumerations. The coded enums sit in separate ranges: device 10100,
 * network 102xx, authentication 10207, SIM 10300 and errors 20xxx, so a code's range shows its
 * group.
 */
namespace CyreZo
{
	public enum NetworkType
	{
		NETTYPE_GSM,
		NETTYPE_GPRS
	}

	public enum NetworkStateType
	{
		Unknown,
		Active,
		Registered,
		NotRegisteredFoundNetwork,
		NetworkAndDeviceNotAllowed
	}

	public enum NetworkSelectionMode
	{
		Automatic,
		Manual
	}

	public enum SignalStrengthType
	{
		/// <summary>
		/// The values run from zero upward in declared order, so strength compares numerically.
		/// </summary>
		SIGSTREN_NONE,
		SIGSTREN_SCALE1,
		SIGSTREN_SCALE2,
		SIGSTREN_SCALE3,
		SIGSTREN_SCALE4,
		SIGSTREN_SCALE5
	}

	public enum SIMStateType
	{
		/// <summary>
		/// These are flags tested independently through SIMStateTypes, not one exclusive state.
		/// </summary>
		SIM_DevicePresent,
		SIM_EnablePin,
		SIM_EnterPin1,
		SIM_BlockPin,
		SIM_BlockPin2
	}

	public enum SMSFlag
	{
		All
	}

	public enum TypOfNum
	{
		Unknown,
		International,
		National,
		NetworkSpecific,
		SubscriberNumber,
		Alphanumeric,
		Abbreviated
	}

	public enum NumPlan
	{
		Unknown,
		Planisdn,
		DataNumbering,
		PublicNumbering,
		PrivateNumbering,
		Ermes_Numbering,
		Abbreviated,
		Reserved
	}

	public enum MsgClass
	{
		Class0,
		Class1,
		Class2,
		Class3
	}

	public enum DCScheme
	{
		GSM7,
		BIT8,
		UCS2,
		Reserved
	}

	public enum DeviceState
	{
		/// <summary>
		/// Codes like this one travel as the int code argument of StateChangedDelegate events.
		/// </summary>
		DeviceInitialized = 10100
	}

	public enum SIMSecurityEvents
	{
		SIM_REQ_CREDENTIALS = 10300
	}

	public enum NetworkStatus
	{
		NetworkAvailable = 10200,
		NetworkUnavailable = 10201,
		NetworkConnected = 10202,
		NetworkDisconnected = 10203,
		NetworkSwitched = 10204
	}

	public enum UserValidationMessages
	{
		AUTHENTICATING = 10207
	}

	public enum ErrorMessages
	{
		/// <summary>
		/// Values step by 100 per group and by 1 within a group.
		/// </summary>
		ERRORCONNA = 20100,
		ERRORCHRA = 20200,
		ERRORNTAT_NOT_IMPLEMENTED = 20300,
		ERRORPBA_NOT_IMPLEMENTED = 20400,
		ERRORPBA_RETRIEVE = 20401,
		ERRORSMA_NOT_IMPLEMENTED = 20500,
		ERRORSMA_CONFIG = 20501,
		ERRORSMS_SETTINGS = 20502
	}
}
