/*
 * Describes an outgoing SMS for unmanaged marshaling. It holds more-message, reply-path and
 * status-report flags, destination and service-centre addresses, and protocol and coding fields.
 * It also holds waiting bytes, a 16-byte validity period, a message of up to 161 inline bytes and
 * two one-byte flags. The three leading bools marshal as 4 bytes each at offsets 4, 8 and 12, so
 * nAddressNumLength lands at offset 16.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_SetSubmitMessage
    {
        public uint sizeStruct;
        public bool bMoreMessage;
        public bool bReplyPath;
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
        public SWI_TYPE_SMS_CodingScheme eDataCodingScheme;
        public SWI_TYPE_SMS_CodingClass eDataCodingClass;
        public SWI_TYPE_SMS_CodingCompression eDataCodingCompression;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[]  byWaiting;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[]  ValidityPeriod;
        public byte nMessageLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 161)]
        public byte[]  byMessage;
        /// <summary>
        /// The two trailing flags are single bytes, not 4-byte bools.
        /// </summary>
        public byte bUserDataHeaderFlag;
        public byte bRejectDuplicatesFlag;
    }
}
