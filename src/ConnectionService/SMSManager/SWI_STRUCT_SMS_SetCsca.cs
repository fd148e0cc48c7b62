/*
 * Sets the service-centre address. A 4-byte bool presence flag sits at offset 4 and the length at
 * offset 8, followed by the type, numbering plan, 20 inline address bytes and a request status.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_SetCsca
    {
        public uint sizeStruct;
        public bool bSCAddressPresent;
        public uint nSCAddressNumLength;
        public SWI_TYPE_SMS_Address eSCAddress;
        public SWI_TYPE_SMS_AddressNumbering eSCAddressNumberingPlan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[]  SCAddressNumber;
        public SWI_TYPE_SMS_RequestStatus eRequestStatus;
    }
}
