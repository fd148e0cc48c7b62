/*
 * Describes SMS messages and settings. The settings and address types are structs, so each
 * assignment copies them, while the coding scheme and first octet are classes shared by reference
 * and null until created.
 */
using System;

namespace CyreZo
{
	public struct SMSSettings
	{
		public string ServiceCentreNo { get; set; }
		public byte ValidityPeriod { get; set; }
		public bool RequestSMSDelivery { get; set; }
		public int MessageClass { get; set; }
	}

	/// <summary>
	/// As a struct, one value assigned to both SMSInfo address fields yields two independent
	/// copies.
	/// </summary>
	public struct TypeOfAddress
	{
		public TypOfNum TypeOfNumber { get; set; }
		public NumPlan NumberingPlan { get; set; }
	}

	public class DataCodingScheme
	{
		public bool MessageClassPresent { get; set; }
		public MsgClass MessageClass { get; set; }
		public DCScheme SMSDataEncoding { get; set; }
	}

	public class FirstOctet
	{
		public bool SMSDeliver { get; set; }
	}

	public class SMSInfo
	{
		public string PhoneNo { get; set; }
		public string Message { get; set; }
		public string SMSCNo { get; set; }
		public DateTime DateTimeStamp { get; set; }
		public TypeOfAddress TypeOfAddress_Of_Phone { get; set; }
		public TypeOfAddress TypeOfAddress_Of_SMSC { get; set; }
		/// <summary>
		/// Null on a new SMSInfo, so senders must create it before setting the encoding.
		/// </summary>
		public DataCodingScheme SMS_DataCodingScheme { get; set; }
		public FirstOctet SMS_FirstOctet { get; set; }
	}
}
