/*
 * Lays out default SMS parameters as a sequential, 4-byte-packed record for marshaling to
 * unmanaged memory. It holds a destination address, a service-centre address, protocol and
 * coding-scheme defaults, a validity period and a routing option. Field order is the native
 * layout, so reordering or retyping any field shifts every later offset.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_Param
    {
        public uint sizeStruct;
        /// <summary>
        /// A byte flag rather than a bool, so it takes 1 byte instead of the 4 a default-marshaled
        /// bool would take.
        /// </summary>
        public byte bDesAddressPresetn;
        public SWI_TYPE_SMS_Address eDesAddressType;
        public SWI_TYPE_SMS_AddressNumbering dDesAddressNumberingPlan;
        public uint nDefDesAddressLength;
        /// <summary>
        /// Marshaled inline as exactly 20 bytes, not as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[]  DefDesAddress;
        public byte bSCAddressPresent;
        public SWI_TYPE_SMS_Address eSCAddressType;
        public SWI_TYPE_SMS_AddressNumbering eSCAddressNumberingPlan;
        public uint nSCAddressLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[]  SCAddressNumber;
        public byte bDefProtocolIDPresent;
        public SWI_TYPE_SMS_Protocol eDefProtocolType;
        public SWI_TYPE_SMS_ProtocolId eDefProtocolID;
        public byte bDefDCSPresent;
        public SWI_TYPE_SMS_CodingScheme eDefDCSDataType;
        public SWI_TYPE_SMS_CodingClass eDefDCSClass;
        public SWI_TYPE_SMS_CodingCompression eDefDCSCompression;
        public byte bValidityPeriodPresent;
        public byte DefValidityPeriod;
        public SWI_TYPE_SMS_Routing eSMSRoutinOption;
    }
}
