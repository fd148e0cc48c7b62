/*
 * Defines the integer codes the program exchanges with native notification data. They cover
 * connection mode, tone and speed settings, network service status, SMS storage and request
 * results, supplementary-service errors, service and basic-service-group codes, and STK menu,
 * command and response codes. The enums are plain C# enums on int, so casting a raw native value
 * never checks that the number names a member. Several enums reuse one number for different names,
 * so they must be read together with a companion enum that gives the context. SwiNotifyVariant is
 * a hand-laid struct whose int at offset 0 says how the bytes from offset 4 onward are to be read.
 */
using System.Runtime.InteropServices;


namespace CyreZo
{
	#region Enumerated Types

    #region Notification Types

    #region Notifications

	/// <summary>
	/// Values are fixed explicitly at 0 to 3, so reordering the members does not change the numbers
	/// exchanged with native code; MODE_None is also what default(SWI_TYPE_SwitchMode) yields.
	/// </summary>
	public enum SWI_TYPE_SwitchMode
	{
		MODE_None = 0,
		MODE_Comm = 1,
		MODE_Udp = 2,
		MODE_Ndis = 3,
	};


	/// <summary>
	/// No explicit values: members number from 0 in declaration order, Short 0 through UserDefined
	/// 3, so inserting a member anywhere but the end shifts every later number.
	/// </summary>
	public enum SWI_TYPE_ToneLength
	{
		SWI_TONELENGTH_Short,
		SWI_TONELENGTH_Medium,
		SWI_TONELENGTH_Long,
		SWI_TONELENGTH_UserDefined,
	}

	/// <summary>
	/// Numbering starts at 1, so a zeroed field or default(SWI_TYPE_TransmitSpeed) holds 0, which
	/// matches no member.
	/// </summary>
	public enum SWI_TYPE_TransmitSpeed
	{
		SWI_SPPED_1x = 1,
		SWI_SPPED_2x = 2,
		SWI_SPPED_3x = 3
	}

    public enum SWI_TYPE_Service
    {
        SWI_SERVICE_None,
        SWI_SERVICE_Gprs,
        SWI_SERVICE_Edge,
        SWI_SERVICE_Umts
    }

	#endregion

    #region Service Notifications

	/// <summary>
	/// Success is pinned to 0 and each later member counts up from it, giving NotReady 1 through
	/// UnkownError 12, so a zero value reads as Success.
	/// </summary>
	public enum SWI_TYPE_SmsStoreSendStatus
	{
		SWI_SMS_STORE_Success = 0,
		SWI_SMS_STORE_NotReady,
		SWI_SMS_STORE_RecordNotFound,
		SWI_SMS_STORE_SimError,
		SWI_SMS_STORE_PSError,
		SWI_SMS_STORE_NoMessageID,
		SWI_SMS_STORE_InvalidRecord,
		SWI_SMS_STORE_ConcatLinkError,
		SWI_SMS_STORE_RecordNotSubmitted,
		SWI_SMS_STORE_InProgress,
		SWI_SMS_STORE_NRAMError,
		SWI_SMS_STORE_FDNMismatch,
		SWI_SMS_STORE_UnkownError
	}


	/// <summary>
	/// NotHot is 0 and Overheat 1, so zero-initialised memory reads as NotHot.
	/// </summary>
	public enum SWI_TYPE_Temperature
	{
		SWI_TEMPERATURE_NotHot,
		SWI_TEMPERATURE_Overheat,
	}

	/// <summary>
	/// All twelve codes are explicit and contiguous from 0 to 11, so a value above 11 from native
	/// data has no name and ToString prints it as a bare number.
	/// </summary>
	public enum SWI_TYPE_ServiceStatus
	{
		SWI_SERVICE_STATUS_Normal		  = 0,
		SWI_SERVICE_STATUS_Emergency		  = 1,
		SWI_SERVICE_STATUS_NoService		  = 2,
		SWI_SERVICE_STATUS_AccessDifficulty   = 3,
		SWI_SERVICE_STATUS_ForbiddenPLMN	  = 4,
		SWI_SERVICE_STATUS_ForbiddenArea	  = 5,
		SWI_SERVICE_STATUS_ForbiddenRoaming   = 6,
		SWI_SERVICE_STATUS_IllegalMobStation  = 7,
		SWI_SERVICE_STATUS_IllegalMobEquip	  = 8,
		SWI_SERVICE_STATUS_UnknownIMSI	      = 9,
		SWI_SERVICE_STATUS_AuthenticationFailure = 10,
		SWI_SERVICE_STATUS_GPRSFailed = 11
	}


