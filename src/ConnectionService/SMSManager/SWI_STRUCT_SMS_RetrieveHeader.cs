/*
 * Describes a retrieved SMS header for unmanaged marshaling. It holds a result code, a record
 * status, service-centre and sender addresses with their numbering plans and lengths, protocol and
 * coding fields, waiting bytes, a more-message flag and a timestamp. No Pack is set, so default
 * packing applies, and CharSet.Auto has no effect because the struct has no string or char field.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SWI_STRUCT_SMS_RetrieveHeader
    {
        public uint sizeStruct;
        public uint nResultCode;
        public SWI_TYPE_SMS_Status recordStatus;
        public SWI_TYPE_SMS_Address eSCAddress;
        public SWI_TYPE_SMS_AddressNumbering eSCAddressNumberingPlan;
        public uint nSCAddressNumLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[]  SCAddressNumber;
        public SWI_TYPE_SMS_Address eAddress;
        public SWI_TYPE_SMS_AddressNumbering eAddressNumberingPlan;
        public uint nAddressNumLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[]  SME;
        public SWI_TYPE_SMS_Protocol eProtocol;
        public SWI_TYPE_SMS_ProtocolId eProtocolID;
        public SWI_TYPE_SMS_CodingScheme eDataCodingScheme;
        public SWI_TYPE_SMS_CodingClass eDataCodingClass;
        public SWI_TYPE_SMS_CodingCompression eDataCodingCompression;
        /// <summary>
        /// Three bytes inline; bMoreMessage follows them directly as a single byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[]  byWaiting;
        public byte bMoreMessage;
        /// <summary>
        /// The timestamp is kept as 14 raw bytes, not as a string.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[]  Timestamp;
    }
}
