/*
 * A sequential record of a request status and a one-byte message reference number.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_Submit
    {
        public uint sizeStruct;
        public SWI_TYPE_SMS_RequestStatus eRequestStatus;
        public byte nMessageReferenceNumber;
    }
}