	/// <summary>
	/// Implicit numbering 0 to 3; InvalidService is simply the last member, 3, not a negative
	/// sentinel.
	/// </summary>
	public enum SWI_TYPE_ServiceType
	{
		SWI_SERVICE_TYPE_CircuitSwitched,
		SWI_SERVICE_TYPE_GPRS,
		SWI_SERVICE_TYPE_Combined,
		SWI_SERVICE_TYPE_InvalidService
	}

    #endregion

    #region SMS Notifications

	/// <summary>
	/// Implicit numbering in declaration order: Gprs 0, Csn 1, GprsPreferred 2, CsnPreferred 3.
	/// </summary>
	public enum SWI_TYPE_SMS_Routing
	{
		SWI_SMSROUTE_Gprs,
		SWI_SMSROUTE_Csn,
		SWI_SMSROUTE_GprsPreferred,
		SWI_SMSROUTE_CsnPreferred
	}

	/// <summary>
	/// Unread is 0 and Read is 1.
	/// </summary>
	public enum SWI_TYPE_SMS_Status
	{
		SWI_SMSSTATUS_Unread,
		SWI_SMSSTATUS_Read
	}


	/// <summary>
	/// Codes 0 to 15 are contiguous, then the list jumps to 113 and 114, so a range check such as
	/// value &lt;= 15 would reject NoMoreRecords and DataInvalid, and an array indexed by value
	/// would need 115 slots.
	/// </summary>
	public enum SWI_TYPE_SMS_RequestStatus
	{
		SWI_SMSREQUESTSTATUS_RequestOk		= 0,
		SWI_SMSREQUESTSTATUS_NotReady		= 1,
		SWI_SMSREQUESTSTATUS_SendReady		= 2,
		SWI_SMSREQUESTSTATUS_SendReceiveReady = 3,
		SWI_SMSREQUESTSTATUS_RecordNotFound   = 4,
		SWI_SMSREQUESTSTATUS_SimError		  = 5,
		SWI_SMSREQUESTSTATUS_PsError		  = 6,
		SWI_SMSREQUESTSTATUS_NoMessageId	  = 7,
		SWI_SMSREQUESTSTATUS_InvalidRecord	  = 8,
		SWI_SMSREQUESTSTATUS_LinkError		  = 9,
		SWI_SMSREQUESTSTATUS_SubmitRecord	  = 10,
		SWI_SMSREQUESTSTATUS_SendInProgress   = 11,
		SWI_SMSREQUESTSTATUS_RecordBusy		  = 12,
		SWI_SMSREQUESTSTATUS_NRamError		  = 13,
		SWI_SMSREQUESTSTATUS_InvalidCommand   = 14,
		SWI_SMSREQUESTSTATUS_FdnFail		  = 15,
		SWI_SMSREQUESTSTATUS_NoMoreRecords	  = 113,
		SWI_SMSREQUESTSTATUS_DataInvalid	  = 114
	}


	/// <summary>
	/// Explicit 0 to 2; OK is 0, so zero-initialised memory reads as OK.
	/// </summary>
	public enum SWI_TYPE_SMS_ResultCode
	{
		SWI_RESULTCODE_OK			= 0,
		SWI_RESULTCODE_Error		= 1,
		SWI_RESULTCODE_FdnMismatch	= 2
	}

    #endregion

    #region SS Notifications

	/// <summary>
	/// Values count up from Plmn 0 to Rss 7.
	/// </summary>
	public enum SWI_TYPE_SS_SystemFail
	{
		SWI_SYSTEMFAIL_Plmn = 0,
		SWI_SYSTEMFAIL_Hlr,
		SWI_SYSTEMFAIL_Vlr,
		SWI_SYSTEMFAIL_Pvlr,
		SWI_SYSTEMFAIL_ControlMsc,
		SWI_SYSTEMFAIL_VisitMsc,
		SWI_SYSTEMFAIL_Eir,
		SWI_SYSTEMFAIL_Rss
	}

