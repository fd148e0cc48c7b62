/*
 * A header record marshaled sequentially with Pack = 4. It starts with an overall body length.
 * Then come the service-centre and destination addresses, each as type, numbering plan, length and
 * 20 inline bytes. It ends with protocol, coding scheme, class, compression and a 16-byte validity
 * period. The stored-SMS record embeds it by value, not by pointer.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_StoreHeader
    {
        public uint sizeStruct;
        public uint nOverallMsgBody;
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
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[]  ValidityPeriod;
    }
}
