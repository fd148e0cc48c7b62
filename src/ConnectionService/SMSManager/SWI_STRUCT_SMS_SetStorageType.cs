/*
 * Three one-byte memory-type selectors sit back to back at offsets 4, 5 and 6, followed by a
 * request status.
 */
using System.Runtime.InteropServices;
namespace CyreZo
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SWI_STRUCT_SMS_SetStorageType
    {
        public uint sizeStruct;
        public byte nReadDeleteMemType;
        public byte nWriteSendMemType;
        public byte nReceiveMemType;
        public SWI_TYPE_SMS_RequestStatus eRequestStatus;
    }
}