	/// <summary>
	/// Prompts are numbered 0 to 4 in declaration order.
	/// </summary>
	public enum SWI_TYPE_SS_PasswordGuidance
	{
		SWI_SSPASSWORDGUIDANCE_Password = 0,
		SWI_SSPASSWORDGUIDANCE_NewPassword,
		SWI_SSPASSWORDGUIDANCE_NewPasswordAgain,
		SWI_SSPASSWORDGUIDANCE_BadPassword,
		SWI_SSPASSWORDGUIDANCE_BadPasswordFormat
	};

	public enum SWI_TYPE_SS_PasswdRegFail
	{
		SWI_PASSWDFAILREASON_Undetermined = 0,
		SWI_PASSWDFAILREASON_InvalidFormat,
		SWI_PASSWDFAILREASON_NewMismatch
	};


	/// <summary>
	/// Implicit numbering from NoInfo 0 to Incompatible 7. Several names match
	/// SWI_TYPE_SS_ErrorCode entries, but the numbers do not: SystemFail is 5 here and 34 there, so
	/// a value of one enum cannot be cast to the other.
	/// </summary>
	public enum SWI_TYPE_SS_ErrorType
	{
		SWI_ERRORTYPE_NoInfo,
		SWI_ERRORTYPE_CallBarring,
		SWI_ERRORTYPE_Status,
		SWI_ERRORTYPE_SubsViolate,
		SWI_ERRORTYPE_AbsentSubs,
		SWI_ERRORTYPE_SystemFail,
		SWI_ERRORTYPE_PasswdRegFail,
		SWI_ERRORTYPE_Incompatible
	}

	/// <summary>
	/// Codes are explicit and sparse (1, 9 to 13, 16 to 21, 27, 34 to 38, 43, 71, 72, 126, 127); a
	/// value in a gap, such as 2, is not a member and Enum.IsDefined returns false for it.
	/// </summary>
	public enum SWI_TYPE_SS_ErrorCode
	{
		SWI_ERRORCODE_UnknownSubs		= 1,
		SWI_ERRORCODE_IllegalSubs		= 9,
		SWI_ERRORCODE_BearServNotProv	= 10,
		SWI_ERRORCODE_TellServNotProv	= 11,
		SWI_ERRORCODE_IllegalEquip		= 12,
		SWI_ERRORCODE_CallBarred		= 13,
		SWI_ERRORCODE_IllegalOper		= 16,
		SWI_ERRORCODE_ErrorStatus		= 17,
		SWI_ERRORCODE_NotAvail			= 18,
		SWI_ERRORCODE_SubsViolate		= 19,
		SWI_ERRORCODE_Incompatible		= 20,
		SWI_ERRORCODE_FacilityNotSup	= 21,
		SWI_ERRORCODE_AbsentSubs		= 27,
		SWI_ERRORCODE_SystemFail		= 34,
		SWI_ERRORCODE_DataMissing		= 35,
		SWI_ERRORCODE_UnexpectValue		= 36,
		SWI_ERRORCODE_PasswdRegFail		= 37,
		SWI_ERRORCODE_NegPasswdChk		= 38,
		SWI_ERRORCODE_NumPasswdViolate	= 43,
		SWI_ERRORCODE_UnknownAlphabet	= 71,
		SWI_ERRORCODE_UssdBusy			= 72,
		SWI_ERRORCODE_MaxMultiExceed	= 126,
		SWI_ERRORCODE_ResourceNotAvail	= 127
	};

	/// <summary>
	/// Selects which block of SWI_TYPE_SS_RejectCode applies: General 0, Invoke 1, ReturnResult 2,
	/// ReturnError 3.
	/// </summary>
	public enum SWI_TYPE_SS_ProblemType
	{
		SWI_PROBLEMTYPE_General	= 0,
		SWI_PROBLEMTYPE_Invoke,
		SWI_PROBLEMTYPE_ReturnResult,
		SWI_PROBLEMTYPE_ReturnError
	}

