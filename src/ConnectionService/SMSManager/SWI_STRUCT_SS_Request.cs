/*
 * Describes a supplementary-service request for unmanaged marshaling. It holds a request type, a
 * service code, optional basic service group info, a forwarding number of up to 38 bytes, an
 * optional no-reply time and an SS string of up to 40 bytes, then a request status. Each bool is a
 * 4-byte field, and eBasicServGrpCode is a plain int rather than an enum.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SS_Request
    {
        public uint sizeStruct;
        public uint nVersion;
        public uint nHandle;
        public SWI_TYPE_SS_RequestType eRequestType;
        public SWI_TYPE_SS_ServiceCode eSuppServiceCode;
        public bool bBasicServGrpInfo;
        public SWI_TYPE_SS_BasicServGrpType eBasicServGrpType;
        public int eBasicServGrpCode;
        public bool bInternationalNumFlag;
        public uint nLengthFwdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38)]
        public byte[]  byFwdNum;
        public bool bNoReplyInfoPresent;
        public int nNoReplyTime;
        public bool bStringPresent;
        public uint nLengthSSString;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[]  bySSString;
        public SWI_TYPE_SS_RequestStatus eRequestStatus;
    };
}
