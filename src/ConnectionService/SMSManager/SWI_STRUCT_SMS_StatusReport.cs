/*
 * Describes an SMS status report for unmanaged marshaling. It holds a reference number, a request
 * status, and two addresses, each with a length, type, numbering plan and 20-byte number. It also
 * holds a more-message flag, two 14-byte timestamps, a message status, a report quality and a
 * cipher flag. The timestamps are raw byte arrays, and each bool marshals as 4 bytes.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_StatusReport
    {
        public uint sizeStruct;
        public byte nMessageReferenceNumber;
        public SWI_TYPE_SMS_RequestStatus eRequestStatus;
        public uint nAddressNumLength;
        public SWI_TYPE_SMS_Address eSCAddress;
        public SWI_TYPE_SMS_AddressNumbering eSCAddressNumberingPlan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] SCAddressNumber;
        public uint nSCAddressNumLength;
        public SWI_TYPE_SMS_Address eAddress;
        public SWI_TYPE_SMS_AddressNumbering eAddressNumberingPlan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] SME;
        public bool bMoreMessage;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] SCTimestamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] Timestamp;
        public SWI_TYPE_SMS_Message_Status eSmsStatus;
        public SWI_TYPE_SMS_ReportQuality eSmsReportQuality;
        public bool bSmsCipherFlag;
    }
}