	/// <summary>
	/// Each problem block restarts at 0, so one number carries up to four names; 0 is
	/// GeneralUnrecognize, InvokeDupId, ResultUnrecognizeId and ErrorUnrecognizeId at once, and a
	/// code means nothing without the matching SWI_TYPE_SS_ProblemType. Because names share values,
	/// a switch cannot list two of them as separate cases, and ToString on a shared value may
	/// return any of its names.
	/// </summary>
	public enum SWI_TYPE_SS_RejectCode
	{
		//!< GeneralProblem
		SWI_REJECTCODE_GeneralUnrecognize	= 0,
		SWI_REJECTCODE_GeneralMistype		= 1,
		SWI_REJECTCODE_GeneralBadStruct		= 2,

		//!< InvokeProblem
		SWI_REJECTCODE_InvokeDupId			= 0,
		SWI_REJECTCODE_InvokeUnrecognizeId  = 1,
		SWI_REJECTCODE_InvokeMistype		= 2,
		SWI_REJECTCODE_InvokeResource		= 3,
		SWI_REJECTCODE_InvokeInitRelease	= 4,
		SWI_REJECTCODE_InvokeUnrecognizeLink= 5,
		SWI_REJECTCODE_InvokeLinkRspUnexpect= 6,
		SWI_REJECTCODE_InvokeLinkOpUnexpect	= 7,

		//!< ReturnResultProblem
		SWI_REJECTCODE_ResultUnrecognizeId	= 0,
		SWI_REJECTCODE_ResultUnexpected		= 1,
		SWI_REJECTCODE_ResultMistype		= 2,

		//!< ReturnErrorProblem
		SWI_REJECTCODE_ErrorUnrecognizeId   = 0,
		SWI_REJECTCODE_ErrorUnexpected		= 1,
		SWI_REJECTCODE_ErrorUnrecognizedErr	= 2,
		SWI_REJECTCODE_ErrorUnexpectedErr	= 3,
		SWI_REJECTCODE_ErrorMistype			= 4
	}


	/// <summary>
	/// Override is pinned to 1, so CLIR follows as 2 and no member is 0.
	/// </summary>
	public enum SWI_TYPE_SS_SubsOptionType
	{
		SWI_SUBSOPTIONTYPE_Override = 1,
		SWI_SUBSOPTIONTYPE_CLIR
	}

	/// <summary>
	/// Holds two overlapping series: Override codes 0 and 1, then CLIR codes restarting at 0, so
	/// TempCallIdRestrict equals OverrideDisabled (both 1); read it together with
	/// SWI_TYPE_SS_SubsOptionType.
	/// </summary>
	public enum SWI_TYPE_SS_SubsOptionCode
	{
		SWI_SUBSOPTIONCODE_OverrideEnabled = 0,
		SWI_SUBSOPTIONCODE_OverrideDisabled,
		/// <summary>
		/// Resetting to 0 here makes the next two implicit members 1 and 2, matching
		/// SWI_TYPE_SS_CLIRSetting's Permanent, TempCallIdRestrict and TempCallIdAllow value for
		/// value.
		/// </summary>
		SWI_SUBSOPTIONCODE_ClirPermanent = 0,
		SWI_SUBSOPTIONCODE_TempCallIdRestrict,
		SWI_SUBSOPTIONCODE_TempCallIdAllow
	}


	public enum SWI_TYPE_SS_CallBar
	{
		SWI_CALLBAR_Active	= 0,
		SWI_CALLBAR_OperatorBarring
	}

	public enum SWI_TYPE_SS_CLIRSetting
	{
		SWI_CLIRSETTING_Permanent	= 0,
		SWI_CLIRSETTING_TempCallIdRestrict,
		SWI_CLIRSETTING_TempCallIdAllow
	}

	/// <summary>
	/// Implicit numbering from NoPipes 0 to InvalidId 4.
	/// </summary>
	public enum SWI_TYPE_SS_CancelReason
	{
		SWI_CANCELREASON_NoPipes = 0,
		SWI_CANCELREASON_OngoingTrans,
		SWI_CANCELREASON_MnssReject,
		SWI_CANCELREASON_NoControl,
		SWI_CANCELREASON_InvalidId
	}


