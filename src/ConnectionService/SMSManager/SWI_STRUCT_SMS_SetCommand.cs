/*
 * Describes an SMS command for unmanaged marshaling. It holds destination and service-centre
 * addresses, protocol fields, a command type, up to 157 command bytes, a request status and a
 * reference number. With Pack = 4, nMessageNumber sits at offset 4 and three padding bytes follow
 * it. The 4-byte bool then starts at offset 8, which puts nAddressNumLength at offset 12.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_SetCommand
    {
        public uint sizeStruct;
        public byte nMessageNumber;
        public bool bStatusReportRequest;
        public uint nAddressNumLength;
        public SWI_TYPE_SMS_Address eAddress;
        public SWI_TYPE_SMS_AddressNumbering eAddressNumberingPlan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[]  SME;
        public uint nSCAddressNumLength;
        public SWI_TYPE_SMS_Address eSCAddress;
        public SWI_TYPE_SMS_AddressNumbering eSCAddressNumberingPlan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[]  SCAddressNumber;
        public SWI_TYPE_SMS_Protocol eProtocol;
        public SWI_TYPE_SMS_ProtocolId eProtocolID;
        public SWI_TYPE_SMS_CommandType eCommandType;
        public byte nCommandLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 157)]
        public byte[]  byCommand;
        public SWI_TYPE_SMS_RequestStatus eRequestStatus;
        public byte nMessageReferenceNumber;
    }
}