	/// <summary>
	/// Codes come in blocks: a general entry opens each and related codes take the following
	/// numbers, e.g. CallFwdAllServices 32, CallFwdUnconditional 33, CallFwdAllConditional 40 with
	/// Busy 41, NoReply 42 and NotReachable 43. The largest value is 255, so every code fits in one
	/// byte even though the enum is stored as int.
	/// </summary>
	public enum SWI_TYPE_SS_ServiceCode
	{
		SWI_SERVCODE_AllServices						 = 0,
		SWI_SERVCODE_AllLineIdServices					 = 16,
		SWI_SERVCODE_CallerIdPresent					 = 17,
		SWI_SERVCODE_CallerIdRestrict					 = 18,
		SWI_SERVCODE_ConnectIdPresent					 = 19,
		SWI_SERVCODE_ConnectIdRestrict					 = 20,
		SWI_SERVCODE_MCI								 = 21,
		SWI_SERVCODE_CallingNamePresent				     = 25,
		SWI_SERVCODE_CallFwdAllServices				     = 32,
		SWI_SERVCODE_CallFwdUnconditional				 = 33,
		SWI_SERVCODE_CallFwdAllConditional				 = 40,
		SWI_SERVCODE_CallFwdBusy						 = 41,
		SWI_SERVCODE_CallFwdNoReply						 = 42,
		SWI_SERVCODE_CallFwdNotReachable				 = 43,
		SWI_SERVCODE_AllCallOffering					 = 48,
		SWI_SERVCODE_CT									 = 49,
		SWI_SERVCODE_MAH								 = 50,
		SWI_SERVCODE_AllCallComplete					 = 64,
		SWI_SERVCODE_CallWaiting						 = 65,
		SWI_SERVCODE_CallHold							 = 66,
		SWI_SERVCODE_CompletionBusySubsciber			 = 67,
		SWI_SERVCODE_AllMultiparty						 = 80,
		SWI_SERVCODE_Multiply							 = 81,
		SWI_SERVCODE_ALL_COMM_OF_INT					 = 96,
		SWI_SERVCODE_ClosedUserGroup					 = 97,
		SWI_SERVCODE_AllCharging					     = 112,
		SWI_SERVCODE_AdviceChargeInfo				     = 113,
		SWI_SERVCODE_AdviceChargeCharging				 = 114,
		SWI_SERVCODE_AllAdditionalInfo					 = 128,
		SWI_SERVCODE_UserToUserSignalling				 = 129,
		SWI_SERVCODE_AllCallRestriction					 = 144,
		SWI_SERVCODE_BarrOutgoing						 = 145,
		SWI_SERVCODE_BarrAllOutgoing					 = 146,
		SWI_SERVCODE_BarrOutgoingInter					 = 147,
		SWI_SERVCODE_BarrOutgoingInterExcept			 = 148,
		SWI_SERVCODE_BarrIncoming						 = 153,
		SWI_SERVCODE_BarrAllIncoming					 = 154,
		SWI_SERVCODE_BarrIncomingRoam					 = 155,
		/// <summary>
		/// PLMNAllSpecific 240 heads the sixteen codes 240 to 255; each suffix 1 to F is the low
		/// hex digit of its value, e.g. PLMNSpecificA is 250, 0xFA.
		/// </summary>
		SWI_SERVCODE_PLMNAllSpecific					 = 240,
		SWI_SERVCODE_PLMNSpecific1						 = 241,
		SWI_SERVCODE_PLMNSpecific2						 = 242,
		SWI_SERVCODE_PLMNSpecific3						 = 243,
		SWI_SERVCODE_PLMNSpecific4						 = 244,
		SWI_SERVCODE_PLMNSpecific5						 = 245,
		SWI_SERVCODE_PLMNSpecific6						 = 246,
		SWI_SERVCODE_PLMNSpecific7						 = 247,
		SWI_SERVCODE_PLMNSpecific8						 = 248,
		SWI_SERVCODE_PLMNSpecific9						 = 249,
		SWI_SERVCODE_PLMNSpecificA						 = 250,
		SWI_SERVCODE_PLMNSpecificB						 = 251,
		SWI_SERVCODE_PLMNSpecificC						 = 252,
		SWI_SERVCODE_PLMNSpecificD						 = 253,
		SWI_SERVCODE_PLMNSpecificE						 = 254,
		SWI_SERVCODE_PLMNSpecificF						 = 255
	};

	/// <summary>
	/// Each member is a single bit, so several can be combined in one status and tested with &amp;;
	/// a status of 0x03 has ServActiveMask and ServRegisteredMask set and the other two clear. With
	/// no Flags attribute, ToString on a combined value prints the number rather than the names.
	/// </summary>
	public enum SWI_TYPE_SS_ServiceStatus
	{
		SWI_STATUS_ServActiveMask    = 0x01,
		SWI_STATUS_ServRegisteredMask= 0x02,
		SWI_STATUS_ServProvMask      = 0x04,
		SWI_STATUS_ServQuiescentMask = 0x08
	};

	/// <summary>
	/// FwdAllCalls 0x0c is FwdBusyMask 0x04 and FwdNotReach 0x08 together, so (option &amp; 0x0c)
	/// != 0 shows only that at least one of those bits is set; testing for both needs (option &amp;
	/// 0x0c) == 0x0c.
	/// </summary>
	public enum SWI_TYPE_SS_ForwardOption
	{
		SWI_FORWARDOPTION_NotifyFwdParyMask			= 0x80,
		SWI_FORWARDOPTION_NotifyCalledPartyMask		= 0x20,
		SWI_FORWARDOPTION_MobileNotReachMask		= 0,
		SWI_FORWARDOPTION_FwdBusyMask				= 0x04,
		SWI_FORWARDOPTION_FwdNotReach				= 0x08,
		SWI_FORWARDOPTION_FwdAllCalls				= 0x0c
	};

	/// <summary>
	/// The two group-code enums that follow share many numbers, for instance 0, 16, 32 and 208 to
	/// 223, so a raw group code is ambiguous unless it is known which of them it belongs to.
	/// </summary>
	public enum SWI_TYPE_SS_BasicServGrpType
	{
		SWI_BASICSERVGRPTYPE_TeleServices = 0,
		SWI_BASICSERVGRPTYPE_BearerServices
	}

	public enum SWI_TYPE_SS_TeleBasicServGrpCode
	{
		SWI_BASICSERVGRPCODE_TeleAllServices			= 0,
		SWI_BASICSERVGRPCODE_TeleAllSpeechTx			= 16,
		SWI_BASICSERVGRPCODE_TeleTelephony				= 17,
		SWI_BASICSERVGRPCODE_TeleEmergency				= 18,
		SWI_BASICSERVGRPCODE_TeleAllSms					= 32,
		SWI_BASICSERVGRPCODE_TeleShortMsgMTPP			= 33,
		SWI_BASICSERVGRPCODE_TeleShortMsgMOPP			= 34,
		SWI_BASICSERVGRPCODE_TeleVideoTex				= 64,
		SWI_BASICSERVGRPCODE_TeleTeleTex				= 80,
		SWI_BASICSERVGRPCODE_TeleAllFaxTxServ			= 96,
		SWI_BASICSERVGRPCODE_TeleFaxG3AltSpeech			= 97,
		SWI_BASICSERVGRPCODE_TeleAutoFaxGrp3			= 98,
		SWI_BASICSERVGRPCODE_TeleFaxGrp4				= 99,
		SWI_BASICSERVGRPCODE_TeleAllDataTeleserv		= 112,
		SWI_BASICSERVGRPCODE_TeleAllExceptSms			= 128,
		/// <summary>
		/// 208 and 209 hold the Aux entries, so this PLMN-specific series starts at Serv2 with 210
		/// and ends at ServF with 223; each suffix is the low hex digit of its value (210 is 0xD2).
		/// </summary>
		SWI_BASICSERVGRPCODE_TeleAuxSpeech				= 208,
		SWI_BASICSERVGRPCODE_TeleAuxTelephony			= 209,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServ2		= 210,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServ3		= 211,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServ4		= 212,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServ5		= 213,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServ6		= 214,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServ7		= 215,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServ8		= 216,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServ9		= 217,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServA		= 218,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServB		= 219,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServC		= 220,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServD		= 221,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServE		= 222,
		SWI_BASICSERVGRPCODE_TelePLMNSpecBasicServF		= 223
	}

	/// <summary>
	/// Values are explicit and not in ascending order: BearAllDataCircuitSync 88 is declared after
	/// BearAllAsyncServ 96. Declaration order has no effect on the numbers, and Enum.GetValues
	/// returns the members sorted by value, not in this order.
	/// </summary>
	public enum SWI_TYPE_SS_BearerBasicServGrpCode
	{
		SWI_BASICSERVGRPCODE_BearAllServices			= 0,
		SWI_BASICSERVGRPCODE_BearAllDataCDAServ			= 16,
		SWI_BASICSERVGRPCODE_BearDataCDA300			    = 17,
		SWI_BASICSERVGRPCODE_BearDataCDA1200			= 18,
		SWI_BASICSERVGRPCODE_BearDataCDA1200_75		= 19,
		SWI_BASICSERVGRPCODE_BearDataCDA2400			= 20,
		SWI_BASICSERVGRPCODE_BearDataCDA4800			= 21,
		SWI_BASICSERVGRPCODE_BearDataCDA9600			= 22,
		SWI_BASICSERVGRPCODE_BearAddDataCDSServ		= 24,
		SWI_BASICSERVGRPCODE_BearDataCDS1200			= 26,
		SWI_BASICSERVGRPCODE_BearDataCDS2400			= 28,
		SWI_BASICSERVGRPCODE_BearDataCDS4800			= 29,
		SWI_BASICSERVGRPCODE_BearDataCDS9600			= 30,
		SWI_BASICSERVGRPCODE_BearAllPADServ			= 32,
		SWI_BASICSERVGRPCODE_BearPAD300			        = 33,
		SWI_BASICSERVGRPCODE_BearPAD1200			    = 34,
		SWI_BASICSERVGRPCODE_BearPAD1200_75			= 35,
		SWI_BASICSERVGRPCODE_BearPAD2400			    = 36,
		SWI_BASICSERVGRPCODE_BearPAD4800			    = 37,
		SWI_BASICSERVGRPCODE_BearPAD9600			    = 38,
		SWI_BASICSERVGRPCODE_BearAllDataPDSServ		= 40,
		SWI_BASICSERVGRPCODE_BearDataPDS2400			= 41,
		SWI_BASICSERVGRPCODE_BearDataPDS4800			= 42,
		SWI_BASICSERVGRPCODE_BearDataPDS9600			= 43,
		SWI_BASICSERVGRPCODE_BearAllAltSpeechDataCDA	= 48,
		SWI_BASICSERVGRPCODE_BearAllAltSpeechDataCDS	= 56,
		SWI_BASICSERVGRPCODE_BearAllSpeechThenDataCDA	= 64,
		SWI_BASICSERVGRPCODE_BearAllSpeechThenDataCDS	= 72,
		SWI_BASICSERVGRPCODE_BearAllDataCircuitAsync	= 80,
		SWI_BASICSERVGRPCODE_BearAllAsyncServ			= 96,
		SWI_BASICSERVGRPCODE_BearAllDataCircuitSync	    = 88,
		SWI_BASICSERVGRPCODE_BearAllSyncServ			= 104,
		/// <summary>
		/// BearAllPLMNSpecBasicServ 208 opens the block 208 to 223, whose suffixes 1 to F again
		/// match the low hex digit, e.g. Serv1 is 209, 0xD1.
		/// </summary>
		SWI_BASICSERVGRPCODE_BearAllPLMNSpecBasicServ	= 208,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServ1	= 209,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServ2	= 210,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServ3	= 211,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServ4	= 212,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServ5	= 213,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServ6	= 214,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServ7	= 215,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServ8	= 216,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServ9	= 217,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServA	= 218,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServB	= 219,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServC	= 220,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServD	= 221,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServE	= 222,
		SWI_BASICSERVGRPCODE_BearPLMNSpecBasicServF	= 223
	}

	/// <summary>
	/// Erase is pinned to 1, so Activate is 2, Deactivate 3, Interrogate 4, Register 5, and 0 is
	/// not a member.
	/// </summary>
	public enum SWI_TYPE_SS_RequestType
	{
		SWI_SSREQUESTTYPE_Erase		= 1,
		SWI_SSREQUESTTYPE_Activate,
		SWI_SSREQUESTTYPE_Deactivate,
		SWI_SSREQUESTTYPE_Interrogate,
		SWI_SSREQUESTTYPE_Register
	}

	/// <summary>
	/// Processing is 0 and Fdn is 1.
	/// </summary>
	public enum SWI_TYPE_SS_RequestStatus
	{
		SWI_SSREQUESTSTATUS_Processing = 0,
		SWI_SSREQUESTSTATUS_Fdn
	}

	#endregion

	#region STK Notifications

	/// <summary>
	/// Implicit numbering from MainMenu 0 to MenuSelection 5.
	/// </summary>
	public enum SWI_TYPE_STK_Operation
	{
		SWI_STKOPERATIONTYPE_MainMenu = 0,
		SWI_STKOPERATIONTYPE_Timeout,
		SWI_STKOPERATIONTYPE_UserAcknowledgement,
		SWI_STKOPERATIONTYPE_GetInput,
		SWI_STKOPERATIONTYPE_GetUserConfirmation,
		SWI_STKOPERATIONTYPE_MenuSelection
	};


	/// <summary>
	/// UserAck is 0, then Back 1, Abort 2, MMIBusy 3.
	/// </summary>
	public enum SWI_TYPE_STKReturn
	{
		SWI_STKRETURN_UserAck = 0,
		SWI_STKRETURN_Back,
		SWI_STKRETURN_Abort,
		SWI_STKRETURN_MMIBusy
	};


	/// <summary>
	/// None is 0, so a zeroed field reads as no command; the rest run 1 to 6 in declaration order.
	/// </summary>
	public enum SWI_TYPE_STK_STKCommand
	{
		SWI_STKCOMMANDTYPE_None = 0,
		SWI_STKCOMMANDTYPE_MainMenu,
		SWI_STKCOMMANDTYPE_DisplayText,
		SWI_STKCOMMANDTYPE_GetInput,
		SWI_STKCOMMANDTYPE_GetInkey,
		SWI_STKCOMMANDTYPE_CallSetup,
		SWI_STKCOMMANDTYPE_SelectMenu
	}
		

	public enum SWI_TYPE_STKPriority
	{
		SWI_STKPRIORITY_Normal = 0,
		SWI_STKPRIORITY_High
	}


	/// <summary>
	/// Each text type is a single bit from 0x01 to 0x10, so one int can hold several at once, e.g.
	/// 0x0A marks DisplayText and MenuTitle.
	/// </summary>
	public enum SWI_TYPE_STK_TextType
	{
		SWI_STKTEXTTTYPE_HelpData			= 0x01,
		SWI_STKTEXTTTYPE_DisplayText		= 0x02,
		SWI_STKTEXTTTYPE_DefaultDisplayText	= 0x04,
		SWI_STKTEXTTTYPE_MenuTitle			= 0x08,
		SWI_STKTEXTTTYPE_MenuSelection		= 0x10
	};


	/// <summary>
	/// Digit 0, GSMAlphabet 1, Unicode 2.
	/// </summary>
	public enum SWI_TYPE_STK_Key
	{
		SWI_STYKEY_Digit = 0,
		SWI_STYKEY_GSMAlphabet,
		SWI_STYKEY_Unicode
	};


	/// <summary>
	/// No is 0, so an unset response reads as No.
	/// </summary>
	public enum SWI_TYPE_STK_UserResponse
	{
		SWI_STKUSERRESPONSE_No = 0,
		SWI_STKUSERRESPONSE_Yes	= 1
	};


    #endregion

	#endregion


    #region Notification Union

    /// <summary>
    /// Explicit layout places each field at the byte offset in its FieldOffset attribute instead of
    /// letting the runtime arrange them; this reproduces a C-style tagged union, where payload
    /// fields placed at offset 4 would overlap the same bytes and only the one named by eNotify
    /// holds meaningful data.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
	public struct SwiNotifyVariant
	{
		/// <summary>
		/// The tag is a 4-byte int at the start, which is why the payload begins at offset 4.
		/// </summary>
		[FieldOffset(0)]
		int eNotify;									//!< notification type

		/// <summary>
		/// Reading this member is only meaningful when eNotify holds the notification value it
		/// belongs to; otherwise these bytes belong to whatever payload the tag names.
		/// </summary>
		[FieldOffset(4)]
		SWI_STRUCT_PlmnAvailable _PlmnAvailable;				//!< SWI_NOTIFY_PlmnAvailable

	}

	#endregion

	#endregion
}
